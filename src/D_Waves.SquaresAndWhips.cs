/*
 * Static coroutines for D_Waves that place groups of enemies through lonePix.spawn and configure
 * each Enemy before calling activate; Dstopnbloop also changes its enemy's weapons after
 * activation. Methods ending in yield break do all their spawning the first time the enumerator is
 * advanced. The others pause with WaitForSeconds between spawns or poll an enemy's velocity. The
 * whip patterns and DburstOrbit pick spawn points on the edge of the rectangle with x from -9 to 9
 * and y from -6 to 6. Each orbit pattern spawns a parent first and hands it to every satellite
 * through targetEnemy.
 */
using UnityEngine;
using System.Collections;

public partial class D_Waves : MonoBehaviour {

  /// <summary>
  /// Each pass spawns a centre enemy (first spawn argument 3, weapon argument 0) and four enemies
  /// with first argument 6 armed with weap. These sit 0.5 units left, up, right and down along
  /// world axes, not rotated by dir. All five get setLinear(dir, dir) and bullet speed 3. The loop
  /// never yields, so count passes stack identical formations on the same points in one frame;
  /// count 2 gives ten enemies.
  /// </summary>
  private static IEnumerator Ixmelix_MagentaSquare(Vector2 pos, Vector2 dir, int count, int move, int weap) {
  Vector2 perp = new Vector2(-dir.y, dir.x);
  for (int i = 0; i < count; i++) {
   Enemy v = lonePix.spawn(3, pos, dir, move, 0);
   v.setLinear(dir, dir);
   v.setBulSpdAll(3f);
   v.activate();
   Vector3 truepos = new Vector3(pos.x - 0.5f, pos.y);
   Enemy e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate();
   truepos = new Vector3(pos.x, pos.y + 0.5f);
   e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate();
   truepos = new Vector3(pos.x + 0.5f, pos.y);
   e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate();
   truepos = new Vector3(pos.x, pos.y - 0.5f);
   e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate(); }
  yield break;
  }

  /// <summary>
  /// Same plus-shaped formation as Ixmelix_MagentaSquare, except that the centre's first spawn
  /// argument is 2 instead of 3.
  /// </summary>
  private static IEnumerator Ixmelix_YellowSquare(Vector2 pos, Vector2 dir, int count, int move, int weap) {
  Vector2 perp = new Vector2(-dir.y, dir.x);
  for (int i = 0; i < count; i++) {
   Enemy v = lonePix.spawn(2, pos, dir, move, 0);
   v.setLinear(dir, dir);
   v.setBulSpdAll(3f);
   v.activate();
   Vector3 truepos = new Vector3(pos.x - 0.5f, pos.y);
   Enemy e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate();
   truepos = new Vector3(pos.x, pos.y + 0.5f);
   e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate();
   truepos = new Vector3(pos.x + 0.5f, pos.y);
   e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate();
   truepos = new Vector3(pos.x, pos.y - 0.5f);
   e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate(); }
  yield break;
  }

  /// <summary>
  /// Same formation, with the centre's first spawn argument taken from pix after the int cast
  /// truncates it toward zero (2.9 becomes 2).
  /// </summary>
  private static IEnumerator Ixmelix_GreySquare(Vector2 pos, Vector2 dir, int count, int move, int weap, float pix) {
  Vector2 perp = new Vector2(-dir.y, dir.x);
  int pi = (int)pix;
  if (pix == 0) pix = 1;
  for (int i = 0; i < count; i++) {
   Enemy v = lonePix.spawn(pi, pos, dir, move, 0);
   v.setLinear(dir, dir);
   v.setBulSpdAll(3f);
   v.activate();
   Vector3 truepos = new Vector3(pos.x - 0.5f, pos.y);
   Enemy e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate();
   truepos = new Vector3(pos.x, pos.y + 0.5f);
   e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate();
   truepos = new Vector3(pos.x + 0.5f, pos.y);
   e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate();
   truepos = new Vector3(pos.x, pos.y - 0.5f);
   e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate(); }
  yield break;
  }

