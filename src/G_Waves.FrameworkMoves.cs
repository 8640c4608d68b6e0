/*
 * Moves a boss around the corners of a fixed rectangle for as long as the boss is not fated,
 * firing from its corner pixels at every stop. The coroutine first slides the boss to the nearest
 * corner. It then uses pos to choose a starting corner and repeats a lap of four legs in one
 * shared cyclic order. On each leg the boss starts at ten times a unit velocity that shrinks every
 * physics step. At each corner it starts the createWeaponsFramework coroutine on an outside host,
 * stops, fires weapon slot 4 from one or two diagonal pixels, and waits four seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class G_Waves : MonoBehaviour {

	/// <summary>
	/// Runs as a Unity coroutine, so it must be started with StartCoroutine and advances one yield
	/// at a time. boss must provide me.box.globalPos, me.setLinear, fated and getPixelAtID. Only
	/// pos values 0 to 7 match a case. Any other value still moves the boss to its nearest corner,
	/// and then the method ends without firing, because the switch has no default.
	/// </summary>
	static IEnumerator moveFrameworkBoss(Pixel boss, int pos){
		// The four targets form a 13 by 6 rectangle centred on the origin. point1 and point2 lie
		// on the top side (y 3) and point3 and point4 on the bottom side (y -3), so the order 1,
		// 2, 3, 4 walks the perimeter one side at a time.
		Vector3 point1 = new Vector3(-6.5f,3f,0f);
		Vector3 point2 = new Vector3(6.5f,3f,0f);
		Vector3 point3 = new Vector3(6.5f,-3f,0f);
		Vector3 point4 = new Vector3(-6.5f,-3f,0f);
		// The list order must match the order of the distance array below, because an index found
		// in that array is used to read this list.
		List<Vector3> points = new List<Vector3> ();
		points.Add (point1);
		points.Add (point2);
		points.Add (point3);
		points.Add (point4);
		// This starting value is never used; the nearest corner replaces it on the next step.
		Vector3 point = new Vector3 (0f, 0f, 0f);

		// Distances from the boss to each corner, in list order. Example: a boss at (5,2) gives
		// about 11.54, 1.80, 5.22 and 12.54, so the minimum sits at index 1 and point2 is chosen.
		float[] arr = new float[]{ (point1 - boss.me.box.globalPos).magnitude, (point2 - boss.me.box.globalPos).magnitude, (point3 - boss.me.box.globalPos).magnitude, (point4 - boss.me.box.globalPos).magnitude };
		// IndexOf finds the exact minimum because Mathf.Min returns one of the same float values
		// held in arr. On a tie the lower index wins, so a boss exactly at the origin, equally far
		// from all four corners, goes to point1.
		point = points [System.Array.IndexOf (arr, Mathf.Min (arr))];

		// Translada boss para o canto mais próximo
		while ((point - boss.me.box.globalPos).magnitude > 0.05f) {
			// The approach uses the bare unit direction, with no factor of 10 and no slowdown, and
			// re-aims every frame. Its stop radius of 0.05 is tighter than the 0.1 used by the lap
			// legs. So when the nearest corner is also the first corner of the chosen case, that
			// first leg's loop body never runs and the boss fires at once.
			boss.me.setLinear ((point - boss.me.box.globalPos).normalized, Vector2.zero);
			// This loop waits one rendered frame per step, while the lap legs below wait on
			// WaitForFixedUpdate.
			yield return null;
		}

		// Percorre os cantos em sequência dependendo da fase passada como argumento
		float multip = 0f;
		int k = 0;
		// Every case visits the corners in the same cyclic order 1, 2, 3, 4; only the starting
		// corner differs. The start is point1 for pos 0 and 5, point2 for 1 and 4, point3 for 3
		// and 6, and point4 for 2 and 7. Cases with the same start can still differ in which
		// pixels fire.
		switch (pos) {
			// pos 0 starts at point1. Its first stop is the only place in the method that starts
			// createWeaponsFramework on dm.wm instead of dm.egod.
			case 0:
				// fated is read only here, at the top of a lap. Once it is set, the boss still
				// finishes the remaining legs, volleys and four-second waits of the current lap
				// before the loop exits.
				while (!boss.fated) {
					multip = 1f;
					k = 1;
					// A leg ends only when the boss is within 0.1 of the corner. There is no step
					// limit, so the loop keeps running as long as that distance stays larger.
					while ((point1 - boss.me.box.globalPos).magnitude > 0.1f) {
						// The velocity is 10 times multip along the current direction to the
						// corner, recomputed from the live position every step. Only the x and y
						// of the normalized direction are kept.
						boss.me.setLinear (10f*multip*new Vector2 ((point1 - boss.me.box.globalPos).normalized.x,(point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						// Waiting one physics step per iteration means the slowdown counts fixed
						// steps, not seconds. Its length in time therefore follows the project's
						// fixed timestep.
						yield return new WaitForFixedUpdate ();
						// On legs toward point1, multip after n steps is 1 - 0.0012 × n(n+1)/2.
						// After 36 steps it is about 0.2008, still above 0.2, so step 37 lowers it
						// to about 0.156. It then stays there because this check fails, leaving
						// the speed factor near 1.56 rather than 2.
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					// A static method has no instance to start coroutines on, so it uses another
					// object's StartCoroutine; the helper is tied to that host's lifetime. It is
					// not awaited, so it runs alongside the volley and the four-second wait below.
					dm.wm.StartCoroutine(createWeaponsFramework (boss));
					// Zero velocity is set in the same frame the boss arrives, right after the
					// helper starts. This is the only setLinear call while the boss sits at the
					// corner.
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					// The int overload of Random.Range excludes its upper bound, so rnd is 0 or 1
					// with even odds: 0 fires a diagonal pair, 1 fires a single pixel.
					int rnd = Random.Range (0, 2);
					if (rnd == 0) {
						// The pixel at a given offset may be absent, so each shot is skipped when
						// getPixelAtID returns null. Every access inside the block repeats the
						// same lookup.
						if (boss.getPixelAtID (1, 1) != null) {
							// Slot 4 of the pixel's weapons array is configured and then fired, so
							// each pixel used here must have at least five weapons.
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							// (1,1) and (-1,-1) are the pair fired at point1 and point3 in every
							// case, with (1,1) at deltaRadius 0 and (-1,-1) at 1.
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							// fire comes last so that it sees the three values just written. All
							// three are rewritten before every fire in this method, so settings
							// from an earlier volley never carry over.
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						// The single-shooter branch uses a wider deltaAngle of 17 and the same 15
						// shots, from just one pixel.
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 17f;
							// Random.Range(0,2) returns the int 0 or 1, which is stored implicitly
							// as a float in deltaRadius. Each single volley therefore picks one of
							// the same two radii the pair uses.
							boss.getPixelAtID (1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					}
					// WaitForSeconds uses scaled time, so the boss holds this corner for four game
					// seconds, or longer if time is slowed. No new velocity is set until the next
					// leg.
					yield return new WaitForSeconds (4f);

					// Fresh multip and k for the leg to point2, which from point1 is a 13-unit
					// side along the top.
					multip = 1f;
					k = 1;
					// The loop is the same as before, but this leg decays much more gently (see
					// the step below).
					while ((point2 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (10f*multip*new Vector2 ((point2 - boss.me.box.globalPos).normalized.x,(point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							// Two k++ calls make k run 1, 3, 5 and so on, so after n steps multip
							// is 1 - 0.0001 × n². Step 89 leaves about 0.2079 and step 90 about
							// 0.19, where it stays. For comparison, after 30 steps it is still
							// 0.91.
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					// From this stop on, every helper coroutine in the method is started on
					// dm.egod.
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					// rnd is reused and re-rolled, so each corner's choice between a pair and a
					// single shooter is independent of the last.
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						// At point2 and point4 the pair is always the other diagonal, (-1,1) and
						// (1,-1).
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							// At this stop only, (-1,1) gets deltaRadius 1 and (1,-1) gets 0;
							// every other arrival at point2 or point4 gives the reverse.
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					} else {
						
						// The single shooter here is (-1,-1), one of the two pixels not used by
						// the pair at this corner.
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					}
					// Second four-second hold. A lap spends at least 16 seconds holding at
					// corners, plus its travel time.
					yield return new WaitForSeconds (4f);

					// The leg to point3 drops 6 units down the right side and uses the faster
					// 0.0012 decay, like the leg to point1.
					multip = 1f;
					k = 1;
					while ((point3 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (10f*multip*new Vector2 ((point3 - boss.me.box.globalPos).normalized.x,(point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							// Example: after 10 steps multip is 1 - 0.0012 × 55 = 0.934, after 20
							// it is 0.748, and after 30 it is 0.442.
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					// The helper starts again at every corner, so four copies are started per lap.
					// Each runs on dm.egod independently of this loop.
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						// Same diagonal pair and radii as at point1.
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						// The single shooter at point3 in this case is (-1,1).
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
					}
					// The third hold ends before the final leg of the lap.
					yield return new WaitForSeconds (4f);

					multip = 1f;
					k = 1;
					// The leg to point4 crosses the 13-unit bottom side using the gentle
					// odd-number decay.
					while ((point4 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (10f*multip*new Vector2 ((point4 - boss.me.box.globalPos).normalized.x,(point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							// Example: 60 steps give 1 - 0.0001 × 3600 = 0.64 and 80 steps give
							// 0.36. If the fixed timestep were 0.02 s, the 90 steps to the floor
							// would take 1.8 s.
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						// Here (-1,1) takes deltaRadius 0 and (1,-1) takes 1, the order used at
						// every point2 and point4 stop except case 0's point2.
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					} else {
						
						// The single shooter at point4 in this case is (-1,-1).
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					}
					// Last hold of the lap. Nothing between here and the fated check moves or
					// stops the boss.
					yield return new WaitForSeconds (4f);
					// One extra frame passes before fated is read again for the next lap.
					yield return null;
				}
				// Reached only when fated was true at the top of a lap. After that the coroutine
				// returns, because nothing follows the switch.
				break;
			
			// pos 1 starts at point2 and loops 2, 3, 4, 1, with the same corner order case 4 uses.
			case 1:
				while (!boss.fated) {
					multip = 1f;
					k = 1;
					// The first leg of this case uses the gentle top-side decay, although it
					// starts from whichever corner the approach reached.
					while ((point2 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point2 - boss.me.box.globalPos).normalized.x,(point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					// The helper always starts on dm.egod in this case, including at its first
					// stop.
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					int rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					} else {
						
						// Single shooter (-1,-1) at point2, which case 4 also uses.
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);

					multip = 1f;
					k = 1;
					// The leg to point3 uses the faster decay, which reaches its floor of about
					// 0.156 after 37 steps.
					while ((point3 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point3 - boss.me.box.globalPos).normalized.x,(point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						// At point3 this case fires (-1,1) alone; case 4 fires (1,-1) instead, the
						// only difference between the two cases.
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);

					multip = 1f;
					k = 1;
					// The leg to point4 runs along the bottom side.
					while ((point4 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point4 - boss.me.box.globalPos).normalized.x,(point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					} else {
						
						// Single shooter (1,1) at point4.
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);

					multip = 1f;
					k = 1;
					// The lap closes on point1. The fated check then decides whether to start
					// again at point2.
					while ((point1 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point1 - boss.me.box.globalPos).normalized.x,(point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						// Single shooter (1,-1) at point1. Every case shown picks this pixel here.
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					// One extra frame before the next fated check.
					yield return null;
				}
				break;

			// pos 2 starts at point4 and loops 4, 1, 2, 3. Case 7 shares this order and differs
			// only in its point4 single shooter.
			case 2:
				while (!boss.fated) {
					multip = 1f;
					k = 1;
					// The first leg heads for point4 with the gentle odd-number decay.
					while ((point4 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point4 - boss.me.box.globalPos).normalized.x,(point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					// The first helper of this case starts on dm.egod.
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					int rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					} else {
						
						// At point4 this case fires (1,1) alone, where case 7 fires (-1,-1).
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);

					multip = 1f;
					k = 1;
					// The leg up the left side to point1 uses the 0.0012 decay.
					while ((point1 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point1 - boss.me.box.globalPos).normalized.x,(point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						// Single shooter (1,-1) at point1.
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					multip = 1f;
					k = 1;
					// The leg to point2 follows directly after the hold, with no extra frame in
					// between.
					while ((point2 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point2 - boss.me.box.globalPos).normalized.x,(point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					} else {
						
						// Single shooter (-1,-1) at point2.
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					multip = 1f;
					k = 1;
					// The last leg of this lap goes down the right side to point3.
					while ((point3 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point3 - boss.me.box.globalPos).normalized.x,(point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						// Single shooter (1,-1) at point3.
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					// One extra frame, then fated decides whether the lap restarts from point4.
					yield return null;
				}
				break;

			// pos 3 starts at point3 and loops 3, 4, 1, 2. Case 6 fires the same pixels with the
			// same settings at every stop.
			case 3:
				while (!boss.fated) {
					multip = 1f;
					k = 1;
					// The first leg uses the faster decay, so its speed factor floors near 0.156
					// after 37 steps.
					while ((point3 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point3 - boss.me.box.globalPos).normalized.x,(point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					int rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						// Single shooter (-1,1) at point3.
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);

					multip = 1f;
					k = 1;
					// The leg along the bottom side to point4.
					while ((point4 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point4 - boss.me.box.globalPos).normalized.x,(point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					} else {
						
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);

					multip = 1f;
					k = 1;
					// The leg up the left side to point1.
					while ((point1 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point1 - boss.me.box.globalPos).normalized.x,(point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					multip = 1f;
					k = 1;
					// The leg to point2 ends the lap along the top side.
					while ((point2 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point2 - boss.me.box.globalPos).normalized.x,(point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							
						}
					} else {
						
						// Single shooter (1,1) at point2. The pair branch above fires only (-1,1)
						// and (1,-1).
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					// One extra frame before fated is read again.
					yield return null;
				}
				break;

			// pos 4 uses the same corner order as case 1 (2, 3, 4, 1) and differs only at point3,
			// where its single shooter is (1,-1).
			case 4:
				while (!boss.fated) {
					multip = 1f;
					k = 1;
					// The first leg heads for point2. If the approach already ended there, this
					// loop body never runs.
					while ((point2 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point2 - boss.me.box.globalPos).normalized.x,(point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					int rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							
						}
					} else {
						
						// Single shooter (-1,-1) at point2, matching case 1.
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);

					multip = 1f;
					k = 1;
					// The leg down the right side to point3.
					while ((point3 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point3 - boss.me.box.globalPos).normalized.x,(point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							
						}
						if (boss.getPixelAtID (1, -1) != null) {
							
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						// This pixel is where case 4 departs from case 1, which fires (-1,1) alone
						// here.
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);

					multip = 1f;
					k = 1;
					// The leg along the bottom side to point4.
					while ((point4 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point4 - boss.me.box.globalPos).normalized.x,(point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							
						}
					} else {
						
						// Single shooter (1,1) at point4.
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);

					multip = 1f;
					k = 1;
					// The closing leg up to point1.
					while ((point1 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point1 - boss.me.box.globalPos).normalized.x,(point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							
						}
						if (boss.getPixelAtID (1, -1) != null) {
							
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						// Single shooter (1,-1) at point1.
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					// One extra frame, then the fated check.
					yield return null;
				}
				break;

			// pos 5 loops 1, 2, 3, 4 like case 0, but uses dm.egod at its first stop. It also
			// differs from case 0 at point2 (radii and single shooter) and at point3 (single
			// shooter).
			case 5:
				while (!boss.fated) {
					multip = 1f;
					k = 1;
					// The first leg goes to point1 with the faster decay.
					while ((point1 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point1 - boss.me.box.globalPos).normalized.x,(point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					int rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							
						}
						if (boss.getPixelAtID (1, -1) != null) {
							
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						// Single shooter (1,-1) at point1, as in case 0.
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					multip = 1f;
					k = 1;
					// The leg to point2 along the top side.
					while ((point2 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point2 - boss.me.box.globalPos).normalized.x,(point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							
						}
					} else {
						
						// At point2 this case fires (1,1) alone, where case 0 fires (-1,-1). Its
						// pair uses the usual radii, unlike case 0's swapped ones.
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					multip = 1f;
					k = 1;
					// The leg to point3 down the right side.
					while ((point3 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point3 - boss.me.box.globalPos).normalized.x,(point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							
						}
						if (boss.getPixelAtID (1, -1) != null) {
							
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						// At point3 the single shooter is (1,-1), where case 0 uses (-1,1).
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					multip = 1f;
					k = 1;
					// The leg to point4 along the bottom side.
					while ((point4 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point4 - boss.me.box.globalPos).normalized.x,(point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							
						}
					} else {
						
						// Single shooter (-1,-1) at point4, the same as case 0.
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					// One extra frame before fated is read.
					yield return null;
				}
				break;
			// pos 6 behaves like case 3: it starts at point3, loops 3, 4, 1, 2, and makes the same
			// firing choices at each corner.
			case 6:
				while (!boss.fated) {
					multip = 1f;
					k = 1;
					// The first leg goes to point3 with the 0.0012 decay.
					while ((point3 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point3 - boss.me.box.globalPos).normalized.x,(point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					int rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							
						}
						if (boss.getPixelAtID (1, -1) != null) {
							
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						// Single shooter (-1,1) at point3.
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);

					multip = 1f;
					k = 1;
					// The leg to point4 with the gentle decay.
					while ((point4 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point4 - boss.me.box.globalPos).normalized.x,(point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							
						}
					} else {
						
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);

					multip = 1f;
					k = 1;
					// The leg to point1.
					while ((point1 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point1 - boss.me.box.globalPos).normalized.x,(point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							
						}
						if (boss.getPixelAtID (1, -1) != null) {
							
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					multip = 1f;
					k = 1;
					// The leg to point2, the last of this lap.
					while ((point2 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point2 - boss.me.box.globalPos).normalized.x,(point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							
						}
					} else {
						
						// Single shooter (1,1) at point2.
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					// One extra frame before the next fated check.
					yield return null;
				}
				break;
			// pos 7 loops 4, 1, 2, 3 like case 2. It differs only at point4, where its single
			// shooter is (-1,-1).
			case 7:
				while (!boss.fated) {
					multip = 1f;
					k = 1;
					// The first leg goes to point4 along the bottom side.
					while ((point4 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point4 - boss.me.box.globalPos).normalized.x,(point4 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					int rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							
						}
					} else {
						
						// At point4 this case fires (-1,-1) alone, where case 2 fires (1,1).
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);

					multip = 1f;
					k = 1;
					// The leg up to point1 with the faster decay.
					while ((point1 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point1 - boss.me.box.globalPos).normalized.x,(point1 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							
						}
						if (boss.getPixelAtID (1, -1) != null) {
							
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					multip = 1f;
					k = 1;
					// The leg to point2 along the top side.
					while ((point2 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point2 - boss.me.box.globalPos).normalized.x,(point2 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0001f * k;
							k++;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (-1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							
						}
					} else {
						
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (-1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					multip = 1f;
					k = 1;
					// The final leg of the lap, to point3.
					while ((point3 - boss.me.box.globalPos).magnitude > 0.1f) {
						boss.me.setLinear (multip*10f*new Vector2 ((point3 - boss.me.box.globalPos).normalized.x,(point3 - boss.me.box.globalPos).normalized.y), Vector2.zero);					
						yield return new WaitForFixedUpdate ();
						if (multip > 0.2f) {
							multip = multip - 0.0012f * k;
							k++;
						}
					}
					dm.egod.StartCoroutine(createWeaponsFramework (boss));
					boss.me.setLinear (Vector2.zero, Vector2.zero);
					rnd = Random.Range (0, 2);
					if (rnd == 0) {
						if (boss.getPixelAtID (1, 1) != null) {
							boss.getPixelAtID (1, 1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (1, 1).me.weapons [4].deltaRadius = 0f;
							boss.getPixelAtID (1,1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,1).me.weapons [4].fire();
						}
						if (boss.getPixelAtID (-1, 1) != null) {
							
						}
						if (boss.getPixelAtID (1, -1) != null) {
							
						}
						if (boss.getPixelAtID (-1, -1) != null) {
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaAngle = 10f;
							boss.getPixelAtID (-1, -1).me.weapons [4].deltaRadius = 1f;
							boss.getPixelAtID (-1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (-1,-1).me.weapons [4].fire();
						}
					} else {
						
						// Single shooter (1,-1) at point3.
						if (boss.getPixelAtID (1, -1) != null) {
							boss.getPixelAtID (1, -1).me.weapons [4].deltaAngle = 17f;
							boss.getPixelAtID (1,-1).me.weapons [4].deltaRadius = Random.Range(0,2);
							boss.getPixelAtID (1,-1).me.weapons [4].numShots = 15f;
							boss.getPixelAtID (1,-1).me.weapons [4].fire();
						}
					}
					yield return new WaitForSeconds (4f);
					// One extra frame, then fated decides whether another lap starts from point4.
					yield return null;
				}
				// Leaves the switch once fated is seen at the top of a lap, which ends the
				// coroutine.
				break;
		}
	}
}
