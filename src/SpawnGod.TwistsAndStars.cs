/*
 * Coroutines on SpawnGod that play out one-off bullet patterns for a Spawner. Each pattern sets
 * s.behaviorActive, fires s.numShots volleys of s.bulletsPerShot bullets through bgod.shoot,
 * records each bullet in s.shotsFired and places it on a circle around the enemy box at
 * s.radiusShot + i*s.deltaRadius. It then clears behaviorActive and calls s.invokeFire. The twist
 * patterns pass each bullet to atZero or atZero2, which wait for it to near a random point, swell
 * it and shrink it. While it shrinks they run an endless explodefrompoint or implodefrompoint
 * shower and stop it by its handle when the bullet ends. The star patterns repeat until something
 * else clears behaviorActive.
 */
using UnityEngine;
using System.Collections;
using UI = UnityEngine.UI;

public partial class SpawnGod : MonoBehaviour {

	//enemy spawners
	//these are special spawners that only exist and do something once (or just once).

	//big twist of spawners
	public IEnumerator growingbulRad(Spawner s)
	{
		// The flag stays true for the whole pattern and is cleared only just before invokeFire at
		// the end.
		s.behaviorActive = true;

		// The point is drawn once per call, so every bullet of every volley heads for the same
		// spot; each axis falls in -4 to 4.1.
		Vector2 point;
		point.x = Random.Range(-4f, 4.1f); //random start point for small center of bullets
		point.y = Random.Range(-4f, 4.1f);
		Debug.Log ("fire 3");
		for(int i = 0; i < s.numShots; i++)
		{
			//place the current index alone first
			for(int j = 0; j < s.bulletsPerShot; j++)
			{
				// If the point lands on the enemy, the difference is zero, and the NaN guard below
				// turns any resulting bad angle into 0.
				Vector2 towards = (point - (Vector2)s.e.box.globalPos).normalized;
				float a = Pixel.getAngle(towards);
				if (float.IsNaN (a)) {
					a = 0;
				}
				// eShooting anim

				if (s.bulletsPerShot < 4) {
					// Volleys of four or more bullets skip the shooting animation, so one
					// animation is not played for each bullet of a large burst.
					DungeonMaster.dm.ePool.shootAnim (s.e, a, s.friendly);
				}

				// Each bullet goes into shotsFired before it is configured.
				Bullet l = bgod.shoot (s);
				s.shotsFired.Add (l);
				if (s.modelBullet != null) 
				{
					// The clone runs before position, angle and target are assigned, so those
					// later assignments are the values the bullet keeps.
					l.clone (s.modelBullet);
				}
				// Unit vector at angle a times the ring radius: with radiusShot 1, deltaRadius 0.5
				// and volley i=2, the bullet starts 2 units from the enemy.
				l.globalPos = new Vector2 (Mathf.Cos(a*Mathf.Deg2Rad), Mathf.Sin(a*Mathf.Deg2Rad))
					* (s.radiusShot + i*s.deltaRadius);
				l.globalPos += s.e.box.globalPos;
				// ptTarget is set to the spawn position itself, not to the random point.
				l.ptTarget = l.globalPos;
				l.angle = a;
				l.target = s.e.box;

				StartCoroutine(growShotV4(l, 0.05f));

				l.lifeTime = 15f;

				// After activation, atZero2 is started in mode 0 (the explode branch) with this
				// bullet's current radius.
				l.activate();

				//code for growing radius

				StartCoroutine(atZero2(l, point, l.getRadius(), 0));
			}
			// shotLag is waited only between volleys: with numShots 3 there are two waits and none
			// after the last.
			if (s.numShots - 1 > i) {
				yield return new WaitForSeconds (s.shotLag);
			}
		}
		// angularA is used here as the pause after the last volley, then overwritten so the next
		// run uses 10/nukeOnWeap (5 when nukeOnWeap is 2).
		yield return new WaitForSeconds (s.angularA);
		s.angularA = 10/nukeOnWeap;

		// fireRate is reset here too, before invokeFire reads the spawner again.
		s.fireRate = 10/nukeOnWeap;
		s.behaviorActive = false;
		s.invokeFire ();

		yield break;


	}
	/// <summary>
	/// Grows a bullet's radius by 0.001 per frame; Random.Range in the condition is drawn again on
	/// every check, so the stopping radius changes from frame to frame and the loop ends the first
	/// time i exceeds a fresh draw.
	/// </summary>
	IEnumerator growthemBul(Bullet l, float rad)
	{
		for (float i = rad; i <= Random.Range (0.05f, 1f); i += 0.001f)
		{
			l.setRadius (i);
			yield return new WaitForEndOfFrame ();
		}

		yield break;


	}