  private static IEnumerator Ixmelix_RandomSquare(Vector2 pos, Vector2 dir, int count, int move, int weap) {
  Vector2 perp = new Vector2(-dir.y, dir.x);
  for (int i = 0; i < count; i++) {
   // Unity's integer Random.Range excludes its upper bound, so chance is 0 to 4. It is redrawn on
   // every pass, so each stacked centre gets its own value.
   int chance = Random.Range(0, 5);
   Enemy v = lonePix.spawn(chance, pos, dir, move, 0);
   v.setLinear(dir, dir);
   v.setBulSpdAll(3f);
   v.activate();
   Vector3 truepos = new Vector3(pos.x - 0.5f, pos.y);
   Enemy e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate();
   truepos = new Vector3(pos.x, pos.y + 0.5f);
   e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate();
   truepos = new Vector3(pos.x + 0.5f, pos.y);
   e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate();
   truepos = new Vector3(pos.x, pos.y - 0.5f);
   e = lonePix.spawn(6, truepos, dir, move, weap);
   e.setLinear(dir, dir);
   e.setBulSpdAll(3f);
   e.activate(); }
  yield break;
  }


  /// <summary>
  /// Spawns count armed enemies with first argument 6 at the same point, one second apart. Each
  /// moves with setLinear(dir, dir * 3) and has fire rate 1 and bullet speed 4.
  /// </summary>
  private static IEnumerator Ixmelix_Shome(Vector2 pos, Vector2 dir, int count, int move, int weapon) {
  for (int i = 0; i < count; i++) {
   Enemy v = lonePix.spawn(6, pos, dir, move, weapon);
   v.setLinear(dir, dir * 3f);
   v.setFireRateAll(1f);
   v.setBulSpdAll(4f);
   // Only weapon slots 0 to 3 are checked, and null slots are skipped. Each weapon present gets a
   // model bullet lifeTime of 2.5 s before activate.
   for (int j = 0; j < 4; j++) 
   if (v.weapons[j] != null) v.weapons[j].modelBullet.lifeTime = 2.5f;

   v.activate();
   yield return new WaitForSeconds(1f); }
  }

  /// <summary>
  /// i runs from 1 to count, so the index passed as the third MV value starts at 1, and a count of
  /// 0 or less spawns nothing. One enemy appears every 0.5 s.
  /// </summary>
  private static IEnumerator Ixmelix_whip(Vector2 pos, Vector2 dir, int count, int weap, int orbitdir, float X, float Y) {
   int move = 6;
   for (int i = 1; i < count + 1; i++) {
   // ads picks an edge: 0 right (x = 9), 1 left, 2 top (y = 6), 3 bottom. Integer Random.Range
   // excludes the upper bound, so Range(-6, 7) gives -6 to 6 and Range(-9, 10) gives -9 to 9.
   // Corners can come from two edges.
   int ads = Random.Range(0, 4);
   int x, y;
   if (ads == 0) {
    x = 9; y = Random.Range(-6, 7); }
   else if (ads == 1) {
    x = -9; y = Random.Range(-6, 7); } 
   else if (ads == 2) {
    y = 6; x = Random.Range(-9, 10); }
   else {
    y = -6; x = Random.Range(-9, 10); }
   Vector2 randompos = new Vector2(x, y);
   Enemy v;
   // Facing alternates by parity: odd i spawn with -dir and even i with dir, so the first enemy
   // faces against dir.
   if (i % 2 == 0) v = lonePix.spawn(6, randompos, dir, move, weap);
   else v = lonePix.spawn(6, randompos, -dir, move, weap);
   // The five MV values are X, Y, the index i, 5 and orbitdir; the two whip variants below change
   // the third and fourth values and the timings.
   v.setMVs(new float[]{X, Y, i, 5f, orbitdir});
   v.setLinear(-Vector2.up * 3.5f, dir * 0.5f);
   v.setBulSpdAll(2.5f);
   v.activate();
   yield return new WaitForSeconds(0.5f); } 
  }

