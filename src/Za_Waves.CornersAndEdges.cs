/*
 * Defines four wave coroutines on Za_Waves that stage attacks from outside the play area, with
 * positions measured from DungeonMaster.xBound and yBound. Three of them pick one of four layouts
 * with the integer form of Random.Range(0, 4), which excludes 4, so every branch can run. Those
 * three place a corner pattern, two edge patterns and a second corner pattern a quarter second
 * apart. The fourth spawns ten lonePix enemies at once, waits a second, then places one pattern
 * from a random side. Each ends by calling wm.nextWave only after its own placements, and the
 * waits take effect only when the iterator runs as a Unity coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Za_Waves : MonoBehaviour
{
  /// <summary>
  /// Each branch places the first corner, then the two edges, then a second corner, using corner
  /// pattern 518 and edge pattern 517. Corners start 4 units beyond both bounds; edges start 2
  /// units beyond one bound, on the midline of the other axis.
  /// </summary>
  static IEnumerator Belvodex_Wave16()
  {
    int rand = Random.Range(0, 4);

    if (rand == 0)
    {
      // Direction (1, -1) from the top-left corner points right and down, into the area. Each
      // corner's direction takes the opposite signs of its position, e.g. the top-right corner
      // (+x, +y) uses (-1, -1).
      pix.placePattern(518, new Vector2(-DungeonMaster.xBound - 4f, DungeonMaster.yBound + 4), new Vector2(1, -1), 1);
      yield return new WaitForSeconds(0.25f);
      // The edge patterns take an extra trailing 6 that the corner calls lack. A left edge aims
      // along Vector2.right and a top edge along -Vector2.up, so both head toward the centre.
      pix.placePattern(517, new Vector2(-DungeonMaster.xBound - 2f, 0), Vector2.right, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(0, DungeonMaster.yBound + 2f), -Vector2.up, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(518, new Vector2(DungeonMaster.xBound + 4f, DungeonMaster.yBound + 4), new Vector2(-1, -1), 1);
    }
    else if (rand == 1)
    {
      // Bottom-left and bottom-right corners enclose the top and left edges, placed in the reverse
      // edge order of branch 0.
      pix.placePattern(518, new Vector2(-DungeonMaster.xBound - 4f, -DungeonMaster.yBound - 4f), new Vector2(1, 1), 1);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(0, DungeonMaster.yBound + 2f), -Vector2.up, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(-DungeonMaster.xBound - 2f, 0), Vector2.right, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(518, new Vector2(DungeonMaster.xBound + 4f, -DungeonMaster.yBound - 4f), new Vector2(-1, 1), 1);
    }
    else if (rand == 2)
    {
      // The two corners here are diagonal opposites, top-left then bottom-right, with the bottom
      // and right edges between them.
      pix.placePattern(518, new Vector2(-DungeonMaster.xBound - 4f, DungeonMaster.yBound + 4), new Vector2(1, -1), 1);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(0, -DungeonMaster.yBound - 2f), Vector2.up, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(DungeonMaster.xBound + 2f, 0), -Vector2.right, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(518, new Vector2(DungeonMaster.xBound + 4f, -DungeonMaster.yBound - 4f), new Vector2(-1, 1), 1);
    }
    else if (rand == 3)
    {
      // Mirrors branch 0 through the centre: top-right corner, right edge, bottom edge,
      // bottom-left corner.
      pix.placePattern(518, new Vector2(DungeonMaster.xBound + 4f, DungeonMaster.yBound + 4), new Vector2(-1, -1), 1);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(DungeonMaster.xBound + 2f, 0), -Vector2.right, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(0, -DungeonMaster.yBound - 2f), Vector2.up, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(518, new Vector2(-DungeonMaster.xBound - 4f, -DungeonMaster.yBound - 4f), new Vector2(1, 1), 1);
    }
    // Reached about 0.75 s after the first placement, since three 0.25 s waits separate the four
    // placements.
    wm.nextWave(10f);
  }

  /// <summary>
  /// This matches Belvodex_Wave16 except that the corner patterns use 519 in place of 518.
  /// </summary>
  static IEnumerator Belvodex_Wave17()
  {
    int rand = Random.Range(0, 4);

    if (rand == 0)
    {
      pix.placePattern(519, new Vector2(-DungeonMaster.xBound - 4f, DungeonMaster.yBound + 4), new Vector2(1, -1), 1);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(-DungeonMaster.xBound - 2f, 0), Vector2.right, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(0, DungeonMaster.yBound + 2f), -Vector2.up, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(519, new Vector2(DungeonMaster.xBound + 4f, DungeonMaster.yBound + 4), new Vector2(-1, -1), 1);
    }
    else if (rand == 1)
    {
      pix.placePattern(519, new Vector2(-DungeonMaster.xBound - 4f, -DungeonMaster.yBound - 4f), new Vector2(1, 1), 1);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(0, DungeonMaster.yBound + 2f), -Vector2.up, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(-DungeonMaster.xBound - 2f, 0), Vector2.right, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(519, new Vector2(DungeonMaster.xBound + 4f, -DungeonMaster.yBound - 4f), new Vector2(-1, 1), 1);
    }
    else if (rand == 2)
    {
      pix.placePattern(519, new Vector2(-DungeonMaster.xBound - 4f, DungeonMaster.yBound + 4), new Vector2(1, -1), 1);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(0, -DungeonMaster.yBound - 2f), Vector2.up, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(DungeonMaster.xBound + 2f, 0), -Vector2.right, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(519, new Vector2(DungeonMaster.xBound + 4f, -DungeonMaster.yBound - 4f), new Vector2(-1, 1), 1);
    }
    else if (rand == 3)
    {
      pix.placePattern(519, new Vector2(DungeonMaster.xBound + 4f, DungeonMaster.yBound + 4), new Vector2(-1, -1), 1);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(DungeonMaster.xBound + 2f, 0), -Vector2.right, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(517, new Vector2(0, -DungeonMaster.yBound - 2f), Vector2.up, 1, 6);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(519, new Vector2(-DungeonMaster.xBound - 4f, -DungeonMaster.yBound - 4f), new Vector2(1, 1), 1);
    }
    // As in wave 16, this call follows three quarter-second waits, about 0.75 s after the first
    // corner.
    wm.nextWave(10f);
  }

  static IEnumerator Belvodex_Wave18()
  {
    int rand = Random.Range(0, 4);

    if (rand == 0)
    {
      // Corner directions are scaled by 0.95, so (1, -1) becomes (0.95, -0.95), slightly shorter
      // than the corner directions of waves 16 and 17.
      pix.placePattern(520, new Vector2(-DungeonMaster.xBound - 4f, DungeonMaster.yBound + 4), new Vector2(1, -1)*0.95f, 1);
      yield return new WaitForSeconds(0.25f);
      // Edge pattern 521 takes two trailing arguments, 109 and 25, in place of the single 6 used
      // with 517. The two-argument Vector3 constructor sets z to 0, so this position matches the
      // Vector2 positions used in other branches.
      pix.placePattern(521, new Vector3(-DungeonMaster.xBound - 2f, 0), Vector2.right, 1, 109, 25);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(521, new Vector3(0, DungeonMaster.yBound + 2f), -Vector2.up, 1, 109, 25);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(520, new Vector2(DungeonMaster.xBound + 4f, DungeonMaster.yBound + 4), new Vector2(-1, -1)*0.95f, 1);
    }
    else if (rand == 1)
    {
      pix.placePattern(520, new Vector2(-DungeonMaster.xBound - 4f, -DungeonMaster.yBound - 4f), new Vector2(1, 1)*0.95f, 1);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(521, new Vector2(0, DungeonMaster.yBound + 2f), -Vector2.up, 1, 109, 25);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(521, new Vector2(-DungeonMaster.xBound - 2f, 0), Vector2.right, 1, 109, 25);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(520, new Vector2(DungeonMaster.xBound + 4f, -DungeonMaster.yBound - 4f), new Vector2(-1, 1)*0.95f, 1);
    }
    else if (rand == 2)
    {
      pix.placePattern(520, new Vector2(-DungeonMaster.xBound - 4f, DungeonMaster.yBound + 4), new Vector2(1, -1)*0.95f, 1);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(521, new Vector2(0, -DungeonMaster.yBound - 2f), Vector2.up, 1, 109, 25);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(521, new Vector2(DungeonMaster.xBound + 2f, 0), -Vector2.right, 1, 109, 25);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(520, new Vector2(DungeonMaster.xBound + 4f, -DungeonMaster.yBound - 4f), new Vector2(-1, 1)*0.95f, 1);
    }
    else if (rand == 3)
    {
      // This branch sits closer than the others. Its corners are 3 units beyond the bounds instead
      // of 4, and the edges below start on the bounds themselves rather than 2 units out.
      pix.placePattern(520, new Vector2(DungeonMaster.xBound + 3f, DungeonMaster.yBound + 3), new Vector2(-1, -1)*0.95f, 1);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(521, new Vector3(DungeonMaster.xBound, 0, 0), -Vector2.right, 1, 109, 25);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(521, new Vector3(0, -DungeonMaster.yBound, 0), Vector2.up, 1, 109, 25);
      yield return new WaitForSeconds(0.25f);
      pix.placePattern(520, new Vector2(-DungeonMaster.xBound-3f, -DungeonMaster.yBound-3f), new Vector2(1, 1)*0.95f, 1);
    }
    // Called after the same three 0.25 s waits as waves 16 and 17.
    wm.nextWave(10f);
  }  

  static IEnumerator Belvodex_Wave19()
  {
    // spd feeds both the spawn velocity and the third entry of each setMVs array, so changing it
    // changes both.
    int spd = 2;
    int ext = 1;
    int ext1 = 1;
    int rand = Random.Range(0, 4);

    // All ten enemies are spawned and activated in the coroutine's first step, before any wait.
    // Each is configured with setMVs and setFireRateAll before activate is called.
    Enemy e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 427);
    // The first array entry lies 1 unit inside the left bound and the second is a row y. The rows
    // 0, 2, -2, 4 and -4 give five enemies per side, spaced 2 units apart.
    e.setMVs(new[] { -DungeonMaster.xBound+1f, 0f , spd, 5f, ext });
    e.setFireRateAll(1.85f);
    e.activate();

    e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 427);
    e.setMVs(new[] { -DungeonMaster.xBound+1f, 2f , spd, 5f, ext });
    e.setFireRateAll(1.85f);
    e.activate();

    e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 427);
    e.setMVs(new[] { -DungeonMaster.xBound+1f, -2f , spd, 5f, ext });
    e.setFireRateAll(1.85f);
    e.activate();

    e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 427);
    e.setMVs(new[] { -DungeonMaster.xBound+1f, 4f , spd, 5f, ext });
    e.setFireRateAll(1.85f);
    e.activate();

    e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, 0), Vector2.right * spd, 5, 427);
    e.setMVs(new[] { -DungeonMaster.xBound+1f, -4f , spd, 5f, ext });
    e.setFireRateAll(1.85f);
    e.activate();

    // The right-hand five start on the right bound and use xBound - 1 as their first setMVs entry.
    // They pass the same Vector2.right * spd velocity argument as the left-hand group.
    e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 0), Vector2.right * spd, 5, 427);
    e.setMVs(new[] { DungeonMaster.xBound-1f, 0f , spd, 5f, ext });
    e.setFireRateAll(1.85f);
    e.activate();

    e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 0), Vector2.right * spd, 5, 427);
    e.setMVs(new[] { DungeonMaster.xBound-1f, 2f , spd, 5f, ext });
    e.setFireRateAll(1.85f);
    e.activate();

    e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 0), Vector2.right * spd, 5, 427);
    e.setMVs(new[] { DungeonMaster.xBound-1f, -2f , spd, 5f, ext });
    e.setFireRateAll(1.85f);
    e.activate();

    e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 0), Vector2.right * spd, 5, 427);
    e.setMVs(new[] { DungeonMaster.xBound-1f, 4f , spd, 5f, ext });
    e.setFireRateAll(1.85f);
    e.activate();

    e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 0), Vector2.right * spd, 5, 427);
    e.setMVs(new[] { DungeonMaster.xBound-1f, -4f , spd, 5f, ext });
    e.setFireRateAll(1.85f);
    e.activate();

    // The one-second pause separates the ten spawned enemies from the single pattern that follows.
    yield return new WaitForSeconds(1f);
    
    // Branches 0 and 1 start on the right or left bound with a unit direction along x. Branches 2
    // and 3 start 1 unit beyond the top or bottom bound.
    if (rand == 0)
    {
      pix.placePattern(522, new Vector3(DungeonMaster.xBound, 0, 0), -Vector2.right, 17, 115);
    }
    else if (rand == 1)
    {
      pix.placePattern(522, new Vector3(-DungeonMaster.xBound, 0, 0), Vector2.right, 17, 115);
    }
    else if (rand == 2)
    {
      // Dividing by 1.25 shortens the vertical direction to length 0.8; for example, -Vector2.up /
      // 1.25 is (0, -0.8).
      pix.placePattern(522, new Vector3(0, DungeonMaster.yBound + 1, 0), -Vector2.up / 1.25f, 17, 115);
    }
    else if (rand == 3)
    {
      pix.placePattern(522, new Vector3(0, -DungeonMaster.yBound - 1, 0), Vector2.up / 1.25f, 17, 115);
    }
    // Passes 7.5, where waves 16 to 18 pass 10.
    wm.nextWave(7.5f);
  }
}