	//big twist and fat bullets
	public IEnumerator threeLargeBul(Spawner s)
	{
		// Unlike growingbulRad, a new random point is drawn for each bullet, so bullets of one
		// volley spread to different targets.
		s.behaviorActive = true;

		Debug.Log ("fire 2");
		for(int i = 0; i < s.numShots; i++)
		{
			//place the current index alone first
			for(int j = 0; j < s.bulletsPerShot; j++)
			{
				Vector2 point;
				point.x = Random.Range(-4f, 4.1f); //random start point for small center of bullets
				point.y = Random.Range(-4f, 4.1f);
				Vector2 towards = (point - (Vector2)s.e.box.globalPos).normalized;
				float a = Pixel.getAngle(towards);

				Bullet l = bgod.shoot (s);
				s.shotsFired.Add (l);
				if (s.modelBullet != null) 
				{
					l.clone (s.modelBullet);
				}
				l.globalPos = new Vector2 (Mathf.Cos(a*Mathf.Deg2Rad), Mathf.Sin(a*Mathf.Deg2Rad))
					* (s.radiusShot + i*s.deltaRadius);

				l.globalPos += s.e.box.globalPos;
				l.ptTarget = l.globalPos;
				l.angle = a;
				l.target = s.e.box;

				l.lifeTime = 15f;
				// atZero is then started in mode 1, so the else branch runs: swell by 0.5 and an
				// imploding shower.
				l.activate();

				StartCoroutine(atZero(l, point, l.getRadius(),1));



			}
			if (s.numShots - 1 > i) {
				yield return new WaitForSeconds (s.shotLag);
			}
		}
		// Same closing as growingbulRad but with 15/nukeOnWeap for angularA and 5/nukeOnWeap for
		// fireRate.
		yield return new WaitForSeconds (s.angularA);
		s.angularA = 15/nukeOnWeap;

		s.fireRate = 5/nukeOnWeap;
		s.behaviorActive = false;
		s.invokeFire ();

		yield break;


	}

	/// <summary>
	/// Same flow as growingbulRad, except that each bullet gets its own random point and fireRate
	/// is left unchanged; only angularA is reset, to 20/nukeOnWeap.
	/// </summary>
	public IEnumerator gotoZero(Spawner s)
	{

		s.behaviorActive = true;
		Debug.Log ("fire 1");
		for(int i = 0; i < s.numShots; i++)
		{
			//place the current index alone first
			for(int j = 0; j < s.bulletsPerShot; j++)
			{
				Vector2 point;
				point.x = Random.Range(-4f, 4.1f); //random start point for small center of bullets
				point.y = Random.Range(-4f, 4.1f);

				Vector2 towards = (point - (Vector2)s.e.box.globalPos).normalized;

				float a = Pixel.getAngle(towards);

				if (float.IsNaN (a)) {
					a = 0;
				}
				// eShooting anim
				if (s.bulletsPerShot < 4) {
					DungeonMaster.dm.ePool.shootAnim (s.e, a, s.friendly);
				}

				//end eshooting anim

				Bullet l = bgod.shoot (s);

				s.shotsFired.Add (l);
				if (s.modelBullet != null) 
				{
					l.clone (s.modelBullet);
				}
				l.globalPos = new Vector2 (Mathf.Cos(a*Mathf.Deg2Rad), Mathf.Sin(a*Mathf.Deg2Rad))
				* (s.radiusShot + i*s.deltaRadius);

				l.globalPos += s.e.box.globalPos;
				l.ptTarget = l.globalPos;
				l.angle = a;
				l.target = s.e.box;

				l.lifeTime = 15f;

				StartCoroutine(growShotV4(l, 0.05f));

				l.activate();//no linear movement in this one.


				//code for growing radius here

				StartCoroutine(atZero2(l, point, l.getRadius(), 0));

			}
			if (s.numShots - 1 > i) {
				yield return new WaitForSeconds (s.shotLag);
			}
		}
		yield return new WaitForSeconds (s.angularA);
		s.angularA = 20/nukeOnWeap;

		s.behaviorActive = false;
		s.invokeFire ();

		yield break;
	}