  /// <summary>
  /// Differs from Ixmelix_whip in passing i * 0.5 and 6 as the third and fourth MV values. It also
  /// uses a linear pair of (0, -3) and zero, bullet speed 2, fire rate 1.5 and a 1 s gap between
  /// spawns.
  /// </summary>
  private static IEnumerator Ixmelix_whipHalfR(Vector2 pos, Vector2 dir, int count, int weap, int orbitdir, float X, float Y) {
   int move = 6;
   for (int i = 1; i < count + 1; i++) {
   int ads = Random.Range(0, 4);
   int x, y;
   if (ads == 0) {
    x = 9; y = Random.Range(-6, 7); }
   else if (ads == 1) {
    x = -9; y = Random.Range(-6, 7); } 
   else if (ads == 2) {
    y = 6; x = Random.Range(-9, 10); }
   else {
    y = -6; x = Random.Range(-9, 10); }
   Vector2 randompos = new Vector2(x, y);
   Enemy v;
   if (i % 2 == 0) v = lonePix.spawn(6, randompos, dir, move, weap);
   else v = lonePix.spawn(6, randompos, -dir, move, weap);
   v.setMVs(new float[]{X, Y, i * 0.5f, 6f, orbitdir});
   v.setLinear(-Vector2.up * 3f, Vector2.zero);
   v.setBulSpdAll(2f);
   v.setFireRateAll(1.5f);
   v.activate();
   yield return new WaitForSeconds(1f); } 
  }

  /// <summary>
  /// Matches Ixmelix_whipHalfR except for 7 as the fourth MV value and a 0.5 s gap. Because the
  /// wait also follows the last spawn, the coroutine runs for count * 0.5 s.
  /// </summary>
  private static IEnumerator Ixmelix_whipHard(Vector2 pos, Vector2 dir, int count, int weap, int orbitdir, float X, float Y) {
   int move = 6;
  for (int i = 1; i < count + 1; i++) {
   int ads = Random.Range(0, 4);
   int x, y;
   if (ads == 0) {
    x = 9; y = Random.Range(-6, 7); }
   else if (ads == 1) {
    x = -9; y = Random.Range(-6, 7); } 
   else if (ads == 2) {
    y = 6; x = Random.Range(-9, 10); }
   else {
    y = -6; x = Random.Range(-9, 10); }
   Vector2 randompos = new Vector2(x, y);
   Enemy v;
   if (i % 2 == 0) v = lonePix.spawn(6, randompos, dir, move, weap);
   else v = lonePix.spawn(6, randompos, -dir, move, weap);
   v.setMVs(new float[]{X, Y, i * 0.5f, 7f, orbitdir});
   v.setLinear(-Vector2.up * 3f, Vector2.zero);
   v.setBulSpdAll(2f);
   v.setFireRateAll(1.5f);
   v.activate();
   yield return new WaitForSeconds(0.5f); } 
  }

