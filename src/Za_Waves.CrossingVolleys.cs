/*
 * Runs one randomized bullet-pattern wave as a Unity coroutine. It rolls a shared speed, a delay
 * and ten edge offsets, then takes one of four branches chosen by rand. Each branch spawns a
 * cluster of lonePix enemies at one screen edge, each with its own setMVs offset. It then fires
 * mirrored pattern-338 volleys from opposite edges and steps through single pattern-510 lines from
 * the edges, yielding timer seconds between most of them. When the branch finishes,
 * wm.nextWave(5f) hands control on, so the wave's length is set by the yields in that branch.
 */
using UnityEngine;
using System.Collections;

public partial class Za_Waves : MonoBehaviour
{
	/// <summary>
	/// As an IEnumerator, nothing in the body runs until it is iterated, as StartCoroutine does.
	/// Each yielded WaitForSeconds pauses it for that many seconds of scaled game time.
	/// </summary>
	static IEnumerator Belvodex_Wave15()
	{
		// Integer Random.Range excludes its maximum, so spd is 2, 3, 4 or 5. It scales every
		// enemy's starting velocity and is passed to every setMVs call.
		int spd = Random.Range (2, 6);
		// rand is set to 2, so the rand == 2 branch is the one that runs. Setting it to 0, 1 or 3
		// selects another of the four layouts. Any other value skips them all and goes straight to
		// nextWave.
		int rand = 2;
		// Float Random.Range includes both ends, so timer is 0.5 to 1 seconds. It is drawn once,
		// so every timed gap in the wave has the same length.
		float timer = Random.Range (0.5f, 1);
		
		// Column x-positions for the vertical 510 lines, each an integer from -7 to 7. They are
		// drawn independently, so two lines can land in the same column.
		int a1 = Random.Range (-7, 8),
		b1 = Random.Range (-7, 8),
		c1 = Random.Range(-7,8),
		d1 = Random.Range (-7, 8),
		e1 = Random.Range (-7, 8);
		
		// Row y-positions for the horizontal 510 lines, each an integer from -4 to 4, a narrower
		// span than the columns.
		int a2 = Random.Range (-4, 5),
		b2 = Random.Range (-4, 5),
		c2 = Random.Range (-4, 5),
		d2 = Random.Range (-4, 5),
		e2 = Random.Range (-4, 5);
		// Every branch assigns ext = 1 before its first setMVs call, which satisfies C# definite
		// assignment. A new branch that uses ext must assign it too.
		int ext;
		// Branch 0 launches from the left edge. It spawns five spawn(6, …) enemies and eight
		// spawn(7, …) enemies, all with starting velocity right times spd. The first enemy has
		// fire rate 0.65, and the next four have bullet speed 2 and offsets of 0.5 along each
		// axis.
		if (rand == 0) {
			
			float X = Random.Range (-0.2f, 6.5f);
			float Y = Random.Range (-5.1f, 5.1f);
			float Y2 = Random.Range (-5f, -1f);
			ext = 1;
			Enemy center = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 5);
			center.setMVs (0, 0, spd, 5, ext);
			center.setFireRateAll (0.65f);
			center.activate ();
			Enemy center1 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 6);
			center1.setBulSpdAll (2);
			center1.setMVs (-0.5f, 0, spd, 5, ext);
			center1.activate ();
			Enemy center2 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 6);
			center2.setBulSpdAll (2);
			center2.setMVs (0.5f, 0, spd, 5, ext);
			center2.activate ();
			Enemy center3 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 6);
			center3.setBulSpdAll (2);
			center3.setMVs (0, 0.5f, spd, 5, ext);
			center3.activate ();
			Enemy center4 = lonePix.spawn (6, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 6);
			center4.setBulSpdAll (2);
			center4.setMVs (0, -0.5f, spd, 5, ext);
			center4.activate ();
			
			// These eight offsets are every combination of -1, 0 and 1 except (0, 0), listed
			// clockwise from (-1, 1).
			Enemy a = lonePix.spawn (7, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 0);
			a.setMVs (-1f, 1, spd, 5, ext);
			a.activate ();
			Enemy b = lonePix.spawn (7, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 0);
			b.setMVs (0, 1f, spd, 5, ext);
			b.activate ();
			Enemy c = lonePix.spawn (7, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 0);
			c.setMVs (1f, 1, spd, 5, ext);
			c.activate ();
			Enemy d = lonePix.spawn (7, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 0);
			d.setMVs (1, 0f, spd, 5, ext);
			d.activate ();
			Enemy e = lonePix.spawn (7, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 0);
			e.setMVs (1, -1f, spd, 5, ext);
			e.activate ();
			Enemy f = lonePix.spawn (7, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 0);
			f.setMVs (0, -1f, spd, 5, ext);
			f.activate ();
			Enemy g = lonePix.spawn (7, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 0);
			g.setMVs (-1, -1f, spd, 5, ext);
			g.activate ();
			Enemy h = lonePix.spawn (7, new Vector2 (-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 0);
			h.setMVs (-1, 0f, spd, 5, ext);
			h.activate ();
			
			// An opening horizontal line from the right edge at row e2 goes out with the spawn
			// rather than after a wait.
			pix.placePattern (510, new Vector3 (DungeonMaster.xBound, e2), -Vector2.right * 5, 2);

			// All four volleys share X and Y with sign flips, so the left-edge and right-edge
			// pairs mirror each other. The left ones are scaled by 0.35 and the right by 0.25.
			// With X = 3 and Y = 2, the first moves at (1.05, 0.7) and the second at (-0.75, 0.5).
			pix.placePattern (338, new Vector2 (-DungeonMaster.xBound, 0), new Vector2 (X, Y) * 0.35f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (DungeonMaster.xBound, 0), new Vector2 (-X, Y) * 0.25f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (-DungeonMaster.xBound, 0), new Vector2 (-X, -Y) * 0.35f, 1, 7, 7);
			pix.placePattern (338, new Vector2 (DungeonMaster.xBound, 0), new Vector2 (X, -Y) * 0.25f, 1, 8, 7);
			// A fixed one-second gap separates the side volleys from the top/bottom volleys; only
			// the later gaps use timer.
			yield return new WaitForSeconds (1f);
			// Y2 is always -5 to -1. So from the top edge (X, Y2) and (-X, Y2) point downward, and
			// from the bottom edge (-X, -Y2) and (X, -Y2) point upward.
			pix.placePattern (338, new Vector2 (0, DungeonMaster.yBound), new Vector2 (X, Y2) * 0.15f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (0, -DungeonMaster.yBound), new Vector2 (-X, -Y2) * 0.1f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (0, DungeonMaster.yBound), new Vector2 (-X, Y2) * 0.1f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (0, -DungeonMaster.yBound), new Vector2 (X, -Y2) * 0.15f, 1, 8, 7);
			yield return new WaitForSeconds (timer);
			// Five vertical lines alternate between the top and bottom edges at columns a1 to e1,
			// each moving into the screen at speed 5.
			pix.placePattern (510, new Vector3 (a1, DungeonMaster.yBound), -Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (b1, -DungeonMaster.yBound), Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (c1, DungeonMaster.yBound), -Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (d1, -DungeonMaster.yBound), Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (e1, DungeonMaster.yBound), -Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			// Four horizontal lines then alternate between the right and left edges at rows a2 to
			// d2, since e2 was already used at the start. The branch lasts 1 + 10 × timer seconds.
			pix.placePattern (510, new Vector3 (DungeonMaster.xBound, a2), -Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (-DungeonMaster.xBound, b2), Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (DungeonMaster.xBound, c2), -Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (-DungeonMaster.xBound, d2), Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			
		} else if (rand == 1) {
			
			// Branch 1 starts from the right edge. It spawns one centre enemy with extra spawn
			// arguments 109 and 85 and fire rate 0.25. It also spawns four spawn(7, …) enemies at
			// offsets (0.5, -0.5), (0, -0.5), (-0.5, -0.5) and (-0.5, 0).
			float X = Random.Range (-6.5f, 6.5f);
			float Y = Random.Range (-0.2f, 5.1f);
			float Y2 = Random.Range (-5f, -1f);
			ext = 1;
			
			Enemy center = lonePix.spawn (6, new Vector2 (DungeonMaster.xBound, 0), Vector2.right * spd, 5, 109, 85);
			center.setMVs (0, 0, spd, 5, ext);
			center.setFireRateAll (0.25f);
			center.activate ();
			
			Enemy a = lonePix.spawn (7, new Vector2 (DungeonMaster.xBound, 0), -Vector2.right * spd, 5, 0);
			a.setMVs (0.5f, -0.5f, spd, 5, ext);
			a.activate ();
			Enemy b = lonePix.spawn (7, new Vector2 (DungeonMaster.xBound, 0), -Vector2.right * spd, 5, 0);
			b.setMVs (0f, -0.5f, spd, 5, ext);
			b.activate ();
			Enemy c = lonePix.spawn (7, new Vector2 (DungeonMaster.xBound, 0), -Vector2.right * spd, 5, 0);
			c.setMVs (-0.5f, -0.5f, spd, 5, ext);
			c.activate ();
			Enemy d = lonePix.spawn (7, new Vector2 (DungeonMaster.xBound, 0), -Vector2.right * spd, 5, 0);
			d.setMVs (-0.5f, 0f, spd, 5, ext);
			d.activate ();
			
			pix.placePattern (510, new Vector3 (DungeonMaster.xBound, e2), -Vector2.right * 5, 2);

			// Only the four side volleys fire here, scaled 0.25 on the left and 0.15 on the right.
			// There is no fixed one-second gap and no top/bottom volley.
			pix.placePattern (338, new Vector2 (-DungeonMaster.xBound, 0), new Vector2 (X, Y) * 0.25f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (DungeonMaster.xBound, 0), new Vector2 (-X, Y) * 0.15f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (-DungeonMaster.xBound, 0), new Vector2 (-X, -Y) * 0.25f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (DungeonMaster.xBound, 0), new Vector2 (X, -Y) * 0.15f, 1, 8, 7);
			// Ten timer waits follow in all, so this branch lasts 10 × timer, 5 to 10 seconds,
			// before nextWave.
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (a1, DungeonMaster.yBound), -Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (b1, -DungeonMaster.yBound), Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (c1, DungeonMaster.yBound), -Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (d1, -DungeonMaster.yBound), Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (e1, DungeonMaster.yBound), -Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (DungeonMaster.xBound, a2), -Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (-DungeonMaster.xBound, b2), Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (DungeonMaster.xBound, c2), -Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (-DungeonMaster.xBound, d2), Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			
		} else if (rand == 2) {
			
			// Branch 2 is the one selected by rand = 2. X is drawn from -6.5 to 0.2 and Y from
			// -0.2 to 5.1; these feed the mirrored volleys below.
			float X = Random.Range (-6.5f, 0.2f);
			float Y = Random.Range (-0.2f, 5.1f);
			float Y2 = Random.Range (-5f, -1f);
			ext = 1;
			
			// All enemies start at the bottom edge moving up at spd. The centre enemy has extra
			// spawn arguments 109 and 180 and fire rate 0.0001. The next four have bullet speed 2
			// and offsets of 0.5 along each axis.
			Enemy center = lonePix.spawn (6, new Vector2 (0, -DungeonMaster.yBound), Vector2.up * spd, 5, 109, 180);
			center.setMVs (0, 0, spd, 5, ext);
			center.setFireRateAll (0.0001f);
			center.activate ();
			
			Enemy center1 = lonePix.spawn (6, new Vector2 (0, -DungeonMaster.yBound), Vector2.up * spd, 5, 6);
			center1.setBulSpdAll (2);
			center1.setMVs (-0.5f, 0, spd, 5, ext);
			center1.activate ();
			Enemy center2 = lonePix.spawn (6, new Vector2 (0, -DungeonMaster.yBound), Vector2.up * spd, 5, 6);
			center2.setBulSpdAll (2);
			center2.setMVs (0.5f, 0, spd, 5, ext);
			center2.activate ();
			Enemy center3 = lonePix.spawn (6, new Vector2 (0, -DungeonMaster.yBound), Vector2.up * spd, 5, 6);
			center3.setBulSpdAll (2);
			center3.setMVs (0, 0.5f, spd, 5, ext);
			center3.activate ();
			Enemy center4 = lonePix.spawn (6, new Vector2 (0, -DungeonMaster.yBound), Vector2.up * spd, 5, 6);
			center4.setBulSpdAll (2);
			center4.setMVs (0, -0.5f, spd, 5, ext);
			center4.activate ();
			
			// The eight spawn(7, …) offsets are every combination of -1.5, 0 and 1.5 except (0,
			// 0), listed clockwise from (-1.5, 1.5). Each enemy gets setMVs and then activate.
			Enemy a = lonePix.spawn (7, new Vector2 (0, -DungeonMaster.yBound), Vector2.up * spd, 5, 0);
			a.setMVs (-1.5f, 1.5f, spd, 5, ext);
			a.activate ();
			Enemy b = lonePix.spawn (7, new Vector2 (0, -DungeonMaster.yBound), Vector2.up * spd, 5, 0);
			b.setMVs (0, 1.5f, spd, 5, ext);
			b.activate ();
			Enemy c = lonePix.spawn (7, new Vector2 (0, -DungeonMaster.yBound), Vector2.up * spd, 5, 0);
			c.setMVs (1.5f, 1.5f, spd, 5, ext);
			c.activate ();
			Enemy d = lonePix.spawn (7, new Vector2 (0, -DungeonMaster.yBound), Vector2.up * spd, 5, 0);
			d.setMVs (1.5f, 0f, spd, 5, ext);
			d.activate ();
			Enemy e = lonePix.spawn (7, new Vector2 (0, -DungeonMaster.yBound), Vector2.up * spd, 5, 0);
			e.setMVs (1.5f, -1.5f, spd, 5, ext);
			e.activate ();
			Enemy f = lonePix.spawn (7, new Vector2 (0, -DungeonMaster.yBound), Vector2.up * spd, 5, 0);
			f.setMVs (0f, -1.5f, spd, 5, ext);
			f.activate ();
			Enemy g = lonePix.spawn (7, new Vector2 (0, -DungeonMaster.yBound), Vector2.up * spd, 5, 0);
			g.setMVs (-1.5f, -1.5f, spd, 5, ext);
			g.activate ();
			Enemy h = lonePix.spawn (7, new Vector2 (0, -DungeonMaster.yBound), Vector2.up * spd, 5, 0);
			h.setMVs (-1.5f, 0f, spd, 5, ext);
			h.activate ();

			// The left-edge volleys are scaled by 0.25 and the right-edge ones by 0.15. With X =
			// -4 and Y = 2, the first moves at (-1, 0.5) and the second at (0.6, 0.3).
			pix.placePattern (338, new Vector2 (-DungeonMaster.xBound, 0), new Vector2 (X, Y) * 0.25f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (DungeonMaster.xBound, 0), new Vector2 (-X, Y) * 0.15f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (-DungeonMaster.xBound, 0), new Vector2 (-X, -Y) * 0.25f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (DungeonMaster.xBound, 0), new Vector2 (X, -Y) * 0.15f, 1, 8, 7);
			// A fixed second passes before the top/bottom volleys, whatever timer is.
			yield return new WaitForSeconds (1f);
			// With X = -4 and Y2 = -3, the top volley moves at (-1, -0.75) and the bottom one at
			// (0.6, 0.45). Both head into the screen because Y2 is negative.
			pix.placePattern (338, new Vector2 (0, DungeonMaster.yBound), new Vector2 (X, Y2) * 0.25f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (0, -DungeonMaster.yBound), new Vector2 (-X, -Y2) * 0.15f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (0, DungeonMaster.yBound), new Vector2 (-X, Y2) * 0.25f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (0, -DungeonMaster.yBound), new Vector2 (X, -Y2) * 0.15f, 1, 8, 7);
			yield return new WaitForSeconds (timer);
			// This branch runs the horizontal lines first. All five rows, a2 to e2, alternate
			// between the right and left edges with timer after each.
			pix.placePattern (510, new Vector3 (DungeonMaster.xBound, a2), -Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (-DungeonMaster.xBound, b2), Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (DungeonMaster.xBound, c2), -Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (-DungeonMaster.xBound, d2), Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (DungeonMaster.xBound, e2), -Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			
			// Next come the five vertical columns, alternating between the top and bottom edges.
			pix.placePattern (510, new Vector3 (a1, DungeonMaster.yBound), -Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (b1, -DungeonMaster.yBound), Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (c1, DungeonMaster.yBound), -Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (d1, -DungeonMaster.yBound), Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			// No wait follows this last line, so nextWave is called right after it is placed. The
			// branch totals 1 + 10 × timer seconds, from 6 to 11.
			pix.placePattern (510, new Vector3 (e1, DungeonMaster.yBound), -Vector2.up * 5, 2);
			
		} else if (rand == 3) {
			
			// Branch 3 launches from the top edge moving down. It spawns a centre enemy with extra
			// spawn argument 109 and fire rate 0.01, plus eight spawn(7, …) enemies at every
			// ±0.5/0 offset except (0, 0).
			float X = Random.Range (-6.5f, 6.5f);
			float Y = Random.Range (-5.1f, 5.1f);
			float Y2 = Random.Range (-5f, -1f);
			ext = 1;
			
			Enemy center = lonePix.spawn (6, new Vector2 (0, DungeonMaster.yBound), -Vector2.up * spd, 5, 109);
			center.setMVs (0, 0, spd, 5, ext);
			center.setFireRateAll (0.01f);
			center.activate ();
			
			Enemy a = lonePix.spawn (7, new Vector2 (0, DungeonMaster.yBound), -Vector2.up * spd, 5, 0);
			a.setMVs (-0.5f, 0.5f, spd, 5, ext);
			a.activate ();
			Enemy b = lonePix.spawn (7, new Vector2 (0, DungeonMaster.yBound), -Vector2.up * spd, 5, 0);
			b.setMVs (0f, 0.5f, spd, 5, ext);
			b.activate ();
			Enemy c = lonePix.spawn (7, new Vector2 (0, DungeonMaster.yBound), -Vector2.up * spd, 5, 0);
			c.setMVs (0.5f, 0.5f, spd, 5, ext);
			c.activate ();
			Enemy d = lonePix.spawn (7, new Vector2 (0, DungeonMaster.yBound), -Vector2.up * spd, 5, 0);
			d.setMVs (0.5f, 0f, spd, 5, ext);
			d.activate ();
			Enemy e = lonePix.spawn (7, new Vector2 (0, DungeonMaster.yBound), -Vector2.up * spd, 5, 0);
			e.setMVs (0.5f, -0.5f, spd, 5, ext);
			e.activate ();
			Enemy f = lonePix.spawn (7, new Vector2 (0, DungeonMaster.yBound), -Vector2.up * spd, 5, 0);
			f.setMVs (0f, -0.5f, spd, 5, ext);
			f.activate ();
			Enemy g = lonePix.spawn (7, new Vector2 (0, DungeonMaster.yBound), -Vector2.up * spd, 5, 0);
			g.setMVs (-0.5f, -0.5f, spd, 5, ext);
			g.activate ();
			Enemy h = lonePix.spawn (7, new Vector2 (0, DungeonMaster.yBound), -Vector2.up * spd, 5, 0);
			h.setMVs (-0.5f, 0f, spd, 5, ext);
			h.activate ();
			
			// The e1 column line fires up front with the side volleys, so the later vertical run
			// stops at d1.
			pix.placePattern (510, new Vector3 (e1, DungeonMaster.yBound), -Vector2.up * 5, 2);
			pix.placePattern (338, new Vector2 (-DungeonMaster.xBound, 0), new Vector2 (X, Y) * 0.25f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (DungeonMaster.xBound, 0), new Vector2 (-X, Y) * 0.15f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (-DungeonMaster.xBound, 0), new Vector2 (-X, -Y) * 0.25f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (DungeonMaster.xBound, 0), new Vector2 (X, -Y) * 0.15f, 1, 8, 7);
			// The one-second gap comes before the top/bottom volleys, as in branches 0 and 2.
			yield return new WaitForSeconds (1f);
			pix.placePattern (338, new Vector2 (0, DungeonMaster.yBound), new Vector2 (X, Y2) * 0.25f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (0, -DungeonMaster.yBound), new Vector2 (-X, -Y2) * 0.15f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (0, DungeonMaster.yBound), new Vector2 (-X, Y2) * 0.25f, 1, 8, 7);
			pix.placePattern (338, new Vector2 (0, -DungeonMaster.yBound), new Vector2 (X, -Y2) * 0.15f, 1, 8, 7);
			yield return new WaitForSeconds (timer);
			// All five rows, then four columns, each followed by timer. With the first second,
			// this branch lasts 1 + 10 × timer seconds.
			pix.placePattern (510, new Vector3 (DungeonMaster.xBound, a2), -Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (-DungeonMaster.xBound, b2), Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (DungeonMaster.xBound, c2), -Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (-DungeonMaster.xBound, d2), Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (DungeonMaster.xBound, e2), -Vector2.right * 5, 2);
			yield return new WaitForSeconds (timer);
			
			pix.placePattern (510, new Vector3 (a1, DungeonMaster.yBound), -Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (b1, -DungeonMaster.yBound), Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (c1, DungeonMaster.yBound), -Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
			pix.placePattern (510, new Vector3 (d1, -DungeonMaster.yBound), Vector2.up * 5, 2);
			yield return new WaitForSeconds (timer);
		}
		// This is reached once the chosen branch has placed its last line, or at once if rand
		// matches no branch. The 5f is handed to wm.nextWave as given.
		wm.nextWave (5f);
		yield break;
	}
}