	/// <summary>
	/// Mode 0 grows by 0.75, holds 0.25 s and shrinks 0.1 per frame under an exploding shower; any
	/// other mode grows by 0.5 and shrinks 0.05 per frame under an imploding shower.
	/// </summary>
	IEnumerator atZero2(Bullet l, Vector2 point, float rad, int a)
	{
		if (a == 0) 
		{
			// Waits until the bullet is within sqrt(0.02), about 0.14, of the point; if it never
			// gets that close, this coroutine keeps waiting.
			while ((point - (Vector2)l.globalPos).sqrMagnitude >= 0.02f) 
			{

				yield return null;
			}
			// Both linear vectors are zeroed so the bullet stays at the point while it swells.
			l.setLinear (Vector2.zero, Vector2.zero);
			// The radius is read again after the wait, so the swell starts from the bullet's
			// current size rather than the value passed in.
			rad = l.getRadius ();
			// Steps of 0.01 per frame over 0.75 take about 75 frames.
			for (float i = rad; i <= rad + 0.75f; i += 0.01f)
			{
				l.setRadius (i);
				yield return new WaitForEndOfFrame ();
			}
			// The shower starts only after this hold and runs for as long as the bullet shrinks.
			yield return new WaitForSeconds (0.25f);
			rad = l.getRadius ();
			// The shower's handle is kept so that the stop below ends only this bullet's shower.
			Coroutine shower = StartCoroutine (explodefrompoint (point));
			// At 0.1 per frame, a radius of 0.85 reaches the 0.02 floor in about 9 frames.
			for (float i = rad; i >= 0.02f; i -= 0.1f)
			{
				l.setRadius (i);
				yield return new WaitForEndOfFrame ();
			}
			// The bullet is ended before the shower is stopped, so the shower is still emitting
			// until that frame.
			l.lifeOver ();
			StopCoroutine (shower);
		}
		else
		{
			while ((point - (Vector2)l.globalPos).sqrMagnitude >= 0.02f) 
			{

				yield return null;
			}
			l.setLinear (Vector2.zero, Vector2.zero);
			// This branch grows from the rad passed at launch, not from the bullet's current
			// radius.
			for (float i = rad; i <= rad + 0.5f; i += 0.01f) 
			{
				l.setRadius (i);
				yield return new WaitForEndOfFrame ();
			}
			yield return new WaitForSeconds (0.25f);
			rad = l.getRadius ();
			Coroutine shower = StartCoroutine (implodefrompoint (point));
			for (float i = rad; i >= 0.02f; i -= 0.05f)
			{
				l.setRadius (i);
				yield return new WaitForEndOfFrame ();
			}
			l.lifeOver ();
			StopCoroutine (shower);
		}
	}

	/// <summary>
	/// Same two-branch flow as atZero2, but with a shorter 0.125 s hold, a 0.05 shrink step in both
	/// branches, and A_grow running alongside in mode 0.
	/// </summary>
	IEnumerator atZero(Bullet l, Vector2 point, float rad, int a)
	{
		if (a == 0) 
		{
			// A_grow starts while the bullet is still travelling; it and the swell loop below can
			// both call setRadius in the same frame, and whichever runs later in that frame sets
			// the size.
			StartCoroutine (A_grow (l, point));
			while ((point - (Vector2)l.globalPos).sqrMagnitude >= 0.02f) 
			{

				yield return null;
			}
			l.setLinear (Vector2.zero, Vector2.zero);
			rad = l.getRadius ();
			for (float i = rad; i <= rad + 0.75f; i += 0.01f) 
			{
				l.setRadius (i);
				yield return new WaitForEndOfFrame ();
			}
			yield return new WaitForSeconds (0.125f);
			rad = l.getRadius ();
			Coroutine shower = StartCoroutine (explodefrompoint (point));
			for (float i = rad; i >= 0.02f; i -= 0.05f)
			{
				l.setRadius (i);
				yield return new WaitForEndOfFrame ();
			}
			l.lifeOver ();
			StopCoroutine (shower);
		}
		else
		{
			// In threeLargeBul, this branch is the one reached, since that pattern passes 1.
			while ((point - (Vector2)l.globalPos).sqrMagnitude >= 0.02f) 
			{

				yield return null;
			}
			l.setLinear (Vector2.zero, Vector2.zero);
			for (float i = rad; i <= rad + 0.5f; i += 0.01f) 
			{
				l.setRadius (i);
				yield return new WaitForEndOfFrame ();
			}
			yield return new WaitForSeconds (0.125f);
			rad = l.getRadius ();
			Coroutine shower = StartCoroutine (implodefrompoint (point));
			for (float i = rad; i >= 0.02f; i -= 0.05f)
			{
				l.setRadius (i);
				yield return new WaitForEndOfFrame ();
			}
			l.lifeOver ();
			StopCoroutine (shower);
		}
	}

	/// <summary>
	/// Grows a bullet by 2.5 with a step chosen from its squared distance to the point: 0.085 per
	/// frame (about 30 frames), or 0.125 (about 20 frames) when the squared distance is under 5.
	/// </summary>
	IEnumerator A_grow(Bullet l, Vector2 point)
	{
		float rad = l.getRadius ();
		float shwat = ((Vector2)l.globalPos - point).sqrMagnitude;
		float spdofgrow = 0.085f;
		// The under-20 case sets the same 0.085 as the default, so only the under-5 test changes
		// the step.
		if (shwat < 20) {
			spdofgrow = 0.085f;
		}
		if (shwat < 5) {
			spdofgrow = 0.125f;
		}
		for (float i = rad; i <= rad + 2.5f; i += spdofgrow) 
		{
			l.setRadius (i);
			yield return new WaitForEndOfFrame ();
		}


		yield break;
	}