  /// <summary>
  /// Builds one figure in a loop that runs exactly once: an enemy with first argument 7 sits 0.2
  /// units below pos, five with first argument 0 form an outer ring, and five armed enemies with
  /// first argument 6 form an inner ring. Every ring offset is scaled by radius. All eleven share
  /// MVs {2, 1, opt1}.
  /// </summary>
  private static IEnumerator Ixmelix_BeeStar(Vector2 pos, Vector2 dir, int weap, int opt1, int opt2, float radius) {
   for (int i = 0; i < 1; i++) {
   int A = 2;
   int F = 1;
   int V = opt1;
   float z = 1.7f;
   float bulletspeed = 3f;
   Enemy v = lonePix.spawn(7, pos - Vector2.up * 0.2f, dir, 3);
   v.setMVs(new float[]{A, F, V});
   v.activate();
   // Outer offsets before scaling are (-1, 0.25), (0, 1), (1, 0.25), (-0.625, -0.9) and (0.625,
   // -0.9); with radius 2 the top one lands 2 units above pos.
   Vector3 truepos = (Vector3)pos + new Vector3(-1f, 0.25f, 0f) * radius;
   v = lonePix.spawn(0, truepos, dir, 3);
   v.setMVs(new float[]{A, F, V});
   v.activate();
   truepos = (Vector3)pos + new Vector3(0f, 1f, 0f) * radius;
   v = lonePix.spawn(0, truepos, dir, 3);
   v.setMVs(new float[]{A, F, V});
   v.activate();
   truepos = (Vector3)pos + new Vector3(1f, 0.25f, 0f) * radius;
   v = lonePix.spawn(0, truepos, dir, 3);
   v.setMVs(new float[]{A, F, V});
   v.activate();
   truepos = (Vector3)pos + new Vector3(-0.625f, -0.9f, 0f) * radius;
   v = lonePix.spawn(0, truepos, dir, 3);
   v.setMVs(new float[]{A, F, V});
   v.activate();
   truepos = (Vector3)pos + new Vector3(0.625f, -0.9f, 0f) * radius;
   v = lonePix.spawn(0, truepos, dir, 3);
   v.setMVs(new float[]{A, F, V});
   v.activate();

   // The inner offsets (±0.25, 0.25), (±0.375, -0.15) and (0, -0.5) are about half the outer ones.
   // Only these five receive weap, fire rate z and the bullet speed.
   truepos = (Vector3)pos + new Vector3(-0.25f, 0.25f, 0f) * radius;
   Enemy e = lonePix.spawn(6, truepos, dir, 3, weap);
   e.setMVs(new float[]{A, F, V});
   e.setFireRateAll(z);
   e.setBulSpdAll(bulletspeed);
   e.activate();
   truepos = (Vector3)pos + new Vector3(0.25f, 0.25f, 0f) * radius;
   e = lonePix.spawn(6, truepos, dir, 3, weap);
   e.setMVs(new float[]{A, F, V});
   e.setFireRateAll(z);
   e.setBulSpdAll(bulletspeed);
   e.activate();
   truepos = (Vector3)pos + new Vector3(0.375f, -0.15f, 0f) * radius;
   e = lonePix.spawn(6, truepos, dir, 3, weap);
   e.setFireRateAll(z);
   e.setMVs(new float[]{A, F, V});
   e.setBulSpdAll(bulletspeed);
   e.activate(); 
   truepos = (Vector3)pos + new Vector3(-0.375f, -0.15f, 0f) * radius;
   e = lonePix.spawn(6, truepos, dir, 3, weap);
   e.setFireRateAll(z);
   e.setMVs(new float[]{A, F, V});
   e.setBulSpdAll(bulletspeed);
   e.activate();
   truepos = (Vector3)pos + new Vector3(0, -0.5f, 0f) * radius;
   e = lonePix.spawn(6, truepos, dir, 3, weap);
   e.setFireRateAll(z);
   e.setMVs(new float[]{A, F, V});
   e.setBulSpdAll(bulletspeed);
   e.activate(); }
   yield break;
  }

  private static IEnumerator Dstopnshoot(Vector2 pos, Vector2 dir, int count, int move, int weap, float X, float Y) {
   // One enemy with first argument 61 and a sixth spawn argument of 5. Its MVs are X and Y
   // followed by 5, 5 and 0.
   Enemy e = lonePix.spawn(61, pos, dir, move, weap, 5f);
   e.setFireRateAll(2f);
   e.setBulSpdAll(1.8f);
   e.setMVs(new float[]{X, Y, 5f, 5f, 0f});
   e.activate();
   yield break;
  }

