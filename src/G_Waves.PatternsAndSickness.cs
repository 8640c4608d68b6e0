/*
 * Scripts enemy waves as static Unity coroutines on the partial G_Waves class. Four formation
 * waves spawn small groups of enemies and steer them with setLinear calls, most of them on a
 * timer. Sickness places an anchor enemy, builds a 5 by 5 boss through pix.spawnBoss and sets
 * stats on its grid cells. It then spawns smaller enemies around the boss, one pass at a time,
 * until the anchor is fated or inactive. Helper coroutines are started through
 * dm.wm.StartCoroutine and run alongside it. One re-aims the boss five times a second, and the
 * others wait until a spawned enemy's box gains a parent before they change its stats or weapons.
 * Enemies from the boss's first four spawn cases go into the shared list, and listCoro is started
 * on that list once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class G_Waves : MonoBehaviour {
               
    // Yellow Kamikaze Garbage
    static IEnumerator Wave7(Vector2 pos, Vector2 dir, int x, int y, float time)
    {
        // c counts completed sweep-and-turn passes, and the outer loop stops after the fifth.
        int c = 0;

        // Five enemies are stacked in a column at x = -8, 0.25 apart from y 5.5 down to 4.5, all
        // facing down. yell3 in the middle is the one the loop measures against the player.
        Enemy yell1 = lonePix.spawn(3, new Vector2(-8, 5.5f), -Vector2.up, 1, 7);
        Enemy yell2 = lonePix.spawn(3, new Vector2(-8, 5.25f), -Vector2.up, 1, 7);
        Enemy yell3 = lonePix.spawn(3, new Vector2(-8, 5f), -Vector2.up, 1, 7);
        Enemy yell4 = lonePix.spawn(3, new Vector2(-8, 4.75f), -Vector2.up, 1, 7);
        Enemy yell5 = lonePix.spawn(3, new Vector2(-8, 4.5f), -Vector2.up, 1, 7);

        // All five are activated in the same frame, before any steering, so the column moves as
        // one.
        yell1.activate();
        yell2.activate();
        yell3.activate();
        yell4.activate();
        yell5.activate();

        // Only the middle enemy gets setStats(10, 0); the other four keep what spawn gave them.
        yell3.setStats(10, 0);

        // This one-second head start comes before the player is looked up and tracking begins.
        yield return new WaitForSeconds(1f);
        
        // pm is read once here, and every later pass keeps using this same reference.
        PlayerMovement pm = dm.getPlayer();

        while (c != 5)
        {
            // The +6 on both sides cancels, so this waits, polling every 0.2 s, until the player's
            // y is strictly within 0.8 of yell3's y. For example, a player at 1.0 and yell3 at 1.5
            // give -0.5, which ends the wait; yell3 at 2.0 gives -1.0 and it keeps waiting.
            while(!(pm.e.box.globalPos.y + 6 - (yell3.box.globalPos.y+6) < 0.8f && pm.e.box.globalPos.y + 6 - (yell3.box.globalPos.y + 6) > -0.8f))
                yield return new WaitForSeconds(0.2f);

            // The column sweeps toward the far side: if yell3 is left of x = 0 it moves right,
            // otherwise left. All five get the same vector, so the column stays intact.
            if (yell3.box.globalPos.x < 0)
            {
            yell1.setLinear(Vector2.right * 3, Vector2.right * 3);
            yell2.setLinear(Vector2.right * 3, Vector2.right * 3);
            yell3.setLinear(Vector2.right * 3, Vector2.right * 3);
            yell4.setLinear(Vector2.right * 3, Vector2.right * 3);
            yell5.setLinear(Vector2.right * 3, Vector2.right * 3);
            }
            else
            {

                yell1.setLinear(-Vector2.right * 3, -Vector2.right * 3);
                yell2.setLinear(-Vector2.right * 3, -Vector2.right * 3);
                yell3.setLinear(-Vector2.right * 3, -Vector2.right * 3);
                yell4.setLinear(-Vector2.right * 3, -Vector2.right * 3);
                yell5.setLinear(-Vector2.right * 3, -Vector2.right * 3);
            }
            // 12/5 = 2.4 s of horizontal travel, which at speed 3 covers about 7.2 units before
            // the column turns.
            yield return new WaitForSeconds(12f / 5);
            // The column turns vertically toward the player at speed 1. It goes down if its middle
            // is above the player, and up otherwise, including when the two are level.
            if (yell3.box.globalPos.y > pm.e.box.globalPos.y)
            {
                yell1.setLinear(-Vector2.up, -Vector2.up);
                yell2.setLinear(-Vector2.up, -Vector2.up);
                yell3.setLinear(-Vector2.up, -Vector2.up);
                yell4.setLinear(-Vector2.up, -Vector2.up);
                yell5.setLinear(-Vector2.up, -Vector2.up);
            }
            else
            {
                yell1.setLinear(Vector2.up, Vector2.up);
                yell2.setLinear(Vector2.up, Vector2.up);
                yell3.setLinear(Vector2.up, Vector2.up);
                yell4.setLinear(Vector2.up, Vector2.up);
                yell5.setLinear(Vector2.up, Vector2.up);
            }
            // After the fifth pass the column keeps its last vertical heading, and nothing in this
            // coroutine changes it again.
            c++;
        }
        yield break;
    }
              
    // Red Pinwheel battlegarbage
    static IEnumerator Wave8(Vector2 pos, Vector2 dir, int x, int y, float time)
    {
        // Four enemies are placed, one at each edge midpoint: left, bottom, top and right. red1
        // and red4 are given Vector2.right, and red2 is given -Vector2.right.
        Enemy red1 = lonePix.spawn(2, new Vector2(-9.5f, 0), Vector2.right, 1, 810);

        Enemy red3 = lonePix.spawn(2, new Vector2(0, -5.5f), Vector2.right, 1, 810);

        Enemy red4 = lonePix.spawn(2, new Vector2(0, 5.5f), Vector2.right, 1, 810);
        Enemy red2 = lonePix.spawn(2, new Vector2(9.5f, 0), -Vector2.right, 1, 810);
        int mode = 1; // 0 = +/-, 1 = revolution & weird, 2 = flower, 3 = wide, 4 = unison, 5 = partial unison
        if (mode == 0)
        {
            red1.setLinear(Vector2.right * 1.5f, Vector2.right * 0.5f);
            red2.setLinear(-Vector2.right * 1.5f, -Vector2.right * 0.5f);
            red3.setLinear(Vector2.up * 1.5f, Vector2.up * 0.5f);
            red4.setLinear(-Vector2.up * 1.5f, -Vector2.up * 0.5f);
        }
        // With mode set to 1 above, this block supplies the vectors. Each enemy's first vector
        // points toward the centre at 1.5, and its second points back outward at 0.25.
        if (mode == 1)
        {
            red1.setLinear(Vector2.right * 1.5f, -Vector2.right * 0.25f);
            red2.setLinear(-Vector2.right * 1.5f, Vector2.right * 0.25f);
            red3.setLinear(Vector2.up * 1.5f, -Vector2.up * 0.25f);
            red4.setLinear(-Vector2.up * 1.5f, Vector2.up * 0.25f);
        }
        if (mode == 2)
        {
            red1.setLinear(Vector2.right * 1.5f, Vector2.right * 0.5f);
            red2.setLinear(-Vector2.right * 1.5f, -Vector2.right * 0.5f);
            red3.setLinear(Vector2.up * 1.5f, Vector2.up * 0.5f);
            red4.setLinear(-Vector2.up * 1.5f, Vector2.up * 0.5f);
        }
        if (mode == 3)
        {
            red1.setLinear(Vector2.right * 1.5f, Vector2.right * 0.5f);
            red2.setLinear(-Vector2.right * 1.5f, -Vector2.right * 0.5f);
            red3.setLinear(Vector2.up * 1.5f, Vector2.up * 0.5f);
            red4.setLinear(-Vector2.up * 1.5f, Vector2.up * 0.5f);
        }
        if (mode == 4)
        {
            red1.setLinear(Vector2.right * 1.5f, Vector2.right * 0.5f);
            red2.setLinear(-Vector2.right * 1.5f, -Vector2.right * 0.5f);
            red3.setLinear(Vector2.up * 1.5f, Vector2.up * 0.5f);
            red4.setLinear(-Vector2.up * 1.5f, Vector2.up * 0.5f);
        }
        if(mode == 5)
        {
            red1.setLinear(Vector2.right * 1.5f, Vector2.right * 0.5f);
            red2.setLinear(-Vector2.right * 1.5f, -Vector2.right * 0.5f);
            red3.setLinear(Vector2.up * 1.5f, Vector2.up * 0.5f);
            red4.setLinear(-Vector2.up * 1.5f, -Vector2.up * 0.5f);
        }

        // All four share a fire rate of 1.5, set before they are activated.
        red1.setFireRateAll(1.5f);
        red2.setFireRateAll(1.5f);
        red3.setFireRateAll(1.5f);
        red4.setFireRateAll(1.5f);
        red1.activate();
        red2.activate();
        red3.activate();
        red4.activate();



        // The coroutine ends right after setup, so the four keep the motion and fire settings
        // above with no later change from here.
        yield break;
    }
    // Delay Trigonometry Section
              
    // Flytrap Battlegarbage, moves pretty consistently 
    static IEnumerator Wave9(Vector2 pos, Vector2 dir, int x, int y, float time)
    {
        // Four enemies are placed at (-9.5, ±4) facing right and at (9.5, ±4) facing left.
        Enemy para1 = lonePix.spawn(2, new Vector2(-9.5f, 4), Vector2.right, 1, 803);
        Enemy para2 = lonePix.spawn(2, new Vector2(-9.5f, -4), Vector2.right, 1, 803);
        Enemy para3 = lonePix.spawn(2, new Vector2(9.5f, 4), -Vector2.right, 1, 803);
        Enemy para4 = lonePix.spawn(2, new Vector2(9.5f, -4), -Vector2.right, 1, 803);

        para1.activate();
        para2.activate();
        para4.activate();
        para3.activate();
        // After one second of entry movement, all four are halted for ten seconds.
        yield return new WaitForSeconds(1f);
        para1.setLinear(Vector2.zero, Vector2.zero);
        para2.setLinear(Vector2.zero, Vector2.zero);
        para3.setLinear(Vector2.zero, Vector2.zero);
        para4.setLinear(Vector2.zero, Vector2.zero);
        yield return new WaitForSeconds(10f);
        // Each then retreats toward its own side at speed 1: the left-side pair gets -right and
        // the right-side pair +right, each with a zero second vector.
        para1.setLinear(-Vector2.right, Vector2.zero);
        para2.setLinear(-Vector2.right, Vector2.zero);
        para3.setLinear(Vector2.right, Vector2.zero);
        para4.setLinear(Vector2.right, Vector2.zero);

        yield break;

    }

              /// <summary>
              /// Uses the same timing as Wave9: one second in, a ten-second hold, then back out.
              /// Here there is one enemy at each edge midpoint, and each faces the centre.
              /// </summary>
              static IEnumerator Wave10(Vector2 pos, Vector2 dir, int x, int y, float time)
              {
                  Enemy Orange1 = lonePix.spawn(2, new Vector2(-9.5f, 0), Vector2.right, 1, 803);
                  Enemy Orange2 = lonePix.spawn(2, new Vector2(0, -5.5f), Vector2.up, 1, 803);
                  Enemy Orange3 = lonePix.spawn(2, new Vector2(9.5f, 0), -Vector2.right, 1, 803);
                  Enemy Orange4 = lonePix.spawn(2, new Vector2(0, 5.5f), -Vector2.up, 1, 803);

                  Orange1.activate();
                  Orange2.activate();
                  Orange4.activate();
                  Orange3.activate();
                  yield return new WaitForSeconds(1f);
                  Orange1.setLinear(Vector2.zero, Vector2.zero);
                  Orange2.setLinear(Vector2.zero, Vector2.zero);
                  Orange3.setLinear(Vector2.zero, Vector2.zero);
                  Orange4.setLinear(Vector2.zero, Vector2.zero);
                  yield return new WaitForSeconds(10f);
                  // Each exits toward the edge it entered from: the left one moves left, the
                  // bottom one down, the right one right and the top one up.
                  Orange1.setLinear(-Vector2.right, Vector2.zero);
                  Orange2.setLinear(-Vector2.up, Vector2.zero);
                  Orange3.setLinear(Vector2.right, Vector2.zero);
                  Orange4.setLinear(Vector2.up, Vector2.zero);
                
                  yield break;
              }

             // SICKNESS
              static IEnumerator Sickness(Vector2 pos, Vector2 dir, int x, int y, float time)
              {
                  // b is used for the four corner cells of the layout grid below.
                  Vector2 b = new Vector2(-1, 0);
                  Enemy v1 = null;
                  // Random.Range with int bounds excludes the upper bound, so this yields 0 to 3.
                  // The anchor is then placed just beyond the top, bottom, left or right edge.
                  switch (Random.Range(0, 4))
                  {
                      case 0: v1 = lonePix.spawn(5, new Vector2(0, 6.5f), new Vector2(0, 0), 0, 0); break;
                      case 1: v1 = lonePix.spawn(5, new Vector2(0, -6.5f), new Vector2(0, 0), 0, 0); break;
                      case 2: v1 = lonePix.spawn(5, new Vector2(-10.5f, 0), new Vector2(0, 0), 0, 0); break;
                      case 3: v1 = lonePix.spawn(5, new Vector2(10.5f, 0), new Vector2(0, 0), 0, 0); break;
                      default: v1 = lonePix.spawn(5, new Vector2(0, 8), new Vector2(0, 0), 0, 0); break; // Should NEVER hit this
                  }
                  
                  // inh is a 5 by 5 layout passed as it stands to spawnBoss. Its rows and columns
                  // are mirror images, so it is symmetric top to bottom and left to right.
                  Vector2[][] inh = new Vector2[][] { new Vector2[] { b, new Vector2(1, 0), new Vector2(1, 0), new Vector2(1, 0), b },
                                                 new Vector2[] { new Vector2(1, 0), new Vector2(1, 7), new Vector2(1, 7), new Vector2(1, 7), new Vector2(1, 0)},
                                                 new Vector2[] { new Vector2(1, 0), new Vector2(1, 7), new Vector2(-2, 0), new Vector2(1, 7), new Vector2(1, 0)},
                                                 new Vector2[] { new Vector2(1, 0), new Vector2(1, 7), new Vector2(1, 7), new Vector2(1, 7), new Vector2(1, 0)},
                                                 new Vector2[] { b, new Vector2(1, 0), new Vector2(1, 0), new Vector2(1, 0), b } };
                  // This flag keeps listCoro from being started more than once per Sickness run.
                  bool listCoroStarted = false;
                  // spawnBoss is handed pos together with v1.p. The cell lookups below go through
                  // v1.p after this call.
                  pix.spawnBoss(pos, new Vector2(0, -1), inh, v1.p, 100f);
                // Harden pixels
                     
                  v1.p.getPixelAtID(-2, 0).me.setStats(5f, 0);
                  // Together with the (-2, 0) call above, this group sets stats to 5 on the twelve
                  // outer-ring cells with ids from -2 to 2, leaving out the four corners (±2, ±2).
                  v1.p.getPixelAtID(2, 0).me.setStats(5f, 0);
                  v1.p.getPixelAtID(-2, 1).me.setStats(5f, 0);
                  v1.p.getPixelAtID(-2, -1).me.setStats(5f, 0);
                  v1.p.getPixelAtID(2, -1).me.setStats(5f, 0);
                  v1.p.getPixelAtID(2, 1).me.setStats(5f, 0);
                  v1.p.getPixelAtID(0, 2).me.setStats(5f, 0);
                  v1.p.getPixelAtID(0, -2).me.setStats(5f, 0);
                  v1.p.getPixelAtID(1, 2).me.setStats(5f, 0);
                  v1.p.getPixelAtID(-1, 2).me.setStats(5f, 0);
                  v1.p.getPixelAtID(1, -2).me.setStats(5f, 0);
                  v1.p.getPixelAtID(-1, -2).me.setStats(5f, 0);

                  // The eight cells around the centre get the higher value 8; the centre cell (0,
                  // 0) is not changed here.
                  v1.p.getPixelAtID(-1, 0).me.setStats(8f, 0);
                  v1.p.getPixelAtID(1, 0).me.setStats(8f, 0);
                  v1.p.getPixelAtID(0, -1).me.setStats(8f, 0);
                  v1.p.getPixelAtID(-1, 1).me.setStats(8f, 0);
                  v1.p.getPixelAtID(1, -1).me.setStats(8f, 0);
                  v1.p.getPixelAtID(-1, -1).me.setStats(8f, 0);
                  v1.p.getPixelAtID(1, 1).me.setStats(8f, 0);
                  v1.p.getPixelAtID(0, 1).me.setStats(8f, 0);


                  // The boss starts moving down at speed 1 until the loop's first pass stops it.
                  v1.activate();
                  v1.setLinear(-Vector2.up, Vector2.zero);

                 
                  // One stationary enemy at a random x on the bottom edge is added to list before
                  // the loop. The list is therefore non-empty on the first pass, and listCoro
                  // starts at once.
                  Enemy t1 = lonePix.spawn(1, new Vector2(Random.Range(-9.5f, 9.5f), -5.5f), Vector2.zero, 0, 1);
                  t1.activate();
                  t1.setLinear(Vector2.zero, Vector2.zero);
                  list.Add(t1);
                  // u2 makes the hand-off to moveCoro happen only once, on the first pass.
                  bool u2 = false;
                  // Each pass spawns at most one enemy and then waits 0.2 to 0.3 s. The loop ends
                  // when v1.p.fated is true or v1 is no longer active.
                  while (!v1.p.fated && v1.isActive)
                  {
                      if (!u2)
                      {
                          // Zeroing the motion first leaves moveCoro, which sets a new velocity
                          // every 0.2 s, as the only thing steering v1.
                          v1.setLinear(Vector2.zero, Vector2.zero);
                          dm.wm.StartCoroutine(moveCoro(v1));
                          u2 = true;
                      }
                      // With no player, a pass spawns nothing but still waits and repeats.
                      if (dm.playerExists())
                      {
                          // Draws from 0 to N - 1, where N is 8 if maxShipSize is over 30 and 38 -
                          // maxShipSize otherwise. Only 0 to 3 spawn a homing enemy; everything
                          // else goes to default. For example, maxShipSize 10 gives N = 28, so
                          // about 4 passes in 28 spawn a homer; from 30 up, N is 8, giving half.
                          switch (Random.Range(0,    dm.getPlayer().maxShipSize>30?8:38-dm.getPlayer().maxShipSize    ))
                          {
                              case 0:
                              
                                  // The four homing cases differ only in spawn edge and fire rate:
                                  // left edge at a random y, right edge, bottom edge at a random
                                  // x, and top edge. Case 0 alone draws its fire rate from 1.1 to
                                  // 1.5 instead of 0.6 to 0.8.
                                  t1 = lonePix.spawn(1, new Vector2(-9.5f, Random.Range(-5f, 5f)), Vector2.zero, 0, 1);
                                  t1.weapons[0].initialAngle = Random.Range(0f, 360f);
                                  t1.weapons[0].fireRate =  Random.Range(1.1f, 1.5f);
                                
                                  t1.setBehavior(new EnemyBehavior(dm.egod.decelerateHoming));
                                  t1.setMVs(new float[] { 100, -0.5f });
                                  t1.weapons[0].setBulletSpeed(0.8f);
                                  t1.setStats(5f, 0);
                                  t1.activate();
                                  // turnShieldOff lowers this enemy's stats from 5 to 2 once it
                                  // attaches to v1's box. list.Add puts it in the collection
                                  // listCoro works on.
                                  dm.wm.StartCoroutine(turnShieldOff(t1, v1));
                                  list.Add(t1);
                                  break;
                              case 1:
                                  t1 = lonePix.spawn(1, new Vector2(9.5f, Random.Range(-5f, 5f)), Vector2.zero, 0, 1);
                                  t1.weapons[0].initialAngle = Random.Range(0f, 360f);
                                  t1.weapons[0].fireRate = Random.Range(0.6f, 0.8f);
                                  t1.setBehavior(new EnemyBehavior(dm.egod.decelerateHoming));
                                  t1.setMVs(new float[] { 100, -0.5f });
                                  t1.weapons[0].setBulletSpeed(0.8f);
                                  t1.setStats(5f, 0);
                                  t1.activate();
                                  dm.wm.StartCoroutine(turnShieldOff(t1, v1));
                                  list.Add(t1);
                                  break;
                              case 2:
                                  t1 = lonePix.spawn(1, new Vector2(Random.Range(-9.5f, 9.5f), -5.5f), Vector2.zero, 0, 1);
                                  t1.weapons[0].initialAngle = Random.Range(0f, 360f);
                                  t1.weapons[0].fireRate = Random.Range(0.6f, 0.8f);
                                  t1.setBehavior(new EnemyBehavior(dm.egod.decelerateHoming));
                                  t1.setMVs(new float[] { 100, -0.5f });
                                  t1.weapons[0].setBulletSpeed(0.8f);
                                  t1.setStats(5f, 0);
                                  t1.activate();
                                  dm.wm.StartCoroutine(turnShieldOff(t1, v1));
                                  list.Add(t1);
                                  break;
                              case 3:
                                  t1 = lonePix.spawn(1, new Vector2(Random.Range(-9.5f, 9.5f), 5.5f), Vector2.zero, 0, 1);
                                  t1.weapons[0].initialAngle = Random.Range(0f, 360f);
                                  t1.weapons[0].fireRate =Random.Range(0.6f, 0.8f);
                                  t1.setBehavior(new EnemyBehavior(dm.egod.decelerateHoming));
                                  t1.setMVs(new float[]{ 100, -0.5f});
                                  t1.weapons[0].setBulletSpeed(0.8f);
                                  t1.setStats(5f, 0);
                                  t1.activate();
                                  dm.wm.StartCoroutine(turnShieldOff(t1, v1));
                                  list.Add(t1);
                                  break;
                              default:
                                  // Default spawns a type-6 enemy from a random edge with a drift
                                  // velocity pointing into the arena. From the left it gets x
                                  // speed 1 to 2 and y speed -2 to 2; from the right, x speed -2
                                  // to -1. These enemies are not added to list.
                                  switch (Random.Range(0, 4))
                                  {
                                      case 0:
                                          t1 = lonePix.spawn(6, new Vector2(-9.5f, Random.Range(-5f, 5f)), Vector2.zero, 0, 822);
                                          t1.weapons[0].initialAngle = Random.Range(0f, 360f);
                                          t1.setLinear(new Vector2(Random.Range(1f, 2f), Random.Range(-2, 2f)), Vector2.zero);
                                          // A fire rate near 100 is set here; turnWeaponOff
                                          // changes it once the enemy's box gains a parent.
                                          t1.weapons[0].fireRate =  Random.Range(100, 100.5f);
                                          t1.weapons[0].setBulletSpeed(1.4f);
                                          t1.activate();
                                          // Two helpers run side by side on this enemy. One aims
                                          // and fires once it becomes friend or inactive, and the
                                          // other changes fire settings once its box gains a
                                          // parent.
                                          dm.wm.StartCoroutine(coroForSickWeapons(t1));
                                          dm.wm.StartCoroutine(turnWeaponOff(t1));
                                          break;
                                      case 1:
                                          t1 = lonePix.spawn(6, new Vector2(9.5f, Random.Range(-5f, 5f)), Vector2.zero, 0, 822);
                                          t1.weapons[0].initialAngle = Random.Range(0f, 360f);
                                          t1.setLinear(new Vector2(Random.Range(-2, -1f), Random.Range(-2, 2f)), Vector2.zero);
                                          t1.weapons[0].fireRate =  Random.Range(100, 100.5f);
                                          t1.weapons[0].setBulletSpeed(1.4f);
                                          t1.activate();
                                          dm.wm.StartCoroutine(coroForSickWeapons(t1));
                                          dm.wm.StartCoroutine(turnWeaponOff(t1));
                                          break;
                                      case 2:
                                          t1 = lonePix.spawn(6, new Vector2(Random.Range(-9.5f, 9.5f), -5.5f), Vector2.zero, 0, 822);
                                          t1.weapons[0].initialAngle = Random.Range(0f, 360f);
                                          t1.setLinear(new Vector2(Random.Range(-2f, 2f), Random.Range( 1, 2f)), Vector2.zero);
                                          t1.weapons[0].fireRate =  Random.Range(100, 100.5f);
                                          t1.weapons[0].setBulletSpeed(1.4f);
                                          t1.activate();
                                          dm.wm.StartCoroutine(coroForSickWeapons(t1));
                                          dm.wm.StartCoroutine(turnWeaponOff(t1));
                                          break;
                                      case 3:
                                          t1 = lonePix.spawn(6, new Vector2(Random.Range(-9.5f, 9.5f), 5.5f), Vector2.zero, 0, 822);
                                          t1.weapons[0].initialAngle = Random.Range(0f, 360f);
                                          t1.setLinear(new Vector2(Random.Range(-2f, 2f), Random.Range(-2, -1f)), Vector2.zero);
                                          t1.weapons[0].fireRate = Random.Range(100, 100.5f);
                                          t1.weapons[0].setBulletSpeed(1.4f);
                                          t1.activate();
                                          dm.wm.StartCoroutine(coroForSickWeapons(t1));
                                          dm.wm.StartCoroutine(turnWeaponOff(t1));
                                          break;
                                  }
                                  break;
                          }

                      }
                      if (!listCoroStarted && list.Count > 0) // start machine that repels stragglers
                      {
                          dm.wm.StartCoroutine(listCoro(list));
                          listCoroStarted = true;
                      }
                      // Float bounds give any pause from 0.2 to 0.3 s.
                      yield return new WaitForSeconds(Random.Range(0.2f, 0.3f));
                  }
                  yield break;
              }
              /// <summary>
              /// Waits about a frame at a time until e.friend is set or e is inactive, then ends if
              /// there is no player. Otherwise it sets the weapon angle from Pixel.getAngle of the
              /// offset between e and the player, adds a jitter, takes the result modulo 360 and
              /// restarts firing.
              /// </summary>
              static IEnumerator coroForSickWeapons(Enemy e) //activates weapons that shoot at player
              {

                  while(!e.friend && e.isActive)
                      yield return new WaitForSeconds(0);
              if (dm.getPlayer() == null)
              {
                  yield break;
                  }
                  // Random.Range(-25, 25) uses int bounds, so the jitter is -25 to 24 degrees. For
                  // example, an angle of 90 with a draw of -10 gives 80.
                  e.setWeaponIAng((Pixel.getAngle(e.box.globalPos - dm.getPlayer().e.box.globalPos) + Random.Range(-25,25))%360);
                  // stopfire followed by fire restarts firing after the new angle is set.
                  e.stopfire();
                  e.fire();
                  yield return new WaitForSeconds(0);
              }
              static IEnumerator moveCoro(Enemy root)
              {
                  // s and q start at the boss's position only on the first pass; after the reset
                  // below they start from 0. The loop runs until root.cyanHoming() and
                  // root.p.fated are both true.
                  float s = root.box.globalPos.x; float q = root.box.globalPos.y;
                  // f(x) = sin(10x) will have 10 up and 10 down waves in one 2PI cycle
                  // Cyan must die for this to end.
                  while (!root.cyanHoming()  || !root.p.fated)
                  {
                      // Reseeding with 3 on each pass gives every pass the same random draws, so
                      // only Time.time changes the target from one pass to the next.
                      System.Random r = new System.Random(3);
                      // Each s line adds two terms. Each term is a random weight, times an int
                      // from -6 to 5, times sin or cos of a random factor, times a multiplier from
                      // -1.0 to 0.9 in tenths, times 2·Time.time. The q lines use ints from -2 to
                      // 1, so vertical swings are narrower.
                      s += float.Parse(r.NextDouble().ToString())*r.Next(-6, 6) * Mathf.Sin(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f) + float.Parse(r.NextDouble().ToString()) * r.Next(-6, 6) * Mathf.Cos(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f);
                      q += float.Parse(r.NextDouble().ToString()) * r.Next(-2, 2) * Mathf.Sin(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f) + float.Parse(r.NextDouble().ToString()) * r.Next(-2, 2) * Mathf.Cos(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f);
                      s += float.Parse(r.NextDouble().ToString()) * r.Next(-6, 6) * Mathf.Sin(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f) + float.Parse(r.NextDouble().ToString()) * r.Next(-6, 6) * Mathf.Cos(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f);
                      q += float.Parse(r.NextDouble().ToString()) * r.Next(-2, 2) * Mathf.Sin(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f) + float.Parse(r.NextDouble().ToString()) * r.Next(-2, 2) * Mathf.Cos(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f);
                      s += float.Parse(r.NextDouble().ToString()) * r.Next(-6, 6) * Mathf.Sin(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f) + float.Parse(r.NextDouble().ToString()) * r.Next(-6, 6) * Mathf.Cos(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f);
                      q += float.Parse(r.NextDouble().ToString()) * r.Next(-2, 2) * Mathf.Sin(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f) + float.Parse(r.NextDouble().ToString()) * r.Next(-2, 2) * Mathf.Cos(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f);
                      s += float.Parse(r.NextDouble().ToString()) * r.Next(-6, 6) * Mathf.Sin(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f) + float.Parse(r.NextDouble().ToString()) * r.Next(-6, 6) * Mathf.Cos(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f);
                      q += float.Parse(r.NextDouble().ToString()) * r.Next(-2, 2) * Mathf.Sin(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f) + float.Parse(r.NextDouble().ToString()) * r.Next(-2, 2) * Mathf.Cos(float.Parse(r.NextDouble().ToString()) * float.Parse((r.Next(-10, 10) / 10f).ToString()) * Time.time * 2f);
                      // Taking the direction from the boss to (s, q) and normalizing it makes the
                      // boss move at speed 1 whatever the distance; a zero offset stays zero after
                      // Normalize.
                      Vector3 test = new Vector3(s, q, root.box.globalPos.z) - root.box.globalPos;
                      test.Normalize();
                      root.setLinear(new Vector2(test.x, test.y) * 1f, Vector2.zero);
                      s = 0; q = 0;    // reset
                      // The boss is re-aimed five times a second.
                      yield return new WaitForSeconds(1f / 5);
                  }
                  // There is one short pause after the loop, and then the coroutine ends.
                  yield return new WaitForSeconds(0.1f);
              }
              /// <summary>
              /// Polls every 0.1 s while the enemy's box has no parent and the enemy is active,
              /// then chooses what to do by the parent's name.
              /// </summary>
              static IEnumerator turnWeaponOff(Enemy pixel)
              {
                  while (pixel.box.parent == null && pixel.isActive)
                  {
                      yield return new WaitForSeconds(0.1f);
                  }
                  // Under a parent named "Cyan.0", the enemy stops firing, all its weapons are set
                  // to rate 100, and it is activated again.
                  if (pixel.gameObject.activeSelf && pixel.box.parent != null && pixel.box.parent.name == "Cyan.0")
                  {
                      pixel.stopfire();
                      pixel.setFireRateAll(100);
                      pixel.activate();
                  }
                  // Under any other parent, fire rate is set to 0.6 and bullet speed to 5, and
                  // firing starts. If the wait ended because the enemy became inactive with no
                  // parent, neither branch runs.
                  if (pixel.gameObject.activeSelf && pixel.box.parent != null && pixel.box.parent.name != "Cyan.0")
                  {
                      pixel.setFireRateAll(0.6f);
                      pixel.setBulSpdAll(5);
                      pixel.fire();
                  }
              }
              /// <summary>
              /// Polls every 0.1 s until pixel's box is parented to sick's box; there is no other
              /// exit, so an enemy that never attaches keeps it polling. It then sets stats to 2,
              /// down from the 5 given at spawn, and activates the enemy.
              /// </summary>
              static IEnumerator turnShieldOff(Enemy pixel, Enemy sick)
              {
                  while (pixel.box.parent != sick.box)
                  {
                      yield return new WaitForSeconds(0.1f);
                  }
                  pixel.setStats(2, 0);
                  pixel.activate();
              
                  yield return new WaitForSeconds(0.1f);
              }
}