	/// <summary>
	/// Never ends by itself. Whoever starts it must also stop it.
	/// </summary>
	IEnumerator explodefrompoint(Vector2 point)
	{

		// The sound plays once per shower, not on each frame of the loop.
		DungeonMaster.dm.playBossSound (18);
		while (true) 
		{
			// Seven bullets per frame, all starting at the point, until the caller stops this
			// coroutine.
			for (int i = 0; i < 7; i++) 
			{

				// This overload takes no Spawner, so shower bullets are not added to any
				// shotsFired list.
				Bullet l = bgod.shoot (false);
				l.globalPos = point;
				l.ptTarget = l.globalPos;
				l.lifeTime = 15f;
				// The direction is the normalized random vector, with each axis in -1 to 1.1.
				Vector2 gotowards = new Vector2 (Random.Range (-1f, 1.1f), Random.Range (-1f, 1.1f)).normalized;
				float mySpd = Random.Range (0.1f, 6.1f);
				l.setMaxMin (8f, 0.1f);

				// Only odd indices (1, 3 and 5, three of the seven) get a small random radius; the
				// rest keep whatever bgod.shoot gave them.
				if (i % 2 != 0) 
				{
					l.setRadius(Random.Range(0.05f, 0.2f));
				}

				// Speed is 0.1 to 6.1 scaled by 1.18, along the direction, with the negated
				// direction as the second vector.
				l.setLinear (gotowards*mySpd*1.18f, -gotowards);
				l.activate ();

			}
			yield return null;

		}
	}

	/// <summary>
	/// Slower sibling of explodefrompoint: five bullets per frame at speed 0.5 to 2.1, with no 1.18
	/// scale, and it also runs until its starter stops it.
	/// </summary>
	IEnumerator implodefrompoint(Vector2 point)
	{

		DungeonMaster.dm.playBossSound (18);
		while (true) 
		{
			for (int i = 0; i < 5; i++) 
			{

				Bullet l = bgod.shoot (false);
				l.globalPos = point;
				l.ptTarget = l.globalPos;
				l.lifeTime = 15f;
				Vector2 gotowards = new Vector2 (Random.Range (-1f, 1.1f), Random.Range (-1f, 1.1f)).normalized;
				float mySpd = Random.Range (0.5f, 2.1f);
				// Speeds up to 1 get a lower bound of 0 and faster ones a lower bound of 1, both
				// with an upper bound of 2.
				if (mySpd <= 1f) 
				{
					l.setMaxMin (2f, 0);
				} 
				else 
				{
					l.setMaxMin (2f, 1);
				}

				// Odd indices 1 and 3 get a radius of 0.05 to 0.1.
				if (i % 2 != 0) 
				{
					l.setRadius(Random.Range(0.05f, 0.1f));
				}

				l.setLinear (gotowards*mySpd, -gotowards);
				l.activate ();

			}
			yield return null;

		}
	}



	//end twist of spawners *********

	public IEnumerator growingCirclestill(Spawner s)
	{
		// Fires a ring whose angle steps by deltaAngle*(i+j), with no movement given to the
		// bullets.
		s.behaviorActive = true;

		for (int i = 0; i < s.numShots; i++) 
		{
			// The enemy position is sampled 0.1 s apart, and the volley is skipped when the two
			// samples are equal, so rings are fired only while the enemy is moving.
			Vector2 first = (Vector2)s.e.box.globalPos; 
			yield return new WaitForSeconds (0.1f);
			Vector2 second = (Vector2)s.e.box.globalPos;
			if (first - second == Vector2.zero) {
				continue;
			}

			for(int j = 0; j < s.bulletsPerShot; j++)
			{
				float a = s.angle + s.initialAngle + s.deltaAngle*(i + j);
				if (float.IsNaN (a)) {
					a = 0;
				}
				// A bullet whose side is blocked is skipped without being shot.
				if (s.e != null && s.e.p.blocked(Pixel.getSide(a))) {
					continue;
				}

				// eShooting anim
				if (s.bulletsPerShot < 4) {
					DungeonMaster.dm.ePool.shootAnim (s.e, a, s.friendly);
				}

				//end eshooting anim

				Bullet l = bgod.shoot(s);

				s.shotsFired.Add (l);
				if (s.modelBullet != null) 
				{
					l.clone (s.modelBullet);
				}
				l.globalPos = new Vector2 (Mathf.Cos(a*Mathf.Deg2Rad), Mathf.Sin(a*Mathf.Deg2Rad))
					* (s.radiusShot + i*s.deltaRadius);

				l.globalPos += s.e.box.globalPos;
				l.ptTarget = l.globalPos;
				l.angle = a;
				l.target = s.e.box;

				l.activate();//no linear movement in this one.


			}
		}
		s.behaviorActive = false;
		s.invokeFire ();
		yield break;
	}