  private static IEnumerator Dstopnbloop(Vector2 pos, Vector2 dir, int count, int move, int weap, float X, float Y) {
   // The weapon argument is fixed at 107 whatever weap is, with a sixth spawn argument of 1.1.
   // weapons[0] is given fixed spawner properties straight after.
   Enemy e = lonePix.spawn(61, pos, dir, move, 107, 1.1f);
   e.weapons[0].setSpawnerProps(18f, 0f, 0f, 1.5f, 20f, 1f, 0.2f);
   // rate is drawn now but applied only after the enemy stops; until then the fire rate is 2.
   float rate = Random.Range(0.3f, 0.8f);
   e.setFireRateAll(2f);
   e.setBulSpdAll(1.2f);
   // This is the integer overload of Random.Range, so spd is 4, 5 or 6, while mv3 is any float
   // from 3.5 to 6.
   float spd = Random.Range(4, 7);
   float mv3 = Random.Range(3.5f, 6f);
   e.setMVs(new float[]{X, Y, spd, mv3, 0f});
   e.activate();
   // Polls once a second until getV returns the zero vector. Unity's Vector2 == treats vectors
   // within 1e-5 of each other as equal. If the velocity never reaches zero, the coroutine keeps
   // waiting.
   while (e.getV() != Vector2.zero) {
    yield return new WaitForSeconds(1f);
   }
   // Once the enemy stops, and if weapons[0] passes its truth test, that weapon loses its heavy
   // flag and charge time, and all weapons switch to the rate drawn earlier (0.3 to 0.8).
   if (e.weapons[0]) {
    e.weapons[0].heavy = false;
    e.weapons[0].chargeTime = 0f;
    e.setFireRateAll(rate); 
   }
  }


  /// <summary>
  /// Spawns four enemies with first argument 2, each facing -dir but moving with setLinear(dir, dir
  /// * 0.5). They appear at pos at 0 s, 2 units to one side at 2 s, 2 units to the other side at 3
  /// s, and at pos again at 5 s.
  /// </summary>
  private static IEnumerator DmovingDia(Vector2 pos, Vector2 dir, int count, int move, int weap) {
  // actual is used in degrees: it is offset by 90 and 270 and converted with Deg2Rad to place the
  // side spawns on a circle of radius 2 around pos.
  float actual = Pixel.getAngle(dir);
  Enemy e = lonePix.spawn(2, pos, -dir, move, weap);
  e.setBulSpdAll(2.5f);
  e.setLinear(dir, dir * 0.5f);
  e.activate();

  yield return new WaitForSeconds(2);
  // For actual = 0 this gives pos + (0, 2), and the 270-degree spawn below gives pos + (0, -2), up
  // to float rounding.
  Vector3 randPos = (Vector3)pos + new Vector3(Mathf.Cos((actual + 90.0f) * Mathf.Deg2Rad), Mathf.Sin((actual + 90.0f) * Mathf.Deg2Rad), 0.0f) * 2.0f;
  e = lonePix.spawn(2, randPos, -dir, move, weap);
  e.setBulSpdAll(2.5f);
  e.setLinear(dir, dir * 0.5f);
  e.activate();

  yield return new WaitForSeconds(1);
  randPos = (Vector3)pos + new Vector3(Mathf.Cos((actual + 270.0f) * Mathf.Deg2Rad), Mathf.Sin((actual + 270.0f) * Mathf.Deg2Rad), 0.0f) * 2.0f;
  e = lonePix.spawn(2, randPos, -dir, move, weap);
  e.setBulSpdAll(2.5f);
  e.setLinear(dir, dir * 0.5f);
  e.activate();

  yield return new WaitForSeconds(2);
  e = lonePix.spawn(2, pos, -dir, move, weap);
  e.setBulSpdAll(2.5f);
  e.setLinear(dir, dir * 0.5f);
  e.activate();
  }

