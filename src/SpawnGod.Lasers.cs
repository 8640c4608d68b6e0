using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class SpawnGod : MonoBehaviour {

	//LASERS
	//A beam burns radiusShot seconds, as borderLaser's does, and shotLag holds it on that much
	//longer (the turrets that set radiusShot 0.1 and rate 100 or 3600 keep theirs up for the
	//fight). deltaAngle is the sweep in degrees per second. The behaviour waits for its beams to
	//end before it re-arms, so one spawner never holds more than its own beams of the pool.

	float beamTime(Spawner s){
		return s.radiusShot + s.shotLag;
	}

	/// <summary>
	/// Angle from the owner to where the first player will be in lead seconds; friendly spawners
	/// turn it about, as the aimed bullets do. With no player it is initialAngle.
	/// </summary>
	float aimAt(Spawner s, float lead){
		PlayerMovement p = DungeonMaster.dm.getPlayer();
		if(p == null){
			return s.initialAngle;
		}
		float a = Pixel.getAngle((Vector2)(p.e.box.globalPos - s.e.box.globalPos) + p.e.getV() * lead);
		if(s.friendly){
			a += 180;
		}
		return a;
	}

	/// <summary>
	/// n angles, step apart, from start.
	/// </summary>
	static float[] fan(int n, float start, float step){
		float[] angles = new float[n];
		for(int k = 0; k < n; k++){
			angles[k] = start + step * k;
		}
		return angles;
	}

	/// <summary>
	/// n angles, step apart, centred on mid.
	/// </summary>
	static float[] fanAround(int n, float mid, float step){
		return fan(n, mid - step * (n - 1) * 0.5f, step);
	}

	static float[] same(int n, float v){
		float[] f = new float[n];
		for(int k = 0; k < n; k++){
			f[k] = v;
		}
		return f;
	}

	/// <summary>
	/// Warning lines along each angle orbit the owner while it charges for t seconds, as in
	/// borderLaser. A charge of 0 fires at once, unannounced.
	/// </summary>
	IEnumerator chargeUp(Spawner s, float[] angles, float t){
		s.laser = true;
		if(t <= 0){
			yield break;
		}
		float nearness = 20;
		for(int k = 0; k < angles.Length; k++){
			Effect warn = DungeonMaster.dm.ePool.getEffect(((Vector2)s.e.box.globalPos) + Pixel.getDir(angles[k]) * nearness, false, false, s.e.box);
			warn.loop = true;
			warn.die = false;
			warn.setAng(angles[k], s.deltaAngle, 0);
			warn.setTex(DungeonMaster.dm.bOffset + (!s.friendly ? DungeonMaster.dm.tuy : Vector2.zero), DungeonMaster.TexUnit * 16 * 2);
			warn.setAlpha(1, -1.6f);
			warn.setSize(new Vector2(nearness, .02f), 0);
			warn.setTimeLim(t * 0.75f);
			warn.trueRot = true;
			warn.orbitTransform(s.e.box, true);
		}
		DungeonMaster.dm.lChargeSound(0);
		yield return new WaitForSeconds(t);
	}

	/// <summary>
	/// One beam from the owner along angle, turning sweep degrees a second, for beamTime.
	/// </summary>
	Laser beam(Spawner s, float angle, float sweep, float width){
		Laser laz = bgod.shootLaser(s.friendly);
		// Parented to the spawner so the beam moves with its owner.
		laz.t.parent = s.t;
		laz.spawn = s;
		laz.t.localPosition = Pixel.getDir(angle) * .1f;
		laz.width = width;
		laz.fire(beamTime(s), angle, sweep, 0);
		return laz;
	}

	/// <summary>
	/// A whole laser volley: the charge (the grid's long absorb for charges of 2 seconds or more),
	/// one beam per angle with its own sweep, then, while they burn, during (or a plain wait), and
	/// the spawner is re-armed.
	/// </summary>
	IEnumerator laserVolley(Spawner s, float[] angles, float[] sweeps, float charge, System.Func<Laser[], IEnumerator> during = null){
		s.behaviorActive = true;
		if(charge >= 2f){
			DungeonMaster.dm.ePool.gridlaserAbsorb(s.e);
		}else if(charge > 0){
			DungeonMaster.dm.ePool.laserAbsorb(s.e);
		}
		yield return chargeUp(s, angles, charge);
		DungeonMaster.dm.ePool.ripple((Vector2)s.e.box.globalPos, 10, .04f, .01f, .6f);
		Laser[] lasers = new Laser[angles.Length];
		for(int k = 0; k < angles.Length; k++){
			lasers[k] = beam(s, angles[k], sweeps[k], .05f);
		}
		if(during != null){
			yield return during(lasers);
		}else{
			yield return new WaitForSeconds(beamTime(s));
		}
		s.behaviorActive = false;
		s.invokeFire();
	}

	/// <summary>
	/// Runs step every interval seconds for as long as the beams burn.
	/// </summary>
	IEnumerator whileBurning(Spawner s, float interval, System.Action step){
		float start = Time.time;
		while(Time.time - start < beamTime(s)){
			step();
			yield return new WaitForSeconds(interval);
		}
	}

	/// <summary>
	/// Aimed laser: one beam at the player as it was when the charge began.
	/// </summary>
	public IEnumerator laser(Spawner s){
		return laserVolley(s, same(1, aimAt(s, 0)), same(1, s.deltaAngle), .75f);
	}

	/// <summary>
	/// Anticipating laser: aims where the player's motion takes them by the end of the charge.
	/// </summary>
	public IEnumerator VWlaser(Spawner s){
		return laserVolley(s, same(1, aimAt(s, .75f)), same(1, s.deltaAngle), .75f);
	}

	/// <summary>
	/// Directional laser: bulletsPerShot beams from initialAngle, deltaRadius apart (4 at 90 make
	/// a cross).
	/// </summary>
	public IEnumerator dirLaser(Spawner s){
		int n = (int)s.bulletsPerShot;
		return laserVolley(s, fan(n, s.initialAngle, s.deltaRadius), same(n, s.deltaAngle), .75f);
	}

	/// <summary>
	/// Radiance: the beams shine out from the body's core through this pixel, so the pixels of a
	/// boss light it up like rays; a pixel on its own shines along initialAngle.
	/// </summary>
	public IEnumerator dirLaserRadience(Spawner s){
		int n = (int)s.bulletsPerShot;
		float a = s.initialAngle;
		if(s.e.p.root != null && s.e.p.root.me != s.e){
			a = Pixel.getAngle((Vector2)(s.e.box.globalPos - s.e.p.root.me.box.globalPos));
		}
		return laserVolley(s, fan(n, a, s.deltaRadius), same(n, s.deltaAngle), .75f);
	}

	/// <summary>
	/// Radar: the beams come on at once with a sonar ping, unannounced, and turn deltaAngle degrees
	/// a second.
	/// </summary>
	public IEnumerator dirLaserRadar(Spawner s){
		int n = (int)s.bulletsPerShot;
		DungeonMaster.dm.sonarPing();
		return laserVolley(s, fan(n, s.initialAngle, s.deltaRadius), same(n, s.deltaAngle), 0);
	}

	/// <summary>
	/// Grid laser: beams kept on the grid's axes, after the long grid charge.
	/// </summary>
	public IEnumerator griddirLaser(Spawner s){
		float[] angles = fan((int)s.bulletsPerShot, s.initialAngle, s.deltaRadius);
		for(int k = 0; k < angles.Length; k++){
			angles[k] = Mathf.Round(angles[k] / 90f) * 90f;
		}
		return laserVolley(s, angles, same(angles.Length, s.deltaAngle), 2f);
	}

	/// <summary>
	/// Rainbow: the beam draws an arch, sweeping half a circle across the player's side over its
	/// time.
	/// </summary>
	public IEnumerator Rainbowlaser(Spawner s){
		return laserVolley(s, same(1, aimAt(s, 0) - 90), same(1, 180f / beamTime(s)), .75f);
	}

	/// <summary>
	/// Aimed fan of bulletsPerShot beams, deltaAngle apart.
	/// </summary>
	public IEnumerator Hlaser(Spawner s){
		int n = (int)s.bulletsPerShot;
		return laserVolley(s, fanAround(n, aimAt(s, 0), s.deltaAngle), same(n, 0), .75f);
	}

	/// <summary>
	/// Closing fan: bulletsPerShot beams deltaAngle apart round the player, each turning in toward
	/// the middle at deltaRadius degrees a second.
	/// </summary>
	public IEnumerator laserTouHou(Spawner s){
		float a = aimAt(s, 0);
		float[] angles = fanAround((int)s.bulletsPerShot, a, s.deltaAngle);
		float[] sweeps = new float[angles.Length];
		for(int k = 0; k < angles.Length; k++){
			sweeps[k] = -Mathf.Sign(angles[k] - a) * s.deltaRadius;
		}
		return laserVolley(s, angles, sweeps, .75f);
	}

	/// <summary>
	/// Aimed beam that widens by angularA every tenth of a second while it burns.
	/// </summary>
	public IEnumerator laserChangeWidth(Spawner s){
		return laserVolley(s, same(1, aimAt(s, 0)), same(1, s.deltaAngle), .75f,
			lasers => whileBurning(s, .1f, () => lasers[0].setWidth(lasers[0].width + s.angularA)));
	}

	/// <summary>
	/// Aimed beam that shifts after the player: it turns deltaAngle degrees a second toward the
	/// side the player is moving to, and moves with its owner.
	/// </summary>
	public IEnumerator laserWithShiftAndMovement(Spawner s){
		float a = aimAt(s, 0);
		float turn = 1;
		PlayerMovement p = DungeonMaster.dm.getPlayer();
		if(p != null){
			Vector2 to = Pixel.getDir(a);
			Vector2 v = p.e.getV();
			turn = Mathf.Sign(to.x * v.y - to.y * v.x);
		}
		return laserVolley(s, same(1, a), same(1, s.deltaAngle * turn), .75f);
	}

	/// <summary>
	/// Aimed beam; while it burns, the model bullet is fired at the player every shotLag.
	/// </summary>
	public IEnumerator laserWithShootBullets(Spawner s){
		return laserVolley(s, same(1, aimAt(s, 0)), same(1, s.deltaAngle), .75f,
			lasers => whileBurning(s, s.shotLag, () => {
				float a = aimAt(s, 0);
				DungeonMaster.dm.ePool.shootAnim(s.e, a, s.friendly);
				Bullet b = shot(s);
				b.globalPos = s.e.box.globalPos;
				b.angle = a;
				b.setLinear(Pixel.getDir(a) * b.getMaxSpd(), Vector2.zero);
				b.activate();
			}));
	}
}
