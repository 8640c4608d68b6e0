/*
 * Static coroutines of A_Waves that build timed enemy patterns. Each pattern spawns enemies
 * through lonePix.spawn, sets their movement values, weapons, fire rate and bullet speed, and then
 * calls activate. Timing comes only from the coroutine yields: WaitForSeconds, WaitForEndOfFrame
 * or a plain per-frame yield. caltavel_bigbang runs a chain of these: it scatters enemies and up
 * to five bosses from the origin for ten seconds, then passes both lists to caltavel_planetstuff.
 * caltavel_planetstuff gives each boss a behaviour and starts a caltavel_checkifeisclose watcher
 * per boss. Each watcher pulls nearby enemies in through caltavel_enemyaccelorator and releases a
 * burst of enemies once its boss is fated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class A_Waves : MonoBehaviour {
  /// <summary>
  /// Spawns six type-6 enemies in the same step with no waiting: three on the right edge (x 9) and
  /// three on the left (x -9), each at a random height from -yBound to yBound + 1. Each one heads
  /// diagonally back toward the middle, down when spawned at y &gt;= 0 and up otherwise. For
  /// example, a right-side enemy at y 2 gets RandomDir (-1, -1) and faces (1, 1), the reverse of
  /// its motion.
  /// </summary>
  static IEnumerator caltavel_Ben1(Vector2 pos, Vector2 dir, int count, int move, int weap) {
    float random_y = UnityEngine.Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1f);
    if (random_y >= 0) {
      Vector2 RandomDir = -Vector2.right * RandDir() - Vector2.up * RandDir();
      Enemy en4 = lonePix.spawn(6, new Vector2(9f, random_y), -RandomDir, move, weap);
      en4.setLinear(RandomDir, Vector2.zero);
      en4.setFireRateAll(1.0f);
      en4.setBulSpdAll(3f);
      en4.activate();
    }
    else {
      Vector2 RandomDir = -Vector2.right * RandDir() + Vector2.up * RandDir();
      Enemy en4 = lonePix.spawn(6, new Vector2(9f, random_y), -RandomDir, move, weap);
      en4.setLinear(RandomDir, Vector2.zero);
      en4.setFireRateAll(1.0f);
      en4.setBulSpdAll(3f);
      en4.activate();
    }
    random_y = UnityEngine.Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1f);
    if (random_y >= 0) {
      Vector2 RandomDir = -Vector2.right * RandDir() - Vector2.up * RandDir();
      Enemy en5 = lonePix.spawn(6, new Vector2(9f, random_y), -RandomDir, move, weap);
      en5.setLinear(RandomDir, Vector2.zero);
      en5.setFireRateAll(1.0f);
      en5.setBulSpdAll(3f);
      en5.activate();
    }
    else {
      Vector2 RandomDir = -Vector2.right * RandDir() + Vector2.up * RandDir();
      Enemy en5 = lonePix.spawn(6, new Vector2(9f, random_y), -RandomDir, move, weap);
      en5.setLinear(RandomDir, Vector2.zero);
      en5.setFireRateAll(1.0f);
      en5.setBulSpdAll(3f);
      en5.activate();
    }
    random_y = UnityEngine.Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1f);
    if (random_y >= 0) {
      Vector2 RandomDir = -Vector2.right * RandDir() - Vector2.up * RandDir();
      Enemy en6 = lonePix.spawn(6, new Vector2(9f, random_y), -RandomDir, move, weap);
      en6.setLinear(RandomDir, Vector2.zero);
      en6.setFireRateAll(1.0f);
      en6.setBulSpdAll(3f);
      en6.activate();
    }
    else {
      Vector2 RandomDir = -Vector2.right * RandDir() + Vector2.up * RandDir();
      Enemy en6 = lonePix.spawn(6, new Vector2(9f, random_y), -RandomDir, move, weap);
      en6.setLinear(RandomDir, Vector2.zero);
      en6.setFireRateAll(1.0f);
      en6.setBulSpdAll(3f);
      en6.activate();
    }
    // From here the three left-side spawns mirror the right-side ones: x is -9 and the horizontal
    // part of RandomDir is +1, so they move rightward while still turning toward the vertical
    // middle.
    random_y = UnityEngine.Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1f);
    if (random_y >= 0) {
      Vector2 RandomDir = Vector2.right * RandDir() - Vector2.up * RandDir();
      Enemy en4 = lonePix.spawn(6, new Vector2(-9f, random_y), -RandomDir, move, weap);
      en4.setLinear(RandomDir, Vector2.zero);
      en4.setFireRateAll(1.0f);
      en4.setBulSpdAll(3f);
      en4.activate();
    }
    else {
      Vector2 RandomDir = Vector2.right * RandDir() + Vector2.up * RandDir();
      Enemy en4 = lonePix.spawn(6, new Vector2(-9f, random_y), -RandomDir, move, weap);
      en4.setLinear(RandomDir, Vector2.zero);
      en4.setFireRateAll(1.0f);
      en4.setBulSpdAll(3f);
      en4.activate();
    }
    random_y = UnityEngine.Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1f);
    if (random_y >= 0) {
      Vector2 RandomDir = Vector2.right * RandDir() - Vector2.up * RandDir();
      Enemy en5 = lonePix.spawn(6, new Vector2(-9f, random_y), -RandomDir, move, weap);
      en5.setLinear(RandomDir, Vector2.zero);
      en5.setFireRateAll(1.0f);
      en5.setBulSpdAll(3f);
      en5.activate();
    }
    else {
      Vector2 RandomDir = Vector2.right * RandDir() + Vector2.up * RandDir();
      Enemy en5 = lonePix.spawn(6, new Vector2(-9f, random_y), -RandomDir, move, weap);
      en5.setLinear(RandomDir, Vector2.zero);
      en5.setFireRateAll(1.0f);
      en5.setBulSpdAll(3f);
      en5.activate();
    }
    random_y = UnityEngine.Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1f);
    if (random_y >= 0) {
      Vector2 RandomDir = Vector2.right * RandDir() - Vector2.up * RandDir();
      Enemy en6 = lonePix.spawn(6, new Vector2(-9f, random_y), -RandomDir, move, weap);
      en6.setLinear(RandomDir, Vector2.zero);
      en6.setFireRateAll(1.0f);
      en6.setBulSpdAll(3f);
      en6.activate();
    }
    else {
      Vector2 RandomDir = Vector2.right * RandDir() + Vector2.up * RandDir();
      Enemy en6 = lonePix.spawn(6, new Vector2(-9f, random_y), -RandomDir, move, weap);
      en6.setLinear(RandomDir, Vector2.zero);
      en6.setFireRateAll(1.0f);
      en6.setBulSpdAll(3f);
      en6.activate();
    }
    yield break;
  }
  /// <summary>
  /// Like caltavel_Ben1 but along the top (y 5) and bottom (y -5) edges: three from the top at
  /// once, then three from the bottom spaced 1 s apart after the first.
  /// </summary>
  static IEnumerator caltavel_Ben2(Vector2 pos, Vector2 dir, int count, int move, int weap) {
    // random_x lies in [-xBound, xBound + 1]. A spawn at or right of centre drifts left and one
    // left of centre drifts right, while the vertical part always points away from its own edge:
    // down from y 5, up from y -5.
    float random_x = UnityEngine.Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1f);
    if (random_x >= 0) {
      Vector2 RandomDir = -Vector2.up * RandDir() - Vector2.right * RandDir();
      Enemy en1 = lonePix.spawn(6, new Vector2(random_x, 5), -RandomDir, move, weap);
      en1.setLinear(RandomDir, Vector2.zero);
      en1.setFireRateAll(1.0f);
      en1.setBulSpdAll(3f);
      en1.activate();
    }
    else {
      Vector2 RandomDir = -Vector2.up * RandDir() + Vector2.right * RandDir();
      Enemy en1 = lonePix.spawn(6, new Vector2(random_x, 5), -RandomDir, move, weap);
      en1.setLinear(RandomDir, Vector2.zero);
      en1.setFireRateAll(1.0f);
      en1.setBulSpdAll(3f);
      en1.activate();
    }
    random_x = UnityEngine.Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1f);
    if (random_x >= 0) {
      Vector2 RandomDir = -Vector2.up * RandDir() - Vector2.right * RandDir();
      Enemy en2 = lonePix.spawn(6, new Vector2(random_x, 5), -RandomDir, move, weap);
      en2.setLinear(RandomDir, Vector2.zero);
      en2.setFireRateAll(1.0f);
      en2.setBulSpdAll(3f);
      en2.activate();
    }
    else {
      Vector2 RandomDir = -Vector2.up * RandDir() + Vector2.right * RandDir();
      Enemy en2 = lonePix.spawn(6, new Vector2(random_x, 5), -RandomDir, move, weap);
      en2.setLinear(RandomDir, Vector2.zero);
      en2.setFireRateAll(1.0f);
      en2.setBulSpdAll(3f);
      en2.activate();
    }
    random_x = UnityEngine.Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1f);
    if (random_x >= 0) {
      Vector2 RandomDir = -Vector2.up * RandDir() - Vector2.right * RandDir();
      Enemy en3 = lonePix.spawn(6, new Vector2(random_x, 5), -RandomDir, move, weap);
      en3.setLinear(RandomDir, Vector2.zero);
      en3.setFireRateAll(1.0f);
      en3.setBulSpdAll(3f);
      en3.activate();
    }
    else {
      Vector2 RandomDir = -Vector2.up * RandDir() + Vector2.right * RandDir();
      Enemy en3 = lonePix.spawn(6, new Vector2(random_x, 5), -RandomDir, move, weap);
      en3.setLinear(RandomDir, Vector2.zero);
      en3.setFireRateAll(1.0f);
      en3.setBulSpdAll(3f);
      en3.activate();
    }
    // This first bottom spawn happens in the same step as the three top spawns; the two bottom
    // spawns after it follow 1 s and 2 s later.
    random_x = UnityEngine.Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1f);
    if (random_x >= 0) {
      Vector2 RandomDir = Vector2.up * RandDir() - Vector2.right * RandDir();
      Enemy en1 = lonePix.spawn(6, new Vector2(random_x, -5), -RandomDir, move, weap);
      en1.setLinear(RandomDir, Vector2.zero);
      en1.setFireRateAll(1.0f);
      en1.setBulSpdAll(3f);
      en1.activate();
    }
    else {
      Vector2 RandomDir = Vector2.up * RandDir() + Vector2.right * RandDir();
      Enemy en1 = lonePix.spawn(6, new Vector2(random_x, -5), -RandomDir, move, weap);
      en1.setLinear(RandomDir, Vector2.zero);
      en1.setFireRateAll(1.0f);
      en1.setBulSpdAll(3f);
      en1.activate();
    }
    yield return new WaitForSeconds(1f);
    random_x = UnityEngine.Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1f);
    if (random_x >= 0) {
      Vector2 RandomDir = Vector2.up * RandDir() - Vector2.right * RandDir();
      Enemy en4 = lonePix.spawn(6, new Vector2(random_x, -5), -RandomDir, move, weap);
      en4.setLinear(RandomDir, Vector2.zero);
      en4.setFireRateAll(1.0f);
      en4.setBulSpdAll(3f);
      en4.activate();
    }
    else {
      Vector2 RandomDir = Vector2.up * RandDir() + Vector2.right * RandDir();
      Enemy en4 = lonePix.spawn(6, new Vector2(random_x, -5), -RandomDir, move, weap);
      en4.setLinear(RandomDir, Vector2.zero);
      en4.setFireRateAll(1.0f);
      en4.setBulSpdAll(3f);
      en4.activate();
    }
    yield return new WaitForSeconds(1f);
    random_x = UnityEngine.Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1f);
    if (random_x >= 0) {
      Vector2 RandomDir = Vector2.up * RandDir() - Vector2.right * RandDir();
      Enemy en7 = lonePix.spawn(6, new Vector2(random_x, -5), -RandomDir, move, weap);
      en7.setLinear(RandomDir, Vector2.zero);
      en7.setFireRateAll(1.0f);
      en7.setBulSpdAll(3f);
      en7.activate();
    }
    else {
      Vector2 RandomDir = Vector2.up * RandDir() + Vector2.right * RandDir();
      Enemy en7 = lonePix.spawn(6, new Vector2(random_x, -5), -RandomDir, move, weap);
      en7.setLinear(RandomDir, Vector2.zero);
      en7.setFireRateAll(1.0f);
      en7.setBulSpdAll(3f);
      en7.activate();
    }
    yield break;
  }
	/// <summary>
	/// Returns the constant 1, so every diagonal built from it in caltavel_Ben1 and caltavel_Ben2
	/// has components of exactly plus or minus 1. That makes each direction about 1.41 long, not
	/// normalized, with no randomness in the direction itself.
	/// </summary>
	static float RandDir() {
    return 1.0f;
  }
  /// <summary>
  /// Each of count rounds first waits 1 s, then spawns four enemies of type pix just outside the
  /// four edges: (xBound + 1, 0), (-xBound - 1, 0), (0, yBound + 3) and (0, -yBound - 3). All four
  /// share dir and move and get the single movement value 6. Because the wait comes before the
  /// spawns, count 3 gives twelve enemies at 1, 2 and 3 s, and count 0 gives none.
  /// </summary>
  static IEnumerator caltavel_Helper(Vector2 pos, Vector2 dir, int count, int move, int pix) {
    for (int i = 0; i < count; i++) {
      yield return new WaitForSeconds(1f);
      Enemy en4 = lonePix.spawn(pix, new Vector2(DungeonMaster.xBound + 1f, 0f), dir, move);
      en4.setMVs(new float[] { 6f });
      en4.activate();
      Enemy en5 = lonePix.spawn(pix, new Vector2(-DungeonMaster.xBound - 1, 0f), dir, move);
      en5.setMVs(new float[] { 6f });
      en5.activate();
      Enemy en6 = lonePix.spawn(pix, new Vector2(0, DungeonMaster.yBound + 3f), dir, move);
      en6.setMVs(new float[] { 6f });
      en6.activate();
      Enemy en7 = lonePix.spawn(pix, new Vector2(0, -DungeonMaster.yBound - 3), dir, move);
      en7.setMVs(new float[] { 6f });
      en7.activate();
    }
  }
  /// <summary>
  /// Each of count rounds spawns twelve type-6 enemies in the same step, and there is no wait
  /// between rounds, so every round lands at once.
  /// </summary>
  static IEnumerator caltavel_jailH(Vector2 pos, Vector2 dir, int count, int move, int weap) {
    for(int i = 0; i < count; i++) {
      int fSide = Pixel.getSide(dir);
      float a = 0;
      // a stays in degrees between steps and is switched to radians only for Cos and Sin, so this
      // loop uses 0, 30, ..., 180 degrees. At 90 degrees the first two movement values are about
      // (0, 4), a point 4 units from the origin.
      for (int j = 0; j < 7; j++) {
        a *= Mathf.Deg2Rad;
        Enemy e4 = lonePix.spawn(6, pos, dir, 10, weap, 10f);
        // Slot 4 is indexed directly, so the spawned enemy's weapons must hold at least five
        // entries.
        e4.weapons[4].setSpawnerProps(5f, 0, 90f, 0.1f, 1f, 1f, 0.1f);
        e4.setMVs(new float[] { Mathf.Cos(a) * 4, Mathf.Sin(a) * 4, 4f, 10f, 1f });
        e4.setBulSpdAll(1.5f);
        e4.setFireRateAll(1f);
        e4.activate();
        a *= Mathf.Rad2Deg;
        a += 30;
      }
      // Restarting at 210 continues the 30-degree spacing through 330 in five steps, spawned at
      // -pos. Together with the first loop, all twelve directions around the circle are used once.
      a = 210;
      for (int j = 0; j < 5; j++) {
        a *= Mathf.Deg2Rad;
        Enemy e5 = lonePix.spawn(6, -pos, dir, 10, weap, 10f);
        e5.weapons[4].setSpawnerProps(5f, 0, 90f, 0.1f, 1f, 1f, 0.1f);
        e5.setMVs(new float[] { Mathf.Cos(a) * 4, Mathf.Sin(a) * 4, 4f, 10f, 1f });
        e5.setBulSpdAll(1.5f);
        e5.setFireRateAll(1f);
        e5.activate();
        a *= Mathf.Rad2Deg;
        a += 30;
      }
    }
    yield break;
  }
  /// <summary>
  /// Picks one of four edge midpoints at random, since integer Range(0, 4) gives 0 to 3: top,
  /// bottom, right or left. Each of count rounds spawns a pair at that point and at the opposite
  /// point -newpos, waits 1 s, then adds one enemy with weapon 0 at newpos. The four branches
  /// differ only in spawn points, facings and the signs in the movement values.
  /// </summary>
  static IEnumerator caltavel_rotate(Vector2 pos, Vector2 dir, int count, int move, int weap) {
    int b = UnityEngine.Random.Range(0, 4);
    if (b == 0) {
      Vector2 newpos = new Vector2(0, DungeonMaster.yBound);
      // j grows by one per round and is incremented before the extra spawn, so the extra uses the
      // next round's offsets. With b 0 and pos (0, 0), round 0 gives the pair {0, 0, 1, 6, 0} and
      // the extra {-1, -1, 2, 7, 0}; round 1 gives e {1, -1, 2, 7, 0}.
      int j = 0;
      for (int i = 0; i < count; i++) {
        // Integer Range(1, 5) excludes 5, so the extra enemy's type is 1, 2, 3 or 4, drawn fresh
        // each round.
        int a = UnityEngine.Random.Range(1, 5);
        Enemy e = lonePix.spawn(6, newpos, -Vector2.right, 6, weap);
        e.setLinear(dir * 2, Vector2.zero);
        e.setMVs(new float[] { pos.x + j, pos.y - j, j + 1, 6f + j, 0 });
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(3f);
        e.activate();
        Enemy ex = lonePix.spawn(6, -newpos, Vector2.right, 6, weap);
        ex.setLinear(dir * 2, Vector2.zero);
        ex.setMVs(new float[] { pos.x - j, pos.y + j, j + 1, 6f + j, 0 });
        ex.setFireRateAll(1.5f);
        ex.setBulSpdAll(3f);
        ex.activate();
        j++;
        yield return new WaitForSeconds(1f);
        Enemy e1 = lonePix.spawn(a, newpos, dir, 6, 0);
        e1.setMVs(new float[] { pos.x - j, pos.y - j, j + 1, 6f + j, 0 });
        e1.setLinear(dir * 2, Vector2.zero);
        e1.activate();
      }
    }
    else if (b == 1) {
      Vector2 newpos = new Vector2(0, -DungeonMaster.yBound);
      int j = 0;
      for (int i = 0; i < count; i++) {
        int a = UnityEngine.Random.Range(1, 5);
        Enemy e = lonePix.spawn(6, newpos, -Vector2.right, 6, weap);
        e.setLinear(dir * 2, Vector2.zero);
        e.setMVs(new float[] { pos.x + j, pos.y + j, j + 1, 6f + j, 0 });
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(3f);
        e.activate();
        Enemy ex = lonePix.spawn(6, -newpos, dir, 6, weap);
        ex.setLinear(dir * 2, Vector2.zero);
        ex.setMVs(new float[] { pos.x - j, pos.y - j, j + 1, 6f + j, 0 });
        ex.setFireRateAll(1.5f);
        ex.setBulSpdAll(3f);
        ex.activate();
        j++;
        yield return new WaitForSeconds(1f);
        Enemy e1 = lonePix.spawn(a, newpos, dir, 6, 0);
        e1.setMVs(new float[] { pos.x - j, pos.y + j, j + 1, 6f + j, 0 });
        e1.setLinear(dir * 2, Vector2.zero);
        e1.activate();
      }
    }
    else if (b == 2) {
      Vector2 newpos = new Vector2(DungeonMaster.xBound, 0);
      int j = 0;
      for (int i = 0; i < count; i++) {
        int a = UnityEngine.Random.Range(1, 5);
        Enemy e = lonePix.spawn(6, newpos, Vector2.up, 6, weap);
        e.setLinear(dir * 2, Vector2.zero);
        e.setMVs(new float[] { pos.x + j, pos.y + j, j + 1, 6f + j, 0 });
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(3f);
        e.activate();
        Enemy ex = lonePix.spawn(6, -newpos, -Vector2.up, 6, weap);
        ex.setLinear(dir * 2, Vector2.zero);
        ex.setMVs(new float[] { pos.x - j, pos.y - j, j + 1, 6f + j, 0 });
        ex.setFireRateAll(1.5f);
        ex.setBulSpdAll(3f);
        ex.activate();
        j++;
        yield return new WaitForSeconds(1f);
        Enemy e1 = lonePix.spawn(a, newpos, dir, 6, 0);
        e1.setMVs(new float[] { pos.x - j, pos.y + j, j + 1, 6f + j, 0 });
        e1.setLinear(dir * 2, Vector2.zero);
        e1.activate();
      }
    }
    else if (b == 3) {
      Vector2 newpos = new Vector2(-DungeonMaster.xBound, 0);
      int j = 0;
      for (int i = 0; i < count; i++) {
        int a = UnityEngine.Random.Range(1, 5);
        Enemy e = lonePix.spawn(6, newpos, Vector2.up, 6, weap);
        e.setLinear(dir * 2, Vector2.zero);
        e.setMVs(new float[] { pos.x + j, pos.y + j, j + 1, 6f + j, 0 });
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(3f);
        e.activate();
        Enemy ex = lonePix.spawn(6, -newpos, -Vector2.up, 6, weap);
        ex.setLinear(dir * 2, Vector2.zero);
        ex.setMVs(new float[] { pos.x - j, pos.y - j, j + 1, 6f + j, 0 });
        ex.setFireRateAll(1.5f);
        ex.setBulSpdAll(3f);
        ex.activate();
        j++;
        yield return new WaitForSeconds(1f);
        Enemy e1 = lonePix.spawn(a, newpos, dir, 6, 0);
        e1.setMVs(new float[] { pos.x - j, pos.y + j, j + 1, 6f + j, 0 });
        e1.setLinear(dir * 2, Vector2.zero);
        e1.activate();
      }
    }
    yield break;
  }
  /// <summary>
  /// Each of count rounds spawns five enemies from pos in the same step. Four are type 7, whose
  /// first two movement values sit 0.25 right of, left of, above and below (xpos, ypos). The fifth
  /// is type 6 with weapon 106, whose first two movement values are (xpos, ypos) itself. angle and
  /// fSide are computed once from dir and shared by every round; with no wait between rounds, a
  /// count above one stacks copies on the same spots.
  /// </summary>
  static IEnumerator caltavel_FireFlower(Vector2 pos, Vector2 dir, int count, int xpos, int ypos, float bspeed, float frate) {
    float angle = Pixel.getAngle(dir);
    int fSide = Pixel.getSide(dir);
    Vector2 newpos = new Vector2(xpos - 0.01f, ypos + 0.01f);
    for (int i = 0; i < count; i++) {
      Enemy flame1 = lonePix.spawn(7, pos, dir, 5, 0);
      flame1.setMVs(new float[] { xpos + 0.25f, ypos, 3.8f, 5f, 0 });
      flame1.activate();
      Enemy flame2 = lonePix.spawn(7, pos, dir, 5, 0);
      flame2.setMVs(new float[] { xpos - 0.25f, ypos, 3.8f, 5f, 0 });
      flame2.activate();
      Enemy flame3 = lonePix.spawn(7, pos, dir, 5, 0);
      flame3.setMVs(new float[] { xpos, ypos + 0.25f, 3.8f, 5f, 0 });
      flame3.activate();
      Enemy flame4 = lonePix.spawn(7, pos, dir, 5, 0);
      flame4.setMVs(new float[] { xpos, ypos - 0.25f, 3.8f, 5f, 0 });
      flame4.activate();
      Enemy en = lonePix.spawn(6, pos, dir, 6, 106);
      en.setMVs(new float[] { xpos, ypos, 3.8f, 10f, 0 });
      // The two weapons get opposite first values (2 and -2) and the same aim of angle + 180. One
      // sits on the slot Pixel.inRange picks from fSide and the other on slot 4.
      en.weapons[Pixel.inRange(fSide)].setSpawnerProps(2f, 0f, angle + 180, 0.05f, 1f, 20f, 0.2f);
      en.weapons[4].setSpawnerProps(-2f, 0, angle + 180, 0.05f, 1f, 20f, 0.2f);
      en.setBulSpdAll(bspeed);
      en.setFireRateAll(frate);
      en.activate();
    }
    yield break;
  }
  /// <summary>
  /// Spawns one type-6 enemy with weapon 107 just off pos, at an offset of (0.01, 0.05). Its
  /// movement values start with pos itself and carry pause as the fourth value.
  /// </summary>
  static IEnumerator caltavel_StayOutOfTheFire(Vector2 pos, Vector2 dir, int weap, float pause) {
    float angle = Pixel.getAngle(dir);
    Vector2 newpos = new Vector2(pos.x + 0.01f, pos.y + 0.05f);
    Enemy en = lonePix.spawn(6, newpos, dir, 5, 107);
    en.setMVs(new float[] { pos.x, pos.y, 4.5f, pause, 1 });
    // Fires from slot 0 back along dir with very slow bullets (speed 0.08), so shots linger near
    // the path.
    en.weapons[0].setSpawnerProps(15, 0, angle + 180, 0f, 24, 1, 0.2f);
    en.setBulSpdAll(0.08f);
    en.setFireRateAll(1f);
    en.activate();
    Enemy e = lonePix.spawn(0, new Vector2(0f, 0f), dir, 1, 1);
    // The coroutine ends 1 s after its spawns, so a caller that yields on it is held for that
    // second.
    yield return new WaitForSeconds(1f);
    yield break;
  }
  /// <summary>
  /// Needs at least five bosses in bossList, at indexes 0 to 4; each gets its own movement values
  /// and a behaviour from DungeonMaster.dm.egod. Any bosses past index 4 are still activated and
  /// watched by the loop below, keeping their earlier setup.
  /// </summary>
  public static IEnumerator caltavel_planetstuff(List<Enemy> enemyList, List<Enemy> bossList) {
    bossList[0].setMVs(new float[] {1});
    bossList[0].setBehavior(new EnemyBehavior(DungeonMaster.dm.egod.home));
    bossList[1].setMVs(new float[] {1,0, 1.5f, 10000, 2 });
    bossList[1].setBehavior(new EnemyBehavior(DungeonMaster.dm.egod.randboxSnakeBounce));
    // Each component is drawn from [-1, 1.1] before normalizing, so bossList[2] starts bouncing in
    // a random direction of length 1.
    Vector2 dir = new Vector2(UnityEngine.Random.Range(-1f, 1.1f), UnityEngine.Random.Range(-1f, 1.1f)).normalized;
    bossList[2].setMVs(new float[] { dir.x, dir.y, 2, 10000 });
    bossList[2].setBehavior(new EnemyBehavior(DungeonMaster.dm.egod.Bounce));
    bossList[3].setMVs(new float[] { 10000, 1 });
    bossList[3].setBehavior(new EnemyBehavior(DungeonMaster.dm.egod.Mirror));
    bossList[4].setMVs(new float[] { 2, UnityEngine.Random.Range(0.5f, 2.1f) });
    bossList[4].setBehavior(new EnemyBehavior(DungeonMaster.dm.egod.stayAWhileRandoSloth));
    // Collection is turned back on here after being disabled at spawn in caltavel_bigbang, so
    // bosses can only be collected once this phase starts.
    for (int i=0; i < bossList.Count; i++) {
      bossList[i].activate();
      bossList[i].p.noCollection = false;
      // Every boss gets its own proximity watcher, and all the watchers read the same enemyList.
      wm.StartCoroutine(caltavel_checkifeisclose(enemyList, bossList[i]));
    }
    // Polls wm.bossCount once per frame and finishes when it is no longer above zero.
    while (wm.bossCount > 0) {
      yield return null;
    }
    yield break;
  }
    
  /// <summary>
  /// Runs once per frame until boss.p.fated is set. Any enemy in enemyList whose squared distance
  /// to the boss is at most 2, that is within about 1.41 units, has caltavel_enemyaccelorator
  /// started toward that boss.
  /// </summary>
  static IEnumerator caltavel_checkifeisclose(IList<Enemy> enemyList, Enemy boss) {
    while (!boss.p.fated) {
      for (int i=0; i < enemyList.Count; i++) {
        if ((enemyList[i].box.globalPos - boss.box.globalPos).sqrMagnitude <= 2f) {
          wm.StartCoroutine(caltavel_enemyaccelorator(enemyList[i], boss));
        }
      }
      yield return null;
    }
    float timer = Time.time;
    // Once fated, for 2 s it spawns one random enemy every 0.1 s at the boss position, about
    // twenty in all. Type 7 fills 6 of the 13 entries, so it is drawn about 46% of the time; type
    // 6 fills 3 of 13, type 1 fills 2 of 13, and types 2 and 3 fill 1 of 13 each.
    int[] pixs = new int[] { 1, 1, 2, 3, 6, 6, 6, 7, 7, 7, 7, 7, 7 };
    while (Time.time - timer < 2f) {
      int pixin = UnityEngine.Random.Range(0, pixs.Length);
      Enemy newPix1 = lonePix.spawn(pixs[pixin], boss.box.globalPos, 
        new Vector2(UnityEngine.Random.Range(-1f, 1.1f), UnityEngine.Random.Range(-1f, 1.1f)).normalized,
        1, 140);
      newPix1.activate();
      yield return new WaitForSeconds(0.1f);
    }
  }
  /// <summary>
  /// Each frame while e.move holds, sets e's acceleration to a vector of length 2 pointing at the
  /// boss's current position, so the pull follows a moving boss. It stops once e.move turns false.
  /// </summary>
  static IEnumerator caltavel_enemyaccelorator(Enemy e, Enemy boss) {
    while(e.move) {
      e.setA((boss.box.globalPos - e.box.globalPos).normalized * 2);
      yield return null;
    }
  }
  /// <summary>
  /// For 10 s, once per frame, spawns either a boss or a random enemy at the origin and records it
  /// in the matching list. Afterwards it prunes enemies that are no longer active and passes both
  /// lists to caltavel_planetstuff.
  /// </summary>
  static IEnumerator caltavel_bigbang() {
    List<Enemy> enemyList = new List<Enemy>();
    List<Enemy> bossList = new List<Enemy>();
    float timer = Time.time;
    int[] pixs = new int[] { 1, 1, 2, 3, 6, 6, 6, 7, 7, 7, 7, 7, 7 };
    int numOfBoss = 5;
    while (Time.time - timer < 10f) {
      // Integer Range(0, 10) gives 0 to 9, so each frame has a 1 in 10 chance of a boss while any
      // of the five remain.
      int pickinBoss = UnityEngine.Random.Range(0, 10);
      if (pickinBoss == 0 && numOfBoss > 0) {
        // numOfBoss is decremented before the switch, so the switch sees 4 down to 0 and the
        // default case is not reached. The five targets lie about 4 units from the origin, 72
        // degrees apart: for example (0, 4) at 90 degrees and (3.804, 1.236) at 18 degrees.
        numOfBoss--;
        Enemy boss = lonePix.spawn(5, Vector2.zero, Vector2.zero, 5);
        switch (numOfBoss) {
          case 4:
              boss.setMVs(new float[] { -3.804f, 1.236f, 4f, 50f, 0 });
              break;
          case 3:
              boss.setMVs(new float[] { -2.348f, -3.236f, 4f, 50f, 0 });
              break;
          case 2:
              boss.setMVs(new float[] { 2.348f, -3.236f, 4f, 50f, 0 });
              break;
          case 1:
              boss.setMVs(new float[] { 3.804f, 1.236f, 4f, 50f, 0 });
              break;
          case 0:
              boss.setMVs(new float[] { 0f, 4f, 4f, 50f, 0 });
              break;
          default:
              Debug.Log("why the fuck we here? " + numOfBoss);
              break;

        }
        boss.activate();
        // Collection is off during the scatter so bosses cannot be taken before
        // caltavel_planetstuff starts.
        boss.p.noCollection = true;
        bossList.Add(boss);
      }
      else {
        int pixin = UnityEngine.Random.Range(0, pixs.Length);
        // The direction's length is a random factor from 1 up to 10 minus the seconds elapsed.
        // Early spawns can reach 10 times a unit vector, while at 6 s the factor is between 1 and
        // 4.
        Enemy newPix2 = lonePix.spawn(pixs[pixin], Vector2.zero,
          new Vector2(UnityEngine.Random.Range(-1f, 1.1f), UnityEngine.Random.Range(-1f, 1.1f)).normalized * UnityEngine.Random.Range(1f, (10 - (Time.time - timer))), 
          1, 140);
        newPix2.activate();
        enemyList.Add(newPix2);
      }
      // WaitForEndOfFrame gives one spawn per rendered frame, so the number of enemies depends on
      // the frame rate.
      yield return new WaitForEndOfFrame();
    }
    // Walking backwards keeps RemoveAt from shifting entries not yet visited, so no entry is
    // skipped.
    for (int i=enemyList.Count - 1; i >= 0; i--) {
      if (!enemyList[i].isActive) {
        enemyList.RemoveAt(i);
      }
    }
	// caltavel_planetstuff is started through wm.StartCoroutine rather than yielded, so
	// caltavel_bigbang ends at once instead of waiting for it.
	wm.StartCoroutine(caltavel_planetstuff(enemyList, bossList));
  }
}