  /// <summary>
  /// movetype 1 to 4 each spawn one enemy with first argument 6 and weapon argument 1; any other
  /// value spawns nothing. The second setLinear vector adds a sideways term minus half of dir, and
  /// which sideways term is used depends on whether dir equals an axis vector.
  /// </summary>
  private static IEnumerator DcurvingMines(Vector2 pos, Vector2 dir, int count, int move, int movetype) {
  Enemy e;
  if (movetype == 1) {
  e = lonePix.spawn(6, pos, dir, move, 1);
  // For movetype 1, dir = up gives (-1, 0) - (0, 0.5) = (-1, -0.5), while dir = right gives (0, 1)
  // - (0.5, 0) = (-0.5, 1).
  if (dir == Vector2.up || dir == -Vector2.up)
   e.setLinear(dir * 2, -Vector2.right - dir * 0.5f);
  else e.setLinear(dir * 2, Vector2.up - dir * 0.5f);
  e.setBulSpdAll(0.5f);
  // Slots 0 to 3 get identical spawner properties when present. The fire rate is drawn per mine,
  // from 0.2 to 0.6.
  for (int i = 0; i < 4; i++) {
   if (e.weapons[i] != null) e.weapons[i].setSpawnerProps(0f, 0f, 0f, 0.2f, 1f, 1f, 0f);
  }
  e.setFireRateAll(Random.Range(0.2f, 0.6f));
  e.activate();
  }

  else if (movetype == 2) {
  e = lonePix.spawn(6, pos, dir, move, 1);
  // Mirror of movetype 1 with the sideways term's sign flipped, so dir = up gives (1, -0.5).
  if (dir == Vector2.up || dir == -Vector2.up)
   e.setLinear(dir * 2, Vector2.right - dir * 0.5f);
  else e.setLinear(dir * 2, -Vector2.up - dir * 0.5f);
  e.setBulSpdAll(0.5f);
  for (int i = 0; i < 4; i++) {
   if (e.weapons[i] != null) e.weapons[i].setSpawnerProps(0f, 0f, 0f, 0.2f, 1f, 1f, 0f);
  }
  e.setFireRateAll(Random.Range(0.2f, 0.6f));
  e.activate(); 
  }

  else if (movetype == 3) {
  e = lonePix.spawn(6, pos, dir, move, 1);
  // Types 3 and 4 test for a horizontal dir instead; movetype 3 with dir = right gives (0, -1) -
  // (0.5, 0) = (-0.5, -1).
  if (dir == Vector2.right || dir == -Vector2.right)
   e.setLinear(dir * 2, -Vector2.up - dir * 0.5f);
  else e.setLinear(dir * 2, Vector2.right - dir * 0.5f);
  e.setBulSpdAll(0.5f);
  for (int i = 0; i < 4; i++) {
   if (e.weapons[i] != null) e.weapons[i].setSpawnerProps(0f, 0f, 0f, 0.2f, 1f, 1f, 0f);
  }
  e.setFireRateAll(Random.Range(0.2f, 0.6f));
  e.activate();
  }

  else if (movetype == 4) {
  e = lonePix.spawn(6, pos, dir, move, 1);
  // movetype 4 with dir = right gives (-0.5, 1), and with dir = up gives (-1, -0.5).
  if (dir == Vector2.right || dir == -Vector2.right)
   e.setLinear(dir * 2, Vector2.up - dir * 0.5f);
  else e.setLinear(dir * 2, -Vector2.right - dir * 0.5f);
  e.setBulSpdAll(0.5f);
  for (int i = 0; i < 4; i++) {
   if (e.weapons[i] != null) e.weapons[i].setSpawnerProps(0f, 0f, 0f, 0.2f, 1f, 1f, 0f);
  }
  e.setFireRateAll(Random.Range(0.2f, 0.6f));
  e.activate();
  }



  yield break;
  }

  private static IEnumerator Dsnake(Vector2 pos, Vector2 dir, int count, int move, int weap) {
   // The first enemy uses weapon argument 107 and fires zero-speed bullets from weapons[4] at fire
   // rate 0.02. 0.8 s later an enemy with first argument 7 and weapon 0 starts at the same point
   // with the same MV list.
   Enemy c = lonePix.spawn(6, pos, dir, move, 107);
   // These lines throw if weapons[4] is missing. Its bullets last 0.8 s, the same as the wait
   // before the second spawn.
   c.weapons[4].modelBullet.lifeTime = 0.8f;
   c.weapons[4].setSpawnerProps(0f, 0f, 90f, 0.3f, 1f, 1f, 0f);
   c.setFireRateAll(0.02f);
   c.setBulSpdAll(0f);
   // Twelve MV values: 4, dir's length (1 for a unit dir), 10, 4, then -5, 2, -1, 2, -1, -4, 4,
   // -4.
   c.setMVs(new float[]{4, Vector3.Magnitude((Vector3)dir), 10f, 4f,   -5f,  2f,        -1f,   2f,     -1f,   -4f,     4f,   -4f});
   c.activate();
  yield return new WaitForSeconds(0.8f);
   c = lonePix.spawn(7, pos, dir, move, 0);
   c.setMVs(new float[]{4, Vector3.Magnitude((Vector3)dir), 10f, 4f,   -5f,  2f,        -1f,   2f,     -1f,   -4f,     4f,   -4f});
   c.activate();

  yield break;
  }