	// fireAtPlayertut
	public IEnumerator fireAtPlayertut(Spawner s)
	{
		// Aims along the line to the player; a non-friendly spawner skips every iteration and
		// fires nothing, but still clears its flag and calls invokeFire.
		s.behaviorActive = true;
		PlayerMovement p = null;
		if (DungeonMaster.dm.getPlayer () != null) 
		{
			p = DungeonMaster.dm.getPlayer ();
		}
		for (int i = 0; i < s.numShots; i++) 
		{
			if (!s.friendly) {
				continue;
			}
			Vector2 dir;
			if (p != null) {
				// Without a player the aim falls back to Vector2.up.
				dir = (p.e.box.globalPos - s.e.box.globalPos).normalized;
			} else {
				dir = Vector2.up;
			}


			Vector2 first = (Vector2)s.e.box.globalPos; 

			// Every shot costs this 0.1 s wait, and the direction was taken before it, so the aim
			// is 0.1 s old when the shot is fired.
			yield return new WaitForSeconds (0.1f);
			Vector2 second = (Vector2)s.e.box.globalPos;
			float a = Pixel.getAngle(dir) + s.deltaAngle*i;
			if (s.friendly) {
				// Friendly spawners turn the angle half round, so the bullet is placed on the side
				// facing away from the player.
				a += 180;
			}
			if (s.e != null && s.e.p.blocked(Pixel.getSide(a))) {
				// A blocked shot also skips the shotLag wait below.
				continue;
			}

			// eShooting anim
			DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly);

			//end eshooting anim

			Bullet l = bgod.shoot(s);

			s.shotsFired.Add (l);
			if (s.modelBullet != null) 
			{
				l.clone (s.modelBullet);
			}
			// Pixel.getDir(a) gives the offset direction where the other patterns build it from
			// cos and sin.
			l.globalPos = Pixel.getDir(a)
				* (s.radiusShot + i*s.deltaRadius);

			l.globalPos += s.e.box.globalPos;
			l.ptTarget = l.globalPos;
			l.angle = a;
			l.target = s.e.box;
			l.setLinear (dir, -dir);
			l.activate();

			if (s.numShots - 1 > i) {
				yield return new WaitForSeconds (s.shotLag);
			}

		}
		s.behaviorActive = false;
		s.invokeFire ();
		yield break;
	}
	/// <summary>
	/// Aimed like fireAtPlayertut, but for either allegiance, and only when the enemy has not moved
	/// during the 0.1 s sample.
	/// </summary>
	public IEnumerator fireAtPlayerstill(Spawner s)
	{
		s.behaviorActive = true;
		PlayerMovement p = null;
		if (DungeonMaster.dm.getPlayer () != null) 
		{
			p = DungeonMaster.dm.getPlayer ();
		}
		for (int i = 0; i < s.numShots; i++) 
		{
			Vector2 dir;
			if (p != null) {
				dir = (p.e.box.globalPos - s.e.box.globalPos).normalized;
			} else {
				dir = Vector2.up;
			}

			Vector2 first = (Vector2)s.e.box.globalPos; 
			yield return new WaitForSeconds (0.1f);
			Vector2 second = (Vector2)s.e.box.globalPos;
			// Any movement between the two samples skips this shot, including its shotLag wait.
			if (first - second != Vector2.zero) {
				continue;
			}
			float a = Pixel.getAngle(dir) + s.deltaAngle*i;
			if (s.friendly) {
				a += 180;
			}
			if (s.e != null && s.e.p.blocked(Pixel.getSide(a))) {
				continue;
			}

			// eShooting anim
			DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly);

			//end eshooting anim

			Bullet l = bgod.shoot(s);

			s.shotsFired.Add (l);
			if (s.modelBullet != null) 
			{
				l.clone (s.modelBullet);
			}
			l.globalPos = Pixel.getDir(a)
				* (s.radiusShot + i*s.deltaRadius);

			l.globalPos += s.e.box.globalPos;
			l.ptTarget = l.globalPos;
			l.angle = a;
			l.target = s.e.box;
			l.setLinear (dir, -dir);
			l.activate();

			if (s.numShots - 1 > i) {
				yield return new WaitForSeconds (s.shotLag);
			}

		}
		s.behaviorActive = false;
		s.invokeFire ();
		yield break;
	}


	/// <summary>
	/// Checks the second player (when there is more than one) and then the first; each one within
	/// squared distance 10 (about 3.16 units) and not invincible gets a full burst, so both can be
	/// fired at in one call, one after the other.
	/// </summary>
	public IEnumerator a_growingCircleRange(Spawner s)
	{
		s.behaviorActive = true;
		float a;
		Bullet b;
		if (DungeonMaster.dm.numOfPlayers() > 1) {

			if (((DungeonMaster.dm.players [1].e.box.globalPos - s.e.box.globalPos).sqrMagnitude < 10f)
				&& DungeonMaster.dm.players [1].e.p.invincible == false) {

				for (int i = 0; i < s.numShots; i++) {

					for (int j = 0; j < s.bulletsPerShot; j++) {

						// The angle is recomputed for each bullet, so later volleys follow the
						// player across the shotLag waits.
						a = Pixel.getAngle ((Vector2)(DungeonMaster.dm.players [1].e.box.globalPos - s.e.box.globalPos));


						if (s.friendly) {
							a += 180;
						}

						if (float.IsNaN (a)) {
							a = 0;
						}
						if (s.e != null && s.e.p.blocked (Pixel.getSide (a))) {
							continue;
						}

						// eShooting anim
						if (s.bulletsPerShot < 4) {
							DungeonMaster.dm.ePool.shootAnim (s.e, a, s.friendly);
						}

						//end eshooting anim

						b = bgod.shoot (s);

						s.shotsFired.Add (b);
						if (s.modelBullet != null) {
							b.clone (s.modelBullet);
						}
						b.globalPos = new Vector2 (Mathf.Cos (a * Mathf.Deg2Rad), Mathf.Sin (a * Mathf.Deg2Rad))
						* (s.radiusShot + i * s.deltaRadius);

						b.globalPos += s.e.box.globalPos;
						b.ptTarget = b.globalPos;
						b.angle = a;
						b.target = s.e.box;

						b.activate ();


					}



					if (s.numShots - 1 > i) {
						yield return new WaitForSeconds (s.shotLag);
					}
				}
			}



		}
		// If neither player qualifies, the coroutine ends at once and goes straight to invokeFire.
		if (DungeonMaster.dm.playerExists ()) {
			if (((DungeonMaster.dm.players [0].e.box.globalPos - s.e.box.globalPos).sqrMagnitude < 10f)
				&& DungeonMaster.dm.players [0].e.p.invincible == false) {

				for (int i = 0; i < s.numShots; i++) {

					for (int j = 0; j < s.bulletsPerShot; j++) {

						a = Pixel.getAngle ((Vector2)(DungeonMaster.dm.players [0].e.box.globalPos - s.e.box.globalPos));


						if (s.friendly) {
							a += 180;
						}

						if (float.IsNaN (a)) {
							a = 0;
						}
						if (s.e != null && s.e.p.blocked (Pixel.getSide (a))) {
							continue;
						}

						// eShooting anim
						if (s.bulletsPerShot < 4) {
							DungeonMaster.dm.ePool.shootAnim (s.e, a, s.friendly);
						}

						//end eshooting anim

						b = bgod.shoot (s);

						s.shotsFired.Add (b);
						if (s.modelBullet != null) {
							b.clone (s.modelBullet);
						}
						b.globalPos = new Vector2 (Mathf.Cos (a * Mathf.Deg2Rad), Mathf.Sin (a * Mathf.Deg2Rad))
						* (s.radiusShot + i * s.deltaRadius);

						b.globalPos += s.e.box.globalPos;
						b.ptTarget = b.globalPos;
						b.angle = a;
						b.target = s.e.box;

						b.activate ();


					}



					if (s.numShots - 1 > i) {
						yield return new WaitForSeconds (s.shotLag);
					}
				}
			}
		}
		s.behaviorActive = false;
		s.invokeFire ();
		yield break;
	}


	/// <summary>
	/// Fires each bullet opposite the enemy's recent motion, offset by angularA.
	/// </summary>
	public IEnumerator caltavel_alwaysfor(Spawner s)
	{
		s.behaviorActive = true;
		for (int i = 0; i < s.numShots; i++) 
		{
			for(int j = 0; j < s.bulletsPerShot; j++)
			{
				Vector2 first = (Vector2)s.e.box.globalPos; 
				// Each bullet waits 0.1 s for its own motion sample, so one volley takes
				// bulletsPerShot tenths of a second.
				yield return new WaitForSeconds (0.1f);
				Vector2 second = (Vector2)s.e.box.globalPos;
				// first - second points from the later position back to the earlier one; a
				// stationary enemy gives a zero vector, and the NaN guard below sets any NaN angle
				// to 0.
				float a = Pixel.getAngle(first - second) + s.angularA;
				if (float.IsNaN (a)) {
					a = 0;
				}
				if (s.e != null && s.e.p.blocked(Pixel.getSide(a))) {
					continue;
				}

				// eShooting anim
				if (s.bulletsPerShot < 4) {
					DungeonMaster.dm.ePool.shootAnim (s.e, a, s.friendly);
				}

				//end eshooting anim

				Bullet l = bgod.shoot(s);

				s.shotsFired.Add (l);
				if (s.modelBullet != null) 
				{
					l.clone (s.modelBullet);
				}
				l.globalPos = new Vector2 (Mathf.Cos(a*Mathf.Deg2Rad), Mathf.Sin(a*Mathf.Deg2Rad))
				* (s.radiusShot + i*s.deltaRadius);

				l.globalPos += s.e.box.globalPos;
				l.ptTarget = l.globalPos;
				l.angle = a;
				l.target = s.e.box;

				l.activate();//no linear movement in this one.


			}

			if (s.numShots - 1 > i) {
				yield return new WaitForSeconds (s.shotLag);
			}
		}
		s.behaviorActive = false;
		s.invokeFire ();
		yield break;




	}

	//caltavel_alwaysfortut
	public IEnumerator caltavel_alwaysfortut(Spawner s)
	{

		//shooting backwards from player
		s.behaviorActive = true;
		// Without braces, the whole for loop below is the if body, and the else belongs to this
		// if.
		float a;
		Bullet l;
		if (s.friendly == false)
			for (int i = 0; i < s.numShots; i++) 
			{
				for(int j = 0; j < s.bulletsPerShot; j++)
				{


					Vector2 first = (Vector2)s.e.box.globalPos; 
					yield return new WaitForSeconds (0.1f);
					Vector2 second = (Vector2)s.e.box.globalPos;
					a = Pixel.getAngle (first - second);
					if (float.IsNaN (a)) {
						a = 0;
					}
					// Here an angle of exactly 0 is also skipped, and that includes the NaN case
					// just reset, so a stationary enemy fires nothing.
					if ((s.e != null && s.e.p.blocked (Pixel.getSide (a))) || (a == 0)) {
						continue;
					}
					// eShooting anim
					if (s.bulletsPerShot < 4) {
						DungeonMaster.dm.ePool.shootAnim (s.e, a, s.friendly);
					}
					//end eshooting anim

					l = bgod.shoot (s);


					s.shotsFired.Add (l);
					if (s.modelBullet != null) {
						l.clone (s.modelBullet);
					}
					l.globalPos = new Vector2 (Mathf.Cos (a * Mathf.Deg2Rad), Mathf.Sin (a * Mathf.Deg2Rad))
					* (s.radiusShot + i * s.deltaRadius);

					l.globalPos += s.e.box.globalPos;
					l.ptTarget = l.globalPos;
					l.angle = a;
					l.target = s.e.box;

					l.activate ();//no linear movement in this one.


				}

				if (s.numShots - 1 > i) {
					yield return new WaitForSeconds (s.shotLag);
				}
			}


		else
		{

			for (int i = 0; i < s.numShots; i++) 
			{
				for(int j = 0; j < s.bulletsPerShot; j++)
				{

					// With no player, break leaves only the inner loop; the outer loop still runs
					// and still waits shotLag.
					if (DungeonMaster.dm.getPlayer () == null) {
						break;
					}

					// The angle runs from the player to the enemy, so friendly shots are placed on
					// the far side from the player.
					a = Pixel.getAngle ((Vector2)(s.e.box.globalPos - DungeonMaster.dm.getPlayer ().e.box.globalPos));
					if (float.IsNaN (a)) {
						a = 0;
					}
					if (s.e != null && s.e.p.blocked (Pixel.getSide (a))) {
						continue;
					}
					// eShooting anim
					if (s.bulletsPerShot < 4) {
						DungeonMaster.dm.ePool.shootAnim (s.e, a, s.friendly);
					}
					//end eshooting anim
					l = bgod.shoot (s);


					s.shotsFired.Add (l);
					if (s.modelBullet != null) {
						l.clone (s.modelBullet);
					}
					l.globalPos = new Vector2 (Mathf.Cos (a * Mathf.Deg2Rad), Mathf.Sin (a * Mathf.Deg2Rad))
					* (s.radiusShot + i * s.deltaRadius);


					l.globalPos += s.e.box.globalPos;
					l.ptTarget = l.globalPos;
					l.angle = a;
					l.target = s.e.box;

					l.activate ();//no linear movement in this one.


				}

				if (s.numShots - 1 > i) {
					yield return new WaitForSeconds (s.shotLag);
				}
			}

		}
		s.behaviorActive = false;
		s.invokeFire ();
		yield break;

	}


	/// <summary>
	/// Repeats rounds separated by fireRate for as long as s.behaviorActive stays true; since the
	/// loop never clears it, only code elsewhere can end the pattern.
	/// </summary>
	public IEnumerator growingCircleStar(Spawner s)
	{
		s.behaviorActive = true;

		while (s.behaviorActive) {
			for (int i = 0; i < s.numShots; i++) {
				for (int j = 0; j < s.bulletsPerShot; j++) {
					float a = s.angle + s.initialAngle + s.deltaAngle * (i + j);
					if (float.IsNaN (a)) {
						a = 0;
					}

					// eShooting anim
					if (s.bulletsPerShot < 4) {
						DungeonMaster.dm.ePool.shootAnim (s.e, a, s.friendly);
					}
					//end eshooting anim

					Bullet l = bgod.shoot (s);


					s.shotsFired.Add (l);
					if (s.modelBullet != null) {
						l.clone (s.modelBullet);
					}
					l.globalPos = new Vector2 (Mathf.Cos (a * Mathf.Deg2Rad), Mathf.Sin (a * Mathf.Deg2Rad))
					* (s.radiusShot + i * s.deltaRadius);

					l.globalPos += s.e.box.globalPos;
					// ptTarget is the enemy position rather than the bullet's own spawn point.
					l.ptTarget = s.e.box.globalPos;

					l.angle = a;

					// Velocity points outward from the enemy, scaled by a random integer of 1, 2
					// or 3 (the int overload excludes 4) and by modelBullet.maxSpd2/16;
					// s.modelBullet must be set, because it is read here without the null check
					// used above.
					l.setLinear ((Vector2)(l.globalPos - s.e.box.globalPos).normalized * (float)Random.Range (1, 4) * s.modelBullet.maxSpd2 / 16, Vector2.zero);
					l.activate (); //can do linear absSpring through Bullet
					StartCoroutine (changeBullLaser1 (l)); //this changebullletlaser works for the angle i have it on like this
				}
				if (s.numShots - 1 > i) {
					yield return new WaitForSeconds (s.shotLag);
				}
			}
			// fireRate is the pause between full rounds of the star.
			yield return new WaitForSeconds (s.fireRate);
		}
		s.behaviorActive = false;
		s.invokeFire ();
		yield break;
	}

	/// <summary>
	/// Like growingCircleStar, but each round first waits for a physics step, and the bullets are
	/// not offset by the enemy position.
	/// </summary>
	public IEnumerator growingCircleStar1(Spawner s)
	{
		s.behaviorActive = true;

		while (s.behaviorActive) {

			yield return new WaitForFixedUpdate();

			for (int i = 0; i < s.numShots; i++) {
				for (int j = 0; j < s.bulletsPerShot; j++) {
					float a = s.angle + s.initialAngle + s.deltaAngle * (i + j);
					if (float.IsNaN (a)) {
						a = 0;
					}

					// eShooting anim
					if (s.bulletsPerShot < 4) {
						DungeonMaster.dm.ePool.shootAnim (s.e, a, s.friendly);
					}
					//end eshooting anim

					Bullet l = bgod.shoot (s);


					s.shotsFired.Add (l);
					if (s.modelBullet != null) {
						l.clone (s.modelBullet);
					}
					l.globalPos = new Vector2 (Mathf.Cos (a * Mathf.Deg2Rad), Mathf.Sin (a * Mathf.Deg2Rad))
					* (s.radiusShot + i * s.deltaRadius);

					// globalPos still holds only the ring offset here, since no enemy position is
					// added in this variant.
					l.ptTarget = s.e.box.globalPos;
					l.angle = a;
					// Velocity is the offset times maxSpd2, so speed grows with ring radius:
					// radius 2 and maxSpd2 3 give speed 6.
					l.setLinear ((Vector2)(l.globalPos * s.modelBullet.maxSpd2), Vector2.zero); //this seems to be the right value for the star...
					l.activate (); //can do linear absSpring through Bullet
					StartCoroutine (changeBullLaser (l)); //this changebullletlaser works for the angle i have it on like this
				}
				if (s.numShots - 1 > i) {
					yield return new WaitForSeconds (s.shotLag);
				}
			}
			// The same fireRate pause separates rounds, and the loop ends only when behaviorActive
			// is cleared elsewhere.
			yield return new WaitForSeconds (s.fireRate);
		}
		s.behaviorActive = false;
		s.invokeFire ();
		yield break;
	}


}
