/*
 * Static coroutines that spawn enemy formations through lonePix.spawn. Each one sets up an enemy
 * with setMVs and optional weapon tweaks, then calls activate, and most wait WaitForSeconds
 * between spawns so a formation enters in stages. The border-arc patterns move the given position
 * onto the nearest screen edge and start each enemy further along that edge. The ring patterns
 * spawn a carrier, surround it with bombs tied to it by setTargetEnemy, wait, and then pool any
 * bombs still active. The grid patterns draw lanes from lists and remove each one once used, so no
 * lane repeats within one call; everything here runs only when driven as a coroutine.
 */
using UnityEngine;
using System.Collections;
using System;
using Random = UnityEngine.Random;

public partial class L_Waves : MonoBehaviour {

  // Curves that orbit inward from their starting position, turns them into straight lines
  static IEnumerator Vellatra_ClockwiseOrbitCurves(Vector2 pos, Vector2 dir, int count, int startX, int startY, float time, float lapse) {
    // ang grows by 45 per spawn and is passed as the last spawn argument, so successive enemies
    // get 0, 45, 90 and so on, reaching 360 on the ninth spawn.
    int ang = 0;
    for (int i = 0; i < count; i++) {
      Enemy e = lonePix.spawn(6, new Vector2(startX, startY), dir, 6, 402, ang);
      // Every enemy gets the same setMVs values (a point one unit below pos, 1f, time, 0); only
      // ang differs between them.
      e.setMVs(pos.x, pos.y - 1, 1f, time, 0f);
      e.activate();
      ang += 45;
      // Spawns are spaced by lapse seconds, so with count 8 and lapse 0.5 the last enemy appears
      // 3.5 s after the first.
      yield return new WaitForSeconds(lapse);
    }
  }