  private static IEnumerator Dorbit(Vector2 pos, Vector2 dir, int count, int move, int weap) {
  // p is spawned and activated first so that the second enemy, with move argument 7 and weapon
  // 103, can be given p through targetEnemy.
  Enemy p = lonePix.spawn(6, pos, dir, 1, weap, 5f);
  p.setLinear(dir * 2, -dir * 0.05f);
  p.setFireRateAll(1f);
  p.setBulSpdAll(3.5f);
  p.activate();
  Enemy e = lonePix.spawn(6, pos, dir, 7, 103, 0);
  e.targetEnemy = p;
  e.setMVs(new float[]{1f, 15f, 0f, 3f});
  e.setLinear(dir * 2, Vector2.zero);
  e.setBulSpdAll(0.5f);
  e.setFireRateAll(0.4f);
  e.activate();
  yield break;
  }


  private static IEnumerator DgreyOrbit(Vector2 pos, Vector2 dir, int count, int move, int weap) {
  // One parent with setLinear(dir * 2, zero) and two enemies with first argument 0, placed 1 unit
  // above and below pos, both targeting the parent with MVs {1, 7, 0, 4}.
  Enemy p = lonePix.spawn(6, pos, dir, move, weap, 5f);
  p.setLinear(dir * 2, Vector2.zero);
  p.activate();
  Vector2 newpos = Vector2.zero;
  newpos = new Vector2(pos.x, pos.y + 1f);
  Enemy e = lonePix.spawn(0, newpos, dir, 7, weap);
  e.setMVs(new float[]{1f, 7f, 0f, 4f});
  e.targetEnemy = p;
  e.activate();
  newpos = new Vector2(pos.x, pos.y - 1f);
  e = lonePix.spawn(0, newpos, dir, 7, weap);
  e.setMVs(new float[]{1f, 7f, 0f, 4f});
  e.targetEnemy = p;
  e.activate();
  yield break;
  }


