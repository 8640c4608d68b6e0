using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PixelPatterns : MonoBehaviour {

	public PixelMaker lonePix;

	static Vector2 blank = new Vector2(-1, 0);
	static Vector2 lead = new Vector2(-2, 0);



	delegate IEnumerator PatternSwitch(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1, float detail2);

	// Indexed by the hundreds digit of a pattern id, as WaveMaster.launchWave picks the family of a
	// wave: 108 goes to A_Waves, 814 to G_Waves.
	static PatternSwitch[] families = new PatternSwitch[]{null, A_Waves.placePattern, B_Waves.placePattern,
		D_Waves.placePattern, L_Waves.placePattern, Za_Waves.placePattern, H_Waves.placePattern,
		E_Waves.placePattern, G_Waves.placePattern, T_Waves.placePattern};



	//Pattern launching from an ID number; the routine runs on this component, so end() stops it
	public void placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1, float detail2){

		IEnumerator pattern;
		int family = type/100;

		// Ids under 100 are this class's own.
		if(family >= 1 && family < families.Length){
			pattern = families[family](type, pos, dir, count, opt1, opt2, detail1, detail2);
		}else{
			pattern = ownPattern(type, pos, dir, count, opt1, opt2);
		}

		// An id no switch knows gives null and places nothing.
		if(pattern != null){
			StartCoroutine(pattern);
		}
	}

	// The same shorter forms as the wave classes: what is left out is 0, and count is 1 when
	// only pos and dir are given.
	public void placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1){
		placePattern(type, pos, dir, count, opt1, opt2, detail1, 0);
	}
	public void placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1, float detail2){
		placePattern(type, pos, dir, count, opt1, 0, detail1, detail2);
	}
	public void placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1){
		placePattern(type, pos, dir, count, opt1, 0, detail1, 0);
	}
	public void placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2){
		placePattern(type, pos, dir, count, opt1, opt2, 0, 0);
	}
	public void placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1){
		placePattern(type, pos, dir, count, 0, 0, detail1, 0);
	}
	public void placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1, float detail2){
		placePattern(type, pos, dir, count, 0, 0, detail1, detail2);
	}
	public void placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1){
		placePattern(type, pos, dir, count, opt1, 0, 0, 0);
	}
	public void placePattern(int type, Vector2 pos, Vector2 dir, int count){
		placePattern(type, pos, dir, count, 0, 0, 0, 0);
	}
	public void placePattern(int type, Vector2 pos, Vector2 dir){
		placePattern(type, pos, dir, 1, 0, 0, 0, 0);
	}
	public void placePattern(int type){
		placePattern(type, Vector2.zero, Vector2.zero);
	}

	//Stops every running pattern
	public void end(){
		StopAllCoroutines();
	}



	//WaveMaster's own patterns
	IEnumerator ownPattern(int type, Vector2 pos, Vector2 dir, int count, int move, int weap){
		switch(type){
		case 0:
			return exampleLine(pos, dir, count, move, weap);
		case 1:
			return testBoss(pos, dir);
		case 2:
			return chariot(pos, dir);
		case 3:
			return radiance(pos, dir);
		case 4:
			return radianceBarrage();
		case 5:
			return blade(pos, dir);
		case 6:
			return galaxy(pos, dir);
		}
		return null;
	}

	// count shooters side by side across dir, 0.5 apart
	IEnumerator exampleLine(Vector2 pos, Vector2 dir, int count, int move, int weap){
		Vector2 side = Pixel.perpen(dir) * 0.5f;
		for(int i = 0; i < count; i++){
			Enemy e = lonePix.spawn(6, pos + side * (i - (count - 1) / 2f), dir, move, weap);
			e.activate();
		}
		yield break;
	}

	IEnumerator testBoss(Vector2 pos, Vector2 dir){
		Vector2 t = new Vector2(1, 0);
		Vector2 w = new Vector2(6, 25);
		Vector2 a = new Vector2(6, 8);
		Vector2[][] data = new Vector2[][]{
			new Vector2[]{t, w, t},
			new Vector2[]{a, lead, a},
			new Vector2[]{t, w, t}
		};
		// Comes 4 units in, holds for 40 seconds, then backs out the way it came.
		return boss(pos, dir, 5, new float[]{pos.x + dir.x * 4f, pos.y + dir.y * 4f, 2f, 40f, 1f}, data);
	}

	IEnumerator chariot(Vector2 pos, Vector2 dir){
		Vector2 t = new Vector2(1, 0);
		Vector2 o = new Vector2(6, 21);
		Vector2[][] data = new Vector2[][]{
			new Vector2[]{blank, blank, o, blank, blank},
			new Vector2[]{blank, t, t, t, blank},
			new Vector2[]{o, t, lead, t, o},
			new Vector2[]{blank, t, t, t, blank},
			new Vector2[]{blank, blank, o, blank, blank}
		};
		// Ten random stops of 1.5 seconds at speed 2.5, then it drives off screen.
		return boss(pos, dir, 113, new float[]{2.5f, 1.5f, 10f}, data);
	}

	IEnumerator radiance(Vector2 pos, Vector2 dir){
		Vector2 t = new Vector2(1, 0);
		Vector2 s = new Vector2(6, 22);
		Vector2[][] data = new Vector2[][]{
			new Vector2[]{blank, blank, blank, s, blank, blank, blank},
			new Vector2[]{blank, blank, blank, t, blank, blank, blank},
			new Vector2[]{blank, blank, t, t, t, blank, blank},
			new Vector2[]{s, t, t, lead, t, t, s},
			new Vector2[]{blank, blank, t, t, t, blank, blank},
			new Vector2[]{blank, blank, blank, t, blank, blank, blank},
			new Vector2[]{blank, blank, blank, s, blank, blank, blank}
		};
		// Stops 7 units in from its edge for the 40 second barrage, then leaves the way it came.
		return boss(pos, dir, 5, new float[]{pos.x + dir.x * 7f, pos.y + dir.y * 7f, 2f, 45f, 1f}, data);
	}

	// One shooter from a random edge toward the middle, placed again and again by theRadiance
	IEnumerator radianceBarrage(){
		if(DungeonMaster.dm.wm.bossCount <= 0){
			yield break;
		}
		Vector2 spawn = E_Waves.RandomSpawnPoint();
		Enemy e = lonePix.spawn(6, spawn, -spawn.normalized, 1, 20);
		e.setLinear(-spawn.normalized * 3f, Vector2.zero);
		e.activate();
		yield break;
	}

	IEnumerator blade(Vector2 pos, Vector2 dir){
		// Move 19 is the forking boss: it patrols, charges across and looks its prong pixels up at
		// (0,±6), (0,±7), (1,±7), (3,±6), (4,±6), (3,±5) and (4,±5), so the shape must hold them.
		Vector2 t = new Vector2(1, 0);
		Vector2 r = new Vector2(6, 2);
		Vector2 f = new Vector2(6, 6);
		Vector2 h = new Vector2(2, 0);
		Vector2[][] data = new Vector2[][]{
			new Vector2[]{blank, t, t, t, t},
			new Vector2[]{blank, t, blank, blank, t, r},
			new Vector2[]{blank, t, blank, blank, t, r},
			new Vector2[]{blank, t},
			new Vector2[]{blank, t},
			new Vector2[]{blank, t},
			new Vector2[]{blank, t},
			new Vector2[]{h, lead, t, t, f},
			new Vector2[]{blank, t},
			new Vector2[]{blank, t},
			new Vector2[]{blank, t},
			new Vector2[]{blank, t},
			new Vector2[]{blank, t, blank, blank, t, r},
			new Vector2[]{blank, t, blank, blank, t, r},
			new Vector2[]{blank, t, t, t, t}
		};
		return boss(pos, dir, 19, null, data);
	}

	IEnumerator galaxy(Vector2 pos, Vector2 dir){
		Vector2 t = new Vector2(1, 0);
		Vector2 c = new Vector2(6, 23);
		Vector2 b = new Vector2(6, 19);
		Vector2 n = new Vector2(6, 24);
		// Four arms turning the same way round the core.
		Vector2[][] data = new Vector2[][]{
			new Vector2[]{blank, n, b, t, blank, blank, blank},
			new Vector2[]{blank, blank, blank, t, blank, blank, n},
			new Vector2[]{blank, blank, blank, c, blank, blank, b},
			new Vector2[]{t, t, c, lead, c, t, t},
			new Vector2[]{b, blank, blank, c, blank, blank, blank},
			new Vector2[]{n, blank, blank, t, blank, blank, blank},
			new Vector2[]{blank, blank, blank, t, b, n, blank}
		};
		return boss(pos, dir, 0, null, data);
	}

	// A type-5 leader with the given movement, its ship built from data round it, then set going
	IEnumerator boss(Vector2 pos, Vector2 dir, int move, float[] mvs, Vector2[][] data){
		Enemy leader = lonePix.spawn(5, pos, dir, move);
		if(mvs != null){
			leader.setMVs(mvs);
		}
		spawnBoss(pos, dir, data, leader.p, 100f);
		leader.activate();
		yield break;
	}



	//Builds a ship from a grid of (pixel type, weapon) cells around leader, the (-2,w) cell
	public void spawnBoss(Vector2 pos, Vector2 dir, Vector2[][] cells, Pixel leader, float time){
		IEnumerator build = spawnBigBoss(pos, dir, cells, leader, time);
		while(build.MoveNext()){
		}
	}

	/// <summary>
	/// Each cell joins the leader's ship through a neighbour already built, so its ID is
	/// (col - leaderCol, leaderRow - row): a cell one row above the leader is at (0,1). A cell with
	/// no chain of filled neighbours to the leader is not built. Yields every 20 pixels.
	/// </summary>
	public IEnumerator spawnBigBoss(Vector2 pos, Vector2 dir, Vector2[][] cells, Pixel leader, float time){
		int lr = 0;
		int lc = 0;
		Pixel[][] built = new Pixel[cells.Length][];
		for(int i = 0; i < cells.Length; i++){
			built[i] = new Pixel[cells[i].Length];
			for(int j = 0; j < cells[i].Length; j++){
				if(cells[i][j].x == -2){
					lr = i;
					lc = j;
				}
			}
		}
		built[lr][lc] = leader;

		// Rows and columns of the cells still to grow from, in pairs
		List<int> open = new List<int>{lr, lc};
		int made = 0;
		for(int k = 0; k < open.Count; k += 2){
			int r = open[k];
			int c = open[k + 1];
			for(int side = 0; side < 4; side++){
				Vector2 step = Pixel.getDir(side);
				int nr = r - (int)step.y;
				int nc = c + (int)step.x;
				if(nr < 0 || nr >= cells.Length || nc < 0 || nc >= cells[nr].Length || built[nr][nc] != null || cells[nr][nc].x < 0){
					continue;
				}
				Vector2 off = new Vector2(nc - lc, lr - nr) * 0.25f;
				Enemy e = lonePix.spawn((int)cells[nr][nc].x, pos + off, dir, 0, (int)cells[nr][nc].y);
				built[r][c].attachToSide(side, e.p, false);
				e.activate();
				built[nr][nc] = e.p;
				open.Add(nr);
				open.Add(nc);
				made++;
				if(made % 20 == 0){
					yield return null;
				}
			}
		}

		StartCoroutine(bossTime(leader, time));
	}

	// After time seconds a boss still standing flies off screen, where it is pooled and counts
	// as having left.
	IEnumerator bossTime(Pixel leader, float time){
		Enemy e = leader.me;
		int wave = e.wave;
		yield return new WaitForSeconds(time);
		if(!leader.boss || e.wave != wave || leader.collectibleCyan()){
			yield break;
		}
		e.setBehavior(new EnemyBehavior(e.defaultBehavior));
		e.setLinear(((Vector2)e.box.globalPos).normalized * 4f, Vector2.zero);
		e.activate();
	}

	/// <summary>
	/// A mirrored copy of a boss grid; ragged rows are padded with blanks to the widest row first,
	/// so every row mirrors about the same column.
	/// </summary>
	public Vector2[][] flipBoss(Vector2[][] cells, bool upDown, bool leftRight){
		int width = 0;
		for(int i = 0; i < cells.Length; i++){
			width = Mathf.Max(width, cells[i].Length);
		}
		Vector2[][] flipped = new Vector2[cells.Length][];
		for(int i = 0; i < cells.Length; i++){
			Vector2[] row = cells[upDown ? cells.Length - 1 - i : i];
			flipped[i] = new Vector2[width];
			for(int j = 0; j < width; j++){
				int from = leftRight ? width - 1 - j : j;
				flipped[i][j] = from < row.Length ? row[from] : blank;
			}
		}
		return flipped;
	}



	//Movement 20: closes in on the player along a spiral, heading 60 degrees off the straight
	//line so the turns tighten as it nears. moveVars[0] is the speed, at least 2.
	public IEnumerator spiralNemesis(Enemy e){
		float spd = Mathf.Max(e.moveVars[0], 2f);
		while(e.move && e.isActive){
			if(DungeonMaster.dm.players.Count > 0){
				Vector2 to = DungeonMaster.dm.getPlayer().e.box.globalPos - e.box.globalPos;
				e.setLinear(Pixel.getDir(Pixel.getAngle(to) + 60f) * spd, Vector2.zero);
			}
			yield return null;
		}
		e.behaviorActive = false;
	}

}