  //One clockwise turning leaf
  static IEnumerator Vellatra_Leaves(int color, Vector2 pos, int rot, int mov, Vector2 dir) {
    // color chooses the spawn type and weapon; any color outside 0 to 3 leaves both at 0.
    int type = 0, weapon = 0;
    if (color == 0) { type = 2; weapon = 0; }
    else if (color == 1) { type = 4; weapon = 3;}
    else if (color == 2) { type = 7; weapon = 3; }
    else if (color == 3) { type = 8; weapon = 4; }

    // rot picks one of four orientations of the same six-point shape. rot 1 flips rot 0
    // vertically, rot 2 is rot 0 turned a quarter clockwise ((x, y) becomes (y, -x), so (0, 0.33)
    // becomes (0.33, 0)), and rot 3 flips rot 2 horizontally. Any other rot spawns nothing.
    if (rot == 0) {
      Enemy e = lonePix.spawn(type, new Vector2(pos.x, pos.y + 0.33f), dir, mov, weapon);
      // All six enemies, in every orientation, receive setMVs(2, 2, 2, 2, 2).
      e.setMVs(2,2,2,2,2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x + 0.11f, pos.y + 0.11f), dir, mov, weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x - 0.11f, pos.y + 0.11f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x + 0.18f, pos.y - 0.1f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x - 0.18f, pos.y - 0.1f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x, pos.y - 0.32f), dir, mov, weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

    } else if (rot == 1) {
      Enemy e = lonePix.spawn(type, new Vector2(pos.x, pos.y - 0.33f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x + 0.11f, pos.y - 0.11f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x - 0.11f, pos.y - 0.11f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x + 0.18f, pos.y + 0.1f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x - 0.18f, pos.y + 0.1f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x, pos.y + 0.32f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

    } else if (rot == 2) {
      Enemy e = lonePix.spawn(type, new Vector2(pos.x + 0.33f, pos.y), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x + 0.11f, pos.y - 0.11f), dir, mov,weapon);
      e.setMVs(2, 2, 2,2,2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x + 0.11f, pos.y + 0.11f), dir, mov,weapon);
      e.setMVs(2, 2, 2,2,2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x - 0.1f, pos.y - 0.18f), dir, mov,weapon);
      e.setMVs(2, 2, 2,2,2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x - 0.1f, pos.y + 0.18f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x - 0.32f, pos.y), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();
    } else if (rot == 3) {
      Enemy e = lonePix.spawn(type, new Vector2(pos.x - 0.33f, pos.y), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x - 0.11f, pos.y - 0.11f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x - 0.11f, pos.y + 0.11f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x + 0.1f, pos.y - 0.18f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x + 0.1f, pos.y + 0.18f), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();

      e = lonePix.spawn(type, new Vector2(pos.x + 0.32f, pos.y), dir, mov,weapon);
      e.setMVs(2, 2, 2, 2, 2);
      e.activate();
    }

    // All spawning happens synchronously before this point, so the coroutine finishes on its first
    // step.
    yield break;
  }

  //One bullet from these lines
  static IEnumerator Vellatra_CloseBulletLines(Vector2 pos, Vector2 dir, int rotDir, int type) {
    // The type parameter is reused as the weapon id: 1 selects 437 and any other value selects
    // 436.
    if (type == 1) { type = 437; }
    else { type = 436; }

    Enemy e = lonePix.spawn(6, pos, dir, 1, type, rotDir);
    // Fire rate and bullet speed scale with the length of dir; a dir of length 2 gives a fire rate
    // of 0.3 and a bullet speed of 4.
    e.setFireRateAll(dir.magnitude * 0.15f);
    e.setBulSpdAll(dir.magnitude * 2f);
    e.activate();
    // fire is called one frame after activate, not in the same frame.
    yield return null;
    e.fire();
  }

  //Sprays bullets
  static IEnumerator Vellatra_Sprayer(Vector2 pos, Vector2 dir, int x, int y, float time) {
    Enemy e = lonePix.spawn(61, pos, dir, 5, 1);
    e.setMVs(x, y, dir.magnitude, time, 0);
    e.getWeaponOffset(0, dir).setSpawnerProps(8f, 0.1f, 180, 0.2f, 10f, 1f, 0.15f);
    // Bullets copied from this model bullet get a lifetime of 20.
    e.getWeaponOffset(0, dir).modelBullet.lifeTime = 20;
    e.setFireRateAll(1f);
    e.setBulSpdAll(1.5f);
    e.activate();
    // The loop lasts as long as the enemy's GameObject is active and turns the spawner's
    // initialAngle by 15 degrees every 0.5 s (30 degrees per second). The coroutine ends once the
    // enemy is deactivated.
    while (e.gameObject.activeInHierarchy) {
      e.getWeaponOffset(0, dir).initialAngle += 15f;
      yield return new WaitForSeconds(0.5f);
    }
  }

  //Arc moving clockwise along border with multiple enemies forming a large arc
  static IEnumerator Vellatra_ClockwiseBorderArc(Vector2 pos, Vector2 dir, int count, int color, int weapon, float radius, float delay) {
    // Each coordinate is divided by its bound, so the smaller ratio shows which edge pos is
    // relatively nearer. With bounds of 8 and 4, pos (2, 3) gives xDiff 0.25 and yDiff 0.75, so
    // pos moves to (2, yBound) on the top edge.
    float xDiff = Math.Abs(pos.x / DungeonMaster.xBound);
    float yDiff = Math.Abs(pos.y / DungeonMaster.yBound);
    Vector2 start;
    if(xDiff < yDiff) {
      if(pos.y >= 0) {
        pos = new Vector2(pos.x, DungeonMaster.yBound);
        // start sits radius + 1 along the edge from the moved pos: to the right on the top edge,
        // to the left on the bottom, below on the right edge and above on the left. This is the
        // clockwise direction around the screen.
        start = new Vector2(pos.x + radius + 1, DungeonMaster.yBound);
      } else {
        pos = new Vector2(pos.x, -DungeonMaster.yBound);
        start = new Vector2(pos.x - radius - 1, -DungeonMaster.yBound);
      }
    } else {
      if(pos.x >= 0) {
        pos = new Vector2(DungeonMaster.xBound, pos.y);
        start = new Vector2(DungeonMaster.xBound, pos.y - radius - 1);
      } else {
        pos = new Vector2(-DungeonMaster.xBound, pos.y);
        start = new Vector2(-DungeonMaster.xBound, pos.y + radius + 1);
      }
    }

    for (int i = 0; i < count; i++) {
      // π·radius is half the circumference of a circle of that radius, and T divides it by the
      // speed |dir|. For example, radius 3 and |dir| 1.5 give T ≈ 6.28. The value is the same on
      // every iteration.
      float T = Mathf.PI * radius / dir.magnitude;
      Enemy e = lonePix.spawn(color, start, dir, 6, weapon);
      // The final setMVs argument is 0 here and 1 in the counter-clockwise version; that, and
      // which side start is on, are the only differences between the two methods.
      e.setMVs(pos.x, pos.y, radius, T, 0);
      if (weapon == 1) {
        e.setFireRateAll(1.5f);
      }
      // The weapon angle comes from the moved pos. Past x = 4.5 it is 225, 135 or 180 by height.
      // Past x = -4.5 it is 315 above y = 2.5 or 45 below y = -2.5, and no setAngle call is made
      // between those heights. In between, it is 270 for positive y and 90 otherwise.
      if(e.getWeaponOffset(0, dir) != null) {
        if(pos.x > 4.5f) {
          if(pos.y > 2.5f) {
            e.getWeaponOffset(0, dir).setAngle(225);
          } else if(pos.y < -2.5f) {
            e.getWeaponOffset(0, dir).setAngle(135);
          } else {
            e.getWeaponOffset(0, dir).setAngle(180);
          }
        } else if (pos.x < -4.5f) {
          if (pos.y > 2.5f) {
            e.getWeaponOffset(0, dir).setAngle(315);
          } else if (pos.y < -2.5f) {
            e.getWeaponOffset(0, dir).setAngle(45);
          }
        }else if(pos.y > 0) {
          e.getWeaponOffset(0, dir).setAngle(270);
        }else {
          e.getWeaponOffset(0, dir).setAngle(90);
        }
      }
      e.activate();
      yield return new WaitForSeconds(delay);
    }
  }

  //Arc moving counter clockwise along border with multiple enemies forming a large arc
  static IEnumerator Vellatra_CounterClockwiseBorderArc(Vector2 pos, Vector2 dir, int count, int color, int weapon, float radius, float delay) {
    float xDiff = Math.Abs(pos.x / DungeonMaster.xBound);
    float yDiff = Math.Abs(pos.y / DungeonMaster.yBound);
    Vector2 start;
    if (xDiff < yDiff) {
      if (pos.y >= 0) {
        pos = new Vector2(pos.x, DungeonMaster.yBound);
        // Each start is on the opposite side from the clockwise version: left on the top edge,
        // right on the bottom, above on the right edge and below on the left.
        start = new Vector2(pos.x - radius - 1, DungeonMaster.yBound);
      } else {
        pos = new Vector2(pos.x, -DungeonMaster.yBound);
        start = new Vector2(pos.x + radius + 1, -DungeonMaster.yBound);
      }
    } else {
      if (pos.x >= 0) {
        pos = new Vector2(DungeonMaster.xBound, pos.y);
        start = new Vector2(DungeonMaster.xBound, pos.y + radius + 1);
      } else {
        pos = new Vector2(-DungeonMaster.xBound, pos.y);
        start = new Vector2(-DungeonMaster.xBound, pos.y - radius - 1);
      }
    }

    for (int i = 0; i < count; i++) {
      float T = Mathf.PI * radius / dir.magnitude;
      Enemy e = lonePix.spawn(color, start, dir, 6, weapon);
      e.setMVs(pos.x, pos.y, radius, T, 1);
      if (weapon == 1) {
        e.setFireRateAll(1.5f);
      }
      if (e.getWeaponOffset(0, dir) != null) {
        if (pos.x > 4.5f) {
          if (pos.y > 2.5f) {
            e.getWeaponOffset(0, dir).setAngle(225);
          } else if (pos.y < -2.5f) {
            e.getWeaponOffset(0, dir).setAngle(135);
          } else {
            e.getWeaponOffset(0, dir).setAngle(180);
          }
        } else if (pos.x < -4.5f) {
          if (pos.y > 2.5f) {
            e.getWeaponOffset(0, dir).setAngle(315);
          } else if (pos.y < -2.5f) {
            e.getWeaponOffset(0, dir).setAngle(45);
          }
        } else if (pos.y > 0) {
          e.getWeaponOffset(0, dir).setAngle(270);
        } else {
          e.getWeaponOffset(0, dir).setAngle(90);
        }
      }
      e.activate();
      yield return new WaitForSeconds(delay);
    }
  }

  //These fly in from the outside carrying a ring of bombs and then go away
  static IEnumerator Vellatra_RingedMirror(int count, int bombCount, float time, float spd) {
    // Bombs from every carrier share one array, filled in spawn order through a running index, so
    // the array holds count * bombCount entries.
    Enemy[] e = new Enemy[count * bombCount];
    // The bombs are spread evenly around a full circle; bombCount 4 gives a step of π/2.
    float angChange = (float)(Math.PI * 2 / bombCount);
    int index = 0;
    for(int i = 0; i < count; i++) {
      int cw = Random.Range(0, 2);
      float ang = Random.Range(0, Mathf.PI * 2f);
      // Random.Range with int arguments returns 0 to 3. That picks one of four edges, and the
      // carrier is placed one unit outside the bounds on that edge.
      float x = Random.Range(0, 4);
      float y;
      if(x < 1f) {
        x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);
        y = -DungeonMaster.yBound - 1;
      }else if(x < 2f) {
        x = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);
        y = DungeonMaster.yBound + 1;
      }else if(x < 3f) {
        x = -DungeonMaster.xBound - 1;
        y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);
      }else {
        x = DungeonMaster.xBound + 1;
        y = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);
      }
      Enemy target = lonePix.spawn(1, new Vector2(x, y), Vector2.right, 401, 0);
      target.setMVs(time, spd);
      target.activate();
      // The speed drops by one for each carrier, so spd 5 with count 3 gives speeds of 5, 4 and 3.
      spd--;
      for(int j = 0; j < bombCount; j++) {
        // Bombs start on a unit circle around the carrier. Each carrier gets a random starting
        // phase ang, and the bombs are spaced angChange apart from it.
        e[index] = lonePix.spawn(7, new Vector2(x + (float)Math.Cos(ang), y + (float)Math.Sin(ang)), Vector2.right, 7,3);
        // cw is drawn once per carrier (0 or 1), so all bombs of one ring share it.
        e[index].setMVs(1f, time + 11, cw, 10);
        e[index].setTargetEnemy(target);
        e[index].activate();
        ang += angChange;
        index++;
      }
    }
    // The wait (time + 10) is one second shorter than the time + 11 given to the bombs. Any bomb
    // still active afterwards is returned with getPoold, while the carriers are left alone.
    yield return new WaitForSeconds(time + 10); 
    for (index = 0; index < e.GetLength(0); index++) {
      if (e[index].isActive) {
        e[index].getPoold();
      }
    }
  }

  //Bomb targets on the outside rotate each with 3 bombs on them and they will all met together after time
  static IEnumerator Vellatra_RingedSprinkler(int count, int time, float fireRate, float speed) {
    Enemy[] e = new Enemy[count * 3];
    float lag = 0f;
    // Start lags are spread evenly over one fire interval; fireRate 2 with count 4 gives lags of
    // 0, 0.5, 1 and 1.5.
    float lagChange = fireRate / count;
    int index = 0;
    for (int i = 0; i < count; i++) {
      int cw = Random.Range(0, 2);
      float ang = Random.Range(0f, Mathf.PI * 2f);
      // The int overload gives a whole-degree starting angle from 0 to 359 for the spawner.
      float a = Random.Range(0, 360);
      float x = Random.Range(0, 4);
      float xStart, yStart;
      //starting position
      if (x < 1f) {
        xStart = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);
        yStart = -DungeonMaster.yBound - 1;
      } else if (x < 2f) {
        xStart = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);
        yStart = DungeonMaster.yBound + 1;
      } else if (x < 3f) {
        xStart = -DungeonMaster.xBound - 1;
        yStart = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);
      } else {
        xStart = DungeonMaster.xBound + 1;
        yStart = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);
      }
      //exact end position
      x = Random.Range(-DungeonMaster.xBound + 2f, DungeonMaster.xBound - 2f);
      float y = Random.Range(-DungeonMaster.yBound + 2f, DungeonMaster.yBound - 2f);
      float diff = (new Vector2(x,y) - new Vector2(xStart, yStart)).magnitude;
      Enemy target = lonePix.spawn(1, new Vector2(xStart, yStart), Vector2.right, 5, 114);
      // The random cw sets the sign of the first spawner property (15 or -15), and the same cw is
      // passed to this carrier's bombs.
      if(cw == 0) {
        target.getWeapon(0).setSpawnerProps(15f, 0f, a, 0.1f, 1f, 48f, 0.1f);
      } else {
        target.getWeapon(0).setSpawnerProps(-15f, 0f, a, 0.1f, 1f, 48f, 0.1f);
      }
      target.getWeapon(0).modelBullet.lifeTime = 20;
      target.getWeapon(0).setStartLag(lag);
      target.setFireRateAll(fireRate);
      target.setBulSpdAll(1.5f);
      target.setMVs(x, y, speed, time, 1);
      target.activate();
      // Even-numbered carriers get bombs of type 2 and odd-numbered ones get type 7; type 7 bombs
      // use weapon 7 and the others use weapon 0.
      int type = i % 2 * 5 + 2;
      for(int j = 0; j < 3; j++) {
        e[index] = lonePix.spawn(type, new Vector2(xStart + (float)Math.Cos(ang), yStart + (float)Math.Sin(ang)), Vector2.right, 7, type == 7 ? 7 : 0);
        e[index].setMVs(1f, time + 31, cw, 10);
        e[index].setTargetEnemy(target);
        e[index].activate();
        // Three bombs, spaced a third of a circle apart.
        ang += (Mathf.PI * 2f) / 3f;
        index++;
      }
      lag += lagChange;
    }
    // The wait (time + 30) is one second shorter than the time + 31 given to the bombs, and then
    // any still-active bombs are pooled.
    yield return new WaitForSeconds(time + 30);
    for (index = 0; index < e.GetLength(0); index++) {
      if (e[index].isActive) {
        e[index].getPoold();
      }
    }
  }

  //Grid of bullets moving across screen
  static IEnumerator Vellatra_Grid(int count, float lag) {
    // There are nine vertical lanes (x from -8 to 8 in steps of 2) and five horizontal lanes (y
    // from -4 to 4). Each chosen lane is removed, so a lane is used at most once per call. The
    // lists hold boxed ints, which is why they are read back with an (int) cast.
    ArrayList locX = new ArrayList(9);
    locX.Add(-8); locX.Add(-6); locX.Add(-4); locX.Add(-2); locX.Add(0); locX.Add(2); locX.Add(4); locX.Add(6); locX.Add(8);
    ArrayList locY = new ArrayList(5);
    locY.Add(-4); locY.Add(-2); locY.Add(0); locY.Add(2); locY.Add(4);
    // yCount is 2, 3 or 4 (the maximum is exclusive), and the remaining count - yCount enemies use
    // x lanes. There are only nine x lanes for them.
    int yCount = Random.Range(2, 5);
    int xCount = count - yCount;
    for (int i = 0; i < count; i++) {
      int rand = Random.Range(0, 100);
      int index;
      Enemy e;
      // && binds tighter than ||, so this reads (rand < 50 && xCount > 0) || yCount <= 0. Once the
      // y quota runs out every pick is an x lane, and once the x quota runs out every pick is a y
      // lane. For example, count 6 with yCount 3 gives three enemies of each kind in random order.
      if (rand < 50 && xCount > 0 || yCount <= 0) {
        index = Random.Range(0, locX.Count);
        rand = Random.Range(0, 100);
        if (rand < 50) {
          // An x-lane enemy starts on the bottom or top bound, with a velocity of 0.1 toward the
          // opposite edge, and setA gets the unit vector in that same direction.
          e = lonePix.spawn(6, new Vector2((int)locX[index], -DungeonMaster.yBound), new Vector2(0, 0.1f), 1, 457);
          e.setA(Vector2.up);
        } else {
          e = lonePix.spawn(6, new Vector2((int)locX[index], DungeonMaster.yBound), new Vector2(0, -0.1f), 1, 457);
          e.setA(-Vector2.up);
        }
        locX.RemoveAt(index);
        xCount--;
      } else {
        index = Random.Range(0, locY.Count);
        rand = Random.Range(0, 100);
        if (rand < 50) {
          e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, (int)locY[index]), new Vector2(0.1f, 0), 1, 457);
          e.setA(Vector2.right);
        } else {
          e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, (int)locY[index]), new Vector2(-0.1f, 0), 1, 457);
          e.setA(-Vector2.right);
        }
        locY.RemoveAt(index);
        yCount--;
      }
      e.activate();
      // Enemies enter lag seconds apart.
      yield return new WaitForSeconds(lag);
    }
  }

  //Diagonal grid of bullets moving across screen
  static IEnumerator Vellatra_DiagonalGrid(int count, float lag) {
    ArrayList locX = new ArrayList(9);
    locX.Add(-8); locX.Add(-6); locX.Add(-4); locX.Add(-2); locX.Add(0); locX.Add(2); locX.Add(4); locX.Add(6); locX.Add(8);
    ArrayList locY = new ArrayList(5);
    locY.Add(-4); locY.Add(-2); locY.Add(0); locY.Add(2); locY.Add(4);
    int yCount = Random.Range(2, 5);
    int xCount = count - yCount;
    for (int i = 0; i < count; i++) {
      int rand = Random.Range(0, 100);
      int index;
      Enemy e;
      // The lane choice works as in Vellatra_Grid, but each lane now picks one of four diagonals
      // with equal odds. The component along the lane always points away from the starting edge,
      // and the other component is random.
      if (rand < 50 && xCount > 0 || yCount <= 0) {
        index = Random.Range(0, locX.Count);
        rand = Random.Range(0, 100);
        if (rand < 25) {
          e = lonePix.spawn(6, new Vector2((int)locX[index], -DungeonMaster.yBound), new Vector2(0.1f, 0.1f), 1, 457);
          // The velocity components are 0.1 each, while setA receives the normalized diagonal,
          // which has length 1.
          e.setA(new Vector2(1, 1).normalized);
        }else if(rand < 50) {
          e = lonePix.spawn(6, new Vector2((int)locX[index], DungeonMaster.yBound), new Vector2(0.1f, -0.1f), 1, 457);
          e.setA(new Vector2(1,-1).normalized);
        }else if(rand < 75) {
          e = lonePix.spawn(6, new Vector2((int)locX[index], -DungeonMaster.yBound), new Vector2(-0.1f, 0.1f), 1, 457);
          e.setA(new Vector2(-1, 1).normalized);
        } else {
          e = lonePix.spawn(6, new Vector2((int)locX[index], DungeonMaster.yBound), new Vector2(-0.1f, -0.1f), 1, 457);
          e.setA(new Vector2(-1, -1).normalized);
        }
        locX.RemoveAt(index);
        xCount--;
      } else {
        index = Random.Range(0, locY.Count);
        rand = Random.Range(0, 100);
        if (rand < 25) {
          e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, (int)locY[index]), new Vector2(0.1f, 0.1f), 1, 457);
          e.setA(new Vector2(1, 1).normalized);
        } else if (rand < 50) {
          e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, (int)locY[index]), new Vector2(-0.1f, 0.1f), 1, 457);
          e.setA(new Vector2(-1, 1).normalized);
        } else if (rand < 75) {
          e = lonePix.spawn(6, new Vector2(-DungeonMaster.xBound, (int)locY[index]), new Vector2(0.1f, -0.1f), 1, 457);
          e.setA(new Vector2(1, -1).normalized);
        } else {
          e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, (int)locY[index]), new Vector2(-0.1f, -0.1f), 1, 457);
          e.setA(new Vector2(-1, -1).normalized);
        }
        locY.RemoveAt(index);
        yCount--;
      }
      e.activate();
      yield return new WaitForSeconds(lag);
    }
  }
}