  private static IEnumerator DgreyOrbit3(Vector2 pos, Vector2 dir, int count, int move, int weap) {
  Enemy p = lonePix.spawn(6, pos, dir, move, weap, 5f);
  p.setLinear(dir * 2, Vector2.zero);
  p.activate();
  Vector2 newpos = Vector2.zero;
  float r = 1f;
  // Satellites start at 120, 240 and 360 degrees on a unit circle around pos, at offsets (-0.5,
  // 0.866), (-0.5, -0.866) and (1, 0). The last one carries a tiny sine error from float PI, and r
  // = 1 matches that circle.
  newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 2f / 3f), pos.y + Mathf.Sin(Mathf.PI * 2f / 3f));
  Enemy e = lonePix.spawn(0, newpos, dir, 7, weap);
  e.setMVs(new float[]{r, 7f, 0f, 3f});
  e.targetEnemy = p;
  e.activate();
  newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 4f / 3f), pos.y + Mathf.Sin(Mathf.PI * 4f / 3f));
  e = lonePix.spawn(0, newpos, dir, 7, weap);
  e.setMVs(new float[]{r, 7f, 0f, 3f});
  e.targetEnemy = p;
  e.activate();
  newpos = new Vector2(pos.x + Mathf.Cos(Mathf.PI * 2f), pos.y + Mathf.Sin(Mathf.PI * 2f));
  e = lonePix.spawn(0, newpos, dir, 7, weap);
  e.setMVs(new float[]{r, 7f, 0f, 3f});
  e.targetEnemy = p;
  e.activate();
  yield break;
  }


  private static IEnumerator DburstOrbit(Vector2 pos, Vector2 dir, int count, int move, int weap) {
  int X = 0;
  int Y = 0;
  // peice comes from ads2 in 0..4: 0 gives 0, 1 or 3 give 1, and 2 or 4 give 2. So 0 has a 1-in-5
  // chance, and 1 and 2 have 2 in 5 each.
  int ads2 = Random.Range(0, 5);
  int peice;
  if (ads2 == 0) peice = 0;
  else if (ads2 == 1) peice = 1;
  else if (ads2 == 2) peice = 2;
  else if (ads2 == 3) peice = 1;
  else peice = 2;
  int ads = Random.Range(0, 4);
  if (ads == 0) {
   X = 9; Y = Random.Range(-6, 7); }
  else if (ads == 1) {
   X = -9; Y = Random.Range(-6, 7); } 
  else if (ads == 2) {
   Y = 6; X = Random.Range(-9, 10); }
  else {
   Y = -6; X = Random.Range(-9, 10); }
  // The parent starts on the random edge point (X, Y), not at pos. pos goes in as the first two MV
  // values, followed by dir's length, 4 and 0, and the satellites are placed around (X, Y).
  Enemy p = lonePix.spawn(6, new Vector2(X, Y), dir, 10, weap, 5f);
  p.setLinear(dir * 2, dir * 0.3f);
  p.setMVs(new float[]{pos.x, pos.y, Vector3.Magnitude((Vector3)dir), 4f, 0f});
  p.setFireRateAll(1f);
  p.setBulSpdAll(1f);
  p.activate();
  Vector2 newpos = Vector2.zero;
  float r = 1f;
  newpos = new Vector2(X + Mathf.Cos(Mathf.PI * 2f / 3f), Y + Mathf.Sin(Mathf.PI * 2f / 3f));
  // All three satellites use the same drawn peice as first spawn argument and weapon argument 0.
  Enemy e = lonePix.spawn(peice, newpos, dir, 7, 0);
  e.setMVs(new float[]{r, 7f, 0f, 3f});
  e.targetEnemy = p;
  e.activate();
  newpos = new Vector2(X + Mathf.Cos(Mathf.PI * 4f / 3f), Y + Mathf.Sin(Mathf.PI * 4f / 3f));
  e = lonePix.spawn(peice, newpos, dir, 7, 0);
  e.setMVs(new float[]{r, 7f, 0f, 3f});
  e.targetEnemy = p;
  e.activate();
  newpos = new Vector2(X + Mathf.Cos(Mathf.PI * 2f), Y + Mathf.Sin(Mathf.PI * 2f));
  e = lonePix.spawn(peice, newpos, dir, 7, 0);
  e.setMVs(new float[]{r, 7f, 0f, 3f});
  e.targetEnemy = p;
  e.activate();
   yield break;
  }

  private static IEnumerator DdoubleShootOrbit(Vector2 pos, Vector2 dir, int weap1, int move, int weap) {

  Vector2 newpos = Vector2.zero;
  // The third parameter, weap1, arms the parent, which has move argument 1 and no setLinear call;
  // weap arms both satellites.
  Enemy p = lonePix.spawn(6, pos, dir, 1, weap1);
  p.setBulSpdAll(2.5f);
  p.setFireRateAll(1f);
  p.activate();
  float r = 1f;
  // Two satellites sit 1 and 2 units above the parent, matching their first MV value r. Both use
  // 15 as the second value; the inner has 0 as the third and the outer has 1.
  newpos = new Vector2(pos.x, pos.y + 1f);
  Enemy e = lonePix.spawn(6, newpos, dir, 7, weap);
  e.setMVs(new float[]{r, 15f, 0f, 3f});
  e.targetEnemy = p;
  e.setBulSpdAll(2.5f);
  e.setFireRateAll(1f);
  e.activate();
  r = 2f;
  newpos = new Vector2(pos.x, pos.y + 2f);
  e = lonePix.spawn(6, newpos, dir, 7, weap);
  e.setMVs(new float[]{r, 15f, 1f, 3f});
  e.setBulSpdAll(2.5f);
  e.setFireRateAll(1f);
  e.targetEnemy = p;
  e.activate();
  yield break;
  }
}
