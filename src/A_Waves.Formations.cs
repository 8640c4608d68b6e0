/*
 * Builds enemy wave formations as static coroutines on A_Waves. Each one creates enemies through
 * lonePix.spawn and sets up each enemy before calling its activate: move values, linear motion,
 * fire rate, bullet speed or weapon spawner angles. None of them waits: every body ends in yield
 * break, so nothing spawns until a caller enumerates the returned IEnumerator (for example with
 * StartCoroutine), and then the whole formation appears in that first step. The square formations
 * start some enemies at random points on the edge of the box given by DungeonMaster.xBound and
 * yBound. The other formations place enemies at offsets from pos, laid out relative to dir. Apart
 * from those bounds, the only state the methods share is Unity's global Random sequence.
 */
using UnityEngine;
using System.Collections;

public partial class A_Waves : MonoBehaviour {


	/// <summary>
	/// Spawns five enemies, each from its own random edge point: one type 1 and four type 6. The
	/// four type 6 enemies fire along the four diagonals.
	/// </summary>
	static IEnumerator caltavel_sqSnap(Vector2 pos, Vector2 dir, int count, int weap)
	{
		// Picks an edge: 0 is x = xBound, 1 is x = -xBound, 2 is y = yBound and 3 is y = -yBound.
		// The int overload of Random.Range excludes its maximum, so 4 yields exactly these four
		// cases. The other coordinate is then drawn along that edge.
		int rando = Random.Range(0,4);
		float X = 0f, Y = 0f;
		
		if(rando == 0) {
			X = DungeonMaster.xBound;
			// If the bounds are ints, the +1 lets the draw reach the upper corner, because the int
			// overload excludes its maximum; with yBound 4 the draw covers -4 through 4. If they
			// are floats, the inclusive float overload runs and can reach yBound + 1.
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 1) {
			X = -DungeonMaster.xBound;
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 2) {
			Y = DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		else {
			Y = -DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		Vector2 randompos = new Vector2(X,Y);
		// The first two move values of this enemy are pos itself. The four enemies below get pos
		// shifted one unit right, left, up and down, so the five sets of move values form a plus
		// shape around pos.
		Enemy e = lonePix.spawn(1, randompos, -Vector2.right, 5);
		e.setMVs(new float[] {pos.x,pos.y,4f,3f,0});
		e.activate();
		// Each enemy redraws both the edge and the coordinate, so the five usually start from
		// unrelated edge points even though their move values cluster around pos.
		rando = Random.Range(0,4);
		
		if(rando == 0) {
			X = DungeonMaster.xBound;
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 1) {
			X = -DungeonMaster.xBound;
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 2) {
			Y = DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		else {
			Y = -DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		randompos = new Vector2(X,Y);
		e = lonePix.spawn(6, randompos, -Vector2.right, 10, 2);
		e.setMVs(new float[] {pos.x+1,pos.y,4f,3f,0});
		e.setFireRateAll(2f);
		e.setBulSpdAll(0.5f);
		// The four spawner angles are 90 degrees apart (45, -45, -135, -225, with -225 the same as
		// 135), so together they cover the four diagonals. These lines need the enemy to have four
		// non-null weapons.
		e.weapons[0].setSpawnerProps(30f,0f,45f,1,3,1,0.2f);
		e.weapons[1].setSpawnerProps(30f,0f,-45f,1,3,1,0.2f);
		e.weapons[2].setSpawnerProps(30f,0f,-135f,1,3,1,0.2f);
		e.weapons[3].setSpawnerProps(30f,0f,-225f,1,3,1,0.2f);
		e.activate();
		
		
		rando = Random.Range(0,4);
		
		if(rando == 0) {
			X = DungeonMaster.xBound;
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 1) {
			X = -DungeonMaster.xBound;
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 2) {
			Y = DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		else {
			Y = -DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		randompos = new Vector2(X,Y);
		e = lonePix.spawn(6, randompos, -Vector2.right, 10, 2);
		e.setMVs(new float[] {pos.x-1,pos.y,4f,3f,0});
		e.setFireRateAll(2f);
		e.setBulSpdAll(0.5f);
		e.weapons[0].setSpawnerProps(30f,0f,45f,1,3,1,0.2f);
		e.weapons[1].setSpawnerProps(30f,0f,-45f,1,3,1,0.2f);
		e.weapons[2].setSpawnerProps(30f,0f,-135f,1,3,1,0.2f);
		e.weapons[3].setSpawnerProps(30f,0f,-225f,1,3,1,0.2f);
		e.activate();
		
		
		rando = Random.Range(0,4);
		
		if(rando == 0) {
			X = DungeonMaster.xBound;
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 1) {
			X = -DungeonMaster.xBound;
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 2) {
			Y = DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		else {
			Y = -DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		randompos = new Vector2(X,Y);
		// The facing passed to spawn switches to Vector2.right for the two enemies whose move
		// values sit above and below pos.
		e = lonePix.spawn(6, randompos, Vector2.right, 10, 2);
		e.setMVs(new float[] {pos.x,pos.y+1,4f,3f,0});
		e.setFireRateAll(2f);
		e.setBulSpdAll(0.5f);
		e.weapons[0].setSpawnerProps(30f,0f,45f,1,3,1,0.2f);
		e.weapons[1].setSpawnerProps(30f,0f,-45f,1,3,1,0.2f);
		e.weapons[2].setSpawnerProps(30f,0f,-135f,1,3,1,0.2f);
		e.weapons[3].setSpawnerProps(30f,0f,-225f,1,3,1,0.2f);
		e.activate();
		
		
		rando = Random.Range(0,4);
		
		if(rando == 0) {
			X = DungeonMaster.xBound;
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 1) {
			X = -DungeonMaster.xBound;
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 2) {
			Y = DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		else {
			Y = -DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		randompos = new Vector2(X,Y);
		e = lonePix.spawn(6, randompos, Vector2.right, 10, 2);
		e.setMVs(new float[] {pos.x,pos.y-1,4f,3f,0});
		e.setFireRateAll(2f);
		e.setBulSpdAll(0.5f);
		e.weapons[0].setSpawnerProps(30f,0f,45f,1,3,1,0.2f);
		e.weapons[1].setSpawnerProps(30f,0f,-45f,1,3,1,0.2f);
		e.weapons[2].setSpawnerProps(30f,0f,-135f,1,3,1,0.2f);
		e.weapons[3].setSpawnerProps(30f,0f,-225f,1,3,1,0.2f);
		e.activate();
		yield break;
		
		
		
	}
	
	/// <summary>
	/// Same formation as caltavel_sqGrayPro, except the centre enemy's bullets get a 1.75 lifetime,
	/// which limits how far they travel.
	/// </summary>
	static IEnumerator caltavel_EsqGrayPro(Vector2 pos, Vector2 dir, int count, int weap, float Frate)
	{
		// Only the centre enemy gets a random edge start, drawn as in caltavel_sqSnap; the four
		// outer enemies below start from fixed points.
		int rando = Random.Range(0,4);
		float X = 0f, Y = 0f;
		
		if(rando == 0) {
			X = DungeonMaster.xBound;
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 1) {
			X = -DungeonMaster.xBound;
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 2) {
			Y = DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		else {
			Y = -DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		Vector2 randompos = new Vector2(X,Y);
		Enemy e = lonePix.spawn(6, randompos, -Vector2.right, 10, 2);
		
		//------------
		e.setMVs(new float[] {pos.x,pos.y,4f,3f,0});
		// The fire rate comes from the caller here, while caltavel_sqSnap uses a fixed 2.
		e.setFireRateAll(Frate);
		e.setBulSpdAll(1f);
		
		// The loop skips null weapon slots, but the four setSpawnerProps calls after it still need
		// all four weapons present. The lifetime is written into each modelBullet before the
		// weapons are configured and the enemy is activated.
		for (int i = 0; i < 4; i++){
			if (e.weapons[i] != null){
				e.weapons[i].modelBullet.lifeTime = 1.75f;
			}
		}
		// These use the same four diagonal angles as caltavel_sqSnap, but with first argument 15
		// instead of 30, fifth argument 6 instead of 3, and bullet speed 1 instead of 0.5.
		e.weapons[0].setSpawnerProps(15f,0f,45f,1,6,1,0.2f);
		e.weapons[1].setSpawnerProps(15f,0f,-45f,1,6,1,0.2f);
		e.weapons[2].setSpawnerProps(15f,0f,-135f,1,6,1,0.2f);
		e.weapons[3].setSpawnerProps(15f,0f,-225f,1,6,1,0.2f);
		e.activate();
		//------------
		
		

		e = lonePix.spawn(0, new Vector2(9f,4f), -Vector2.right, 5, weap);
		// The four type 0 enemies start from the fixed points (9,4), (9,-4), (-9,4) and (-9,-4),
		// whatever the bounds are, and use the caller's weap. Their move values form the same plus
		// shape around pos as in caltavel_sqSnap.
		e.setMVs(new float[] {pos.x+1,pos.y,4f,3f,0});
		e.activate();
		
		e = lonePix.spawn(0, new Vector2(9f,-4f), -Vector2.right, 5, weap);
		e.setMVs(new float[] {pos.x-1,pos.y,4f,3f,0});
		e.activate();
		
		e = lonePix.spawn(0, new Vector2(-9f,4f), Vector2.right, 5, weap);
		e.setMVs(new float[] {pos.x,pos.y+1,4f,3f,0});
		e.activate();
		
		e = lonePix.spawn(0, new Vector2(-9f,-4f), Vector2.right, 5, weap);
		e.setMVs(new float[] {pos.x,pos.y-1,4f,3f,0});
		e.activate();
		yield break;
		
		
		
	}
	
	/// <summary>
	/// Spawns the same five-enemy formation as caltavel_EsqGrayPro, but leaves bullet lifetimes as
	/// the weapons already hold them.
	/// </summary>
	static IEnumerator caltavel_sqGrayPro(Vector2 pos, Vector2 dir, int count, int weap, float Frate)
	{
		int rando = Random.Range(0,4);
		float X = 0f, Y = 0f;
		
		if(rando == 0) {
			X = DungeonMaster.xBound;
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 1) {
			X = -DungeonMaster.xBound;
			Y = Random.Range(-DungeonMaster.yBound,DungeonMaster.yBound+1);}
		
		else if(rando == 2) {
			Y = DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		else {
			Y = -DungeonMaster.yBound;
			X = Random.Range(-DungeonMaster.xBound,DungeonMaster.xBound+1);}
		
		Vector2 randompos = new Vector2(X,Y);
		Enemy e = lonePix.spawn(6, randompos, -Vector2.right, 10, 2);
		
		//------------
		e.setMVs(new float[] {pos.x,pos.y,4f,3f,0});
		e.setFireRateAll(Frate);
		e.setBulSpdAll(1f);
		e.weapons[0].setSpawnerProps(15f,0f,45f,1,6,1,0.2f);
		e.weapons[1].setSpawnerProps(15f,0f,-45f,1,6,1,0.2f);
		e.weapons[2].setSpawnerProps(15f,0f,-135f,1,6,1,0.2f);
		e.weapons[3].setSpawnerProps(15f,0f,-225f,1,6,1,0.2f);
		e.activate();
		//------------
		
		

		e = lonePix.spawn(0, new Vector2(9f,4f), -Vector2.right, 5, weap);
		e.setMVs(new float[] {pos.x+1,pos.y,4f,3f,0});
		e.activate();
		
		e = lonePix.spawn(0, new Vector2(9f,-4f), -Vector2.right, 5, weap);
		e.setMVs(new float[] {pos.x-1,pos.y,4f,3f,0});
		e.activate();
		
		e = lonePix.spawn(0, new Vector2(-9f,4f), Vector2.right, 5, weap);
		e.setMVs(new float[] {pos.x,pos.y+1,4f,3f,0});
		e.activate();
		
		e = lonePix.spawn(0, new Vector2(-9f,-4f), Vector2.right, 5, weap);
		e.setMVs(new float[] {pos.x,pos.y-1,4f,3f,0});
		e.activate();
		yield break;
		
		
		
	}
	
	/// <summary>
	/// Spawns count enemies of randomly chosen types in a line across dir. Each gets random
	/// whole-number move values and the same rightward linear velocity.
	/// </summary>
	static IEnumerator caltavel_grayorbit(Vector2 pos, Vector2 dir, int count, int move)
	{
		// perp is dir rotated 90 degrees counter-clockwise; for dir (-1,0) it is (0,-1). Enemy i
		// goes to pos + perp * (i - (count-1)/2), which centres the line on pos: count 3 gives
		// offsets -1, 0, 1, and count 4 gives -1.5, -0.5, 0.5, 1.5.
		Vector2 perp = new Vector2(-dir.y, dir.x);
		// g is drawn once per call, so it governs the whole line. When g is 0 (one draw in five),
		// tRand comes from 0 to 3 and type 7 never appears; otherwise each enemy draws from all
		// five types with equal chance.
		int  g = Random.Range(0,5);
		for(int i = 0; i < count; i++) {
			int tRand;
			if(g == 0){
				tRand = Random.Range(0, 4);
			}
			else {
				tRand = Random.Range(0, 5);
			}
			int type;
			
			// Maps tRand 0, 1, 2, 3 to types 2, 1, 0, 6, and 4 to type 7.
			if(tRand == 0) {type = 2;}
			else if(tRand == 1) {type = 1;}
			else if(tRand == 2) {type = 0;}
			else if(tRand == 3) {type = 6;}
			else {type = 7;}
			
			Enemy e = lonePix.spawn(type, pos + perp * (i - (count-1) * 0.5f), dir, move);
			// The int overload excludes the maximum, so t falls in -6..5 and r in -4..3. These
			// random whole numbers, not pos, become the first two move values.
			int t = Random.Range(-6,6);
			int r = Random.Range(-4,4);
			e.setMVs(new float[] {t,r,2f,3f,0});
			// The linear velocity is Vector2.right * 6 whatever dir is.
			e.setLinear(Vector2.right * 6f, Vector2.zero);
			e.activate();
		}
		yield break;
	}
	
	/// <summary>
	/// Spawns a line of count enemies across dir, plus five more arranged around pos. All of them
	/// move with the same velocity, dir * speed.
	/// </summary>
	static IEnumerator caltavel_stingray(Vector2 pos, Vector2 dir, int count, int move, int weap, float speed)
	{
		Vector2 perp = new Vector2(-dir.y, dir.x);
		// The five extra enemies are placed relative to pos, not to the i-th line position, so
		// each pass of this loop adds another five at the same points.
		for(int i = 0; i < count; i++) {
			Enemy e = lonePix.spawn(6, pos + perp * (i - (count-1) * 0.5f), dir, move, weap);
			e.setLinear(dir * speed, Vector2.zero);
			e.activate();
			
			
			// angle is used as degrees, since it is converted with Deg2Rad. If getAngle gives 180
			// for a leftward dir, then +135 gives the point (0.71, -0.71), +225 gives (0.71, 0.71)
			// and +180 gives (1, 0). The extra enemies then form the arms of a V opening backwards
			// from pos, with the angle+180 enemy between the arms.
			float angle = Pixel.getAngle(dir);
			int fSide = Pixel.getSide(dir);
			
			//--------------------------------------------------------------
			Vector2 newpos = (Vector3)pos + new Vector3(
										   Mathf.Cos((angle + 135) * Mathf.Deg2Rad),
										   Mathf.Sin((angle + 135) * Mathf.Deg2Rad)
										  );
			// The Vector3 sum is converted back to Vector2 on assignment, which drops its z of
			// zero.
			e = lonePix.spawn(6, newpos, dir, move, weap);
			e.setLinear(dir * speed, Vector2.zero);
			e.setFireRateAll(1f);
			e.setBulSpdAll(3f);
			e.activate();
			
			// Same direction as the enemy above, but the unit vector is doubled, so this enemy
			// sits two units out on the same arm.
			newpos = (Vector3)pos + new Vector3(
										   Mathf.Cos((angle + 135) * Mathf.Deg2Rad),
										   Mathf.Sin((angle + 135) * Mathf.Deg2Rad)
										  ) * 2;
			e = lonePix.spawn(6, newpos, dir, move, weap);
			e.setLinear(dir * speed, Vector2.zero);
			e.setFireRateAll(1f);
			e.setBulSpdAll(3f);
			e.activate();
			//--------------------------------------------------------------
			newpos = (Vector3)pos + new Vector3(
										   Mathf.Cos((angle + 225) * Mathf.Deg2Rad),
										   Mathf.Sin((angle + 225) * Mathf.Deg2Rad)
										  );
			e = lonePix.spawn(6, newpos, dir, move, weap);
			e.setLinear(dir * speed, Vector2.zero);
			e.setFireRateAll(1f);
			e.setBulSpdAll(3f);
			e.activate();
			
			newpos = (Vector3)pos + new Vector3(
										   Mathf.Cos((angle + 225) * Mathf.Deg2Rad),
										   Mathf.Sin((angle + 225) * Mathf.Deg2Rad)
										  ) * 2;
			e = lonePix.spawn(6, newpos, dir, move, weap);
			e.setLinear(dir * speed, Vector2.zero);
			e.setFireRateAll(1f);
			e.setBulSpdAll(3f);
			e.activate();
			
			//--------------------------------------------------------------
			
			newpos = (Vector3)pos + new Vector3(
										   Mathf.Cos((angle + 180) * Mathf.Deg2Rad),
										   Mathf.Sin((angle + 180) * Mathf.Deg2Rad)
										  );
			// The rear enemy uses weapon id 105 instead of weap. Its two weapons get first
			// arguments 5 and -5 and the backward heading angle+180, plus bullet speed 2; its fire
			// rate is not set here.
			e = lonePix.spawn(6, newpos, dir, move, 105);
			e.setLinear(dir * speed, Vector2.zero);
			e.weapons[0].setSpawnerProps(5f,0,angle+180,0.2f,1,20f,0.2f);
			e.weapons[1].setSpawnerProps(-5f,0,angle+180,0.2f,1,20f,0.2f);
			e.setBulSpdAll(2.0f);
			e.activate();
			
			
		}
		yield break;
	}
	
	/// <summary>
	/// Spawns a ring of twelve enemies whose move values lie on a radius-4 circle about the origin.
	/// Seven start at pos and five at -pos.
	/// </summary>
	static IEnumerator caltavel_jail(Vector2 pos, Vector2 dir, int count, int move, int weap)
	{
		// Each outer pass repeats all twelve spawns with identical values, so count multiplies the
		// enemies at the same points.
		for(int i = 0; i < count; i++) {
		
			// a is a float declared together with the float counter j. Each pass converts a to
			// radians for Cos and Sin, then back to degrees before adding 30, so the seven passes
			// use 0, 30, ..., 180 degrees. That is the upper half of the circle, centred on the
			// origin because pos is not added to these move values.
			for(float a = 0f, j = 0; j < 7; j++) {
				a *= Mathf.Deg2Rad;
				Enemy e = lonePix.spawn(6, pos, dir, 8, weap);
				e.setMVs(new float[] {Mathf.Cos(a) * 4,
									  Mathf.Sin(a) * 4,
									  4, 10, 1});
				e.setBulSpdAll(0.5f);
				e.setFireRateAll(1.8f);
				e.activate();
				// Restoring degrees is needed because the += 30 below is in degrees; without it,
				// 30 would be added to a radian value.
				a *= Mathf.Rad2Deg;
				a += 30f;
			}
			
			// Continues from 210 in 30-degree steps for five passes (210 to 330), the lower half
			// missing from the first loop. Together the twelve values are evenly spaced around the
			// full circle. These enemies spawn at -pos, the point mirrored through the origin.
			float a2 = 210f;
			for(int j = 0; j < 5; j++) {
				a2 *= Mathf.Deg2Rad;
				Enemy e = lonePix.spawn(6, -pos, dir, 8, weap);
				e.setMVs(new float[] {Mathf.Cos(a2) * 4,
									  Mathf.Sin(a2) * 4,
									  4, 10, 1});
				e.setBulSpdAll(0.5f);
				e.setFireRateAll(1.8f);
				e.activate();
				a2 *= Mathf.Rad2Deg;
				a2 += 30f;
			}
			
		}
		yield break;
	}
	
	/// <summary>
	/// Spawns a 21-enemy cluster around pos. Every enemy moves with the shared velocity dir * 2,
	/// and its first two move values equal its own offset from pos.
	/// </summary>
	static IEnumerator caltavel_Boss(Vector2 pos, Vector2 dir, int count, int move, int weap)
	{
		// The type 5 core uses weapon 0 and move values (0, 0).
		Enemy e = lonePix.spawn(5, pos, dir, 6, 0);
		e.setMVs(new float[] {0, 0, 4f, 15, 1});
		e.setLinear(dir * 2f, Vector2.zero);
		e.activate();
		
		
		Vector2 newpos = new Vector2(pos.x, pos.y+0.5f);
		// The four nearest enemies sit 0.5 from pos on the axes. The vertical pair carries weapon
		// 5 and the horizontal pair weapon 201; none of the four changes bullet speed or fire
		// rate.
		e = lonePix.spawn(6, newpos, dir, 6, 5);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {0, 0.5f, 4f, 15, 1});
		e.activate();
		
		newpos = new Vector2(pos.x, pos.y-0.5f);
		e = lonePix.spawn(6, newpos, dir, 6, 5);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {0, -0.5f, 4f, 15, 1});
		e.activate();
		
		
		newpos = new Vector2(pos.x+0.5f, pos.y);
		e = lonePix.spawn(6, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {0.5f, 0, 4f, 15, 1});
		e.activate();
		newpos = new Vector2(pos.x-0.5f, pos.y);
		e = lonePix.spawn(6, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {-0.5f, 0, 4f, 15, 1});
		e.activate();
		//===============================================
		newpos = new Vector2(pos.x-0.5f, pos.y-0.5f);
		// From here on every enemy uses weapon 201 with bullet speed 2.6 and fire rate 1.4. This
		// group fills the corners of the 0.5 square.
		e = lonePix.spawn(6, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {-0.5f, -0.5f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		newpos = new Vector2(pos.x+0.5f, pos.y+0.5f);
		e = lonePix.spawn(6, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {0.5f, 0.5f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		newpos = new Vector2(pos.x+0.5f, pos.y-0.5f);
		e = lonePix.spawn(6, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {0.5f, -0.5f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		newpos = new Vector2(pos.x-0.5f, pos.y+0.5f);
		e = lonePix.spawn(6, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {-0.5f, 0.5f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		//-------------------------------------------------
		newpos = new Vector2(pos.x, pos.y+1.5f);
		// These four sit 1.5 from pos on the axes, at 0, 90, 180 and 270 degrees.
		e = lonePix.spawn(6, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {0, 1.5f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		newpos = new Vector2(pos.x, pos.y-1.5f);
		e = lonePix.spawn(6, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {0, -1.5f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		newpos = new Vector2(pos.x+1.5f, pos.y);
		e = lonePix.spawn(6, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {1.5f, 0, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		newpos = new Vector2(pos.x-1.5f, pos.y);
		e = lonePix.spawn(6, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {-1.5f, 0, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		//=========================================
		
		newpos = new Vector2(pos.x+1.29f, pos.y+0.75f);
		// (1.29, 0.75) has length about 1.49 and angle about 30 degrees, and (0.75, 1.29) sits at
		// about 60 degrees. So these eight type 7 enemies and the four axis enemies above form one
		// ring of radius about 1.5 with 30-degree spacing, twelve points in all.
		e = lonePix.spawn(7, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {1.29f, 0.75f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		newpos = new Vector2(pos.x-1.29f, pos.y+0.75f);
		e = lonePix.spawn(7, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {-1.29f, 0.75f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		//-------------------------------------------------
		
		newpos = new Vector2(pos.x+1.29f, pos.y-0.75f);
		e = lonePix.spawn(7, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {1.29f, -0.75f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		newpos = new Vector2(pos.x-1.29f, pos.y-0.75f);
		e = lonePix.spawn(7, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {-1.29f, -0.75f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		
		//====================================
		
		newpos = new Vector2(pos.x+0.75f, pos.y+1.29f);
		e = lonePix.spawn(7, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {0.75f, 1.29f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		newpos = new Vector2(pos.x-0.75f, pos.y+1.29f);
		e = lonePix.spawn(7, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {-0.75f, 1.29f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		//-------------------------------------------------
		
		newpos = new Vector2(pos.x+0.75f, pos.y-1.29f);
		e = lonePix.spawn(7, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {0.75f, -1.29f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();
		
		newpos = new Vector2(pos.x-0.75f, pos.y-1.29f);
		e = lonePix.spawn(7, newpos, dir, 6, 201);
		e.setLinear(dir * 2f, Vector2.zero);
		e.setMVs(new float[] {-0.75f, -1.29f, 4f, 15, 1});
		e.setBulSpdAll(2.6f);
		e.setFireRateAll(1.4f);
		e.activate();

		yield break;
	}
	
	
}
