/*
 * Wave and pattern coroutines for the A_Waves partial class, together with the lookup tables that
 * turn numeric ids into them. launchWave maps a wave id to a wave coroutine. Each wave coroutine
 * places numbered patterns through pix, starts helper coroutines on wm, and usually hands control
 * on with wm.nextWave. The tutorial waves move through their stages in order, waiting on the
 * static collectedallpix flag between stages. The tutorial text helpers use unscaled time so that
 * their fades keep a steady pace whatever the game time is doing.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public partial class A_Waves : MonoBehaviour {
    /// <summary>
    /// Every wave coroutine here uses these static references: pix takes pattern placements, wm
    /// runs helper coroutines and advances waves, and lonePix spawns single enemies. All three must
    /// be assigned before any wave starts, because the methods below dereference them with no null
    /// checks.
    /// </summary>
    public static PixelPatterns pix;
    public static WaveMaster wm;
    public static PixelMaker lonePix;

    public static Vector2 blank = new Vector2(-1.0f, 0.0f);
    /// <summary>
    /// Static and shared by all waves. The tutorials set it back to 0 at the start and before each
    /// stage that waits on collectedallpix, so a count left over from one stage does not carry into
    /// the next.
    /// </summary>
    static int numpixCol = 0;
    /// <summary>
    /// collectedallpix is the gate the tutorial stages poll once per frame. Because it is static,
    /// it keeps its value between waves, and each tutorial clears it to false before waiting on it
    /// again.
    /// </summary>
    static bool allShot, collectedallpix, isGrav, canshowtext;
    static int shotdown = 0;

    /// <summary>
    /// Looks up a wave id and returns that wave's coroutine without starting it; the caller is
    /// expected to run it, for example through StartCoroutine. Ids run from 100 to 174, and each id
    /// maps to exactly one wave method.
    /// </summary>
    public static IEnumerator launchWave(int id) {
        switch (id) {
            /* NonPoly Pixels*/
            case 100: return Caltavel_Simplesine();   //2 pvvx sines
            case 101: return Caltavel_Randomness();   //random acceleration cross
            /* UnInteresting Patterns*/
            case 102: return Caltavel_asd();          //stingray arrow X + compass
            case 103: return Caltavel_jkl();          //compass shooting in 
            /* PowerUpPixel Waves*/
            case 104: return Caltavel_powerupSpawn(); //collect poly pix
            /* Poly Patterns */
            case 105: return Caltavel_steve();        //random patterns
            case 106: return Caltavel_sqhard();        //random square
            case 107: return Caltavel_JailSpawn();     //jail horizontally
            case 108: return Caltavel_BossFight();
            case 109: return Caltavel_2steves();     //2 patterns that grow + randx and randy
            case 110: return Caltavel_easyB();     //easier boss fight with jail
            case 111: return Caltavel_Death();     //stingray + pvvH
            case 112: return Caltavel_CallR();     //2 random Rotaters
            case 113: return Caltavel_CallFF();    //2 flower fadeouts
            case 114: return Caltavel_Fireworks(); //2 firework bursts with increase in velocity
            case 115: return Caltavel_2FF();       //flower fades with bursts
            case 116: return Caltavel_BossWave1(); //boss wave 1 mirror
            case 117: return Caltavel_CallSnake(); //2 snakes
            case 118: return Caltavel_CallStopnshoot();//stepcycle + explode
            case 119: return Caltavel_Callorbit(); //orbit
            case 120: return Caltavel_Callinvorbit(); //orbit
            case 121: return Caltavel_OrbitPat(); //orbit
            case 122: return Caltavel_boxSnake();
            case 123: return Caltavel_randboxSnake();
            case 124: return Caltavel_stepboxSnake();
            case 125: return Caltavel_triboxSnake();
            case 126: return Caltavel_orbitplayer(); //orbit
            case 127: return Caltavel_Curvy();
            case 128: return Caltavel_Bounce();
            case 129: return Caltavel_Gray1();
            case 130: return Caltavel_Firework();
            case 131: return Caltavel_sineorb();
            /* Easy Wave Calls */
            case 132: return Caltavel_ESimplesine();
            case 133: return Caltavel_Ewhip();
            case 134: return Caltavel_ErandomExs();
            /* Easy Patterns */
            case 135: return Caltavel_Ebuzz();
            case 136: return Caltavel_Espinny2Wave();
            case 137: return Caltavel_EDeathTriangles();
            case 138: return Caltavel_ESwirly();
            case 139: return Caltavel_EStarShit();
            case 140: return Caltavel_EDRolling();
            case 141: return Caltavel_EPowerup();
            case 142: return Caltavel_EpowerUpWave();
            /* Easy Dif Calls */
            case 143: return Caltavel_ECircleDirect();
            case 144: return Caltavel_EDchaosStop();
            case 145: return Caltavel_EDbuzzWheelsides();
            case 146: return Caltavel_EChaseSnake();
            case 147: return Caltavel_EChase();

            case 148: return Caltavel_EPowerpix();
            case 149: return Caltavel_Curtain();
            case 150: return Caltavel_Tunn();
            /* HARD patterns */
            case 151: return Z();
            case 152: return test();
            case 153: return Ezmodegrey();
            case 154: return Caltavel_HrandomExs();

            /* test */
            case 155: return CaltavelTester();

            /* Mirror Boss */
            case 156: return Caltavel_MirrorBoss1();
            case 157: return Caltavel_MirrorBoss2();

            /*Boss Refights*/
            case 158: return Caltavel_TheGrid();
            case 159: return Caltavel_TheRainbow();
            case 160: return Caltavel_TheNuke();
            case 161: return Caltavel_Leavebehind();

            case 162: return Caltavel_TotheBeat();
            case 163: return Caltavel_Areyouclose();
            case 164: return Caltavel_Dontshootwhenstill();

            case 165: return Caltavel_DontcollectthisPix();
            case 166: return Caltavel_Sloth();
            case 167: return Caltavel_Callescort();
            /* TUTORIAL */
            case 168: return Caltavel_Tutone();
            case 169: return Caltavel_TutTwo();
            /* Gray Area */
            case 170: return Caltavel_DivOne();
            case 171: return Caltavel_FollowYou();
            case 172: return Caltavel_CircleTrap();
            /* Arcade Game */
            case 173: return Caltavel_Arcade();
            /* GALAXY WAVES */
            case 174: return caltavel_galaxybuildup();
        }

        // Any id outside the cases, such as 99 or 175, falls through to here. The caller gets null
        // rather than a coroutine, so it has to check before running the result.
        return null;
    }




    /// <summary>
    /// Main pattern table. It maps a pattern type to a pattern coroutine and passes on only the
    /// arguments that pattern reads. For example, type 114 uses opt1 and detail1 and ignores count
    /// and opt2, while types 170 to 177 and 182 to 185 take no position or direction at all.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir,
        int count, int opt1, int opt2, float detail1, float detail2) {
        switch (type) {
            case 100: return caltavel_corkscrew(pos, dir, count, opt1, opt2);
            case 101: return caltavel_squareacc(pos, dir, count, opt1, opt2);
            case 102: return caltavel_sqSnap(pos, dir, count, opt1);
            case 103: return caltavel_sqGrayPro(pos, dir, count, opt1, detail1);
            case 104: return caltavel_grayorbit(pos, dir, count, opt1);

            case 105: return caltavel_stingray(pos, dir, count, opt1, opt2, detail1);
            case 106: return caltavel_jail(pos, dir, count, opt1, opt2);
            case 107: return caltavel_Boss(pos, dir, count, opt1, opt2);
            case 108: return caltavel_Ben1(pos, dir, count, opt1, opt2);
            case 109: return caltavel_Ben2(pos, dir, count, opt1, opt2);
            case 110: return caltavel_Helper(pos, dir, count, opt1, opt2);
            case 111: return caltavel_jailH(pos, dir, count, opt1, opt2);
            case 112: return caltavel_rotate(pos, dir, count, opt1, opt2);
            case 113: return caltavel_FireFlower(pos, dir, count, opt1, opt2, detail1, detail2);
            case 114: return caltavel_StayOutOfTheFire(pos, dir, opt1, detail1);
            case 115: return caltavel_BossOne(pos, dir);
            case 116: return snake(pos, dir, count, opt1, opt2);
            case 117: return stopnshoot(pos, dir, count, opt1, opt2);
            case 118: return orbit(pos, dir, count, opt1, opt2);
            case 119: return invorbit(pos, dir, count, opt1, opt2);
            case 120: return orbitPat(pos, dir, count, opt1, opt2);
            case 121: return boxSnake(pos, dir, count, opt1);
            case 122: return randboxSnake(pos, dir, count, opt1);
            case 123: return stepboxSnake(pos, dir, count, opt1);
            case 124: return triboxSnake(pos, dir, count, opt1);
            case 125: return orbitplayer(pos, dir, count, opt1);
            case 126: return Curvy(pos, dir, count);
            case 127: return Bounce(pos, dir, count, opt1);
            case 128: return Gray1(pos, dir, count);
            case 129: return Fireworkline(pos, dir, count, opt1);
            case 130: return Fireworkpow(pos, dir, count, opt1);
            case 131: return sineorb(pos, dir, count, opt1);

            /* Easy Patterns */
            case 132: return patforb(pos, dir, count, opt1, opt2);
            case 133: return caltavel_Ecorkscrew(pos, dir, count, opt1, opt2);
            case 134: return caltavel_E3(pos, dir, count, opt1, opt2);
            case 135: return caltavel_EspecialEx(pos, dir, count, opt1, opt2);
            case 136: return caltavel_Ebuzz(pos, dir, count, opt1, opt2);
            case 137: return caltavel_Ediamond(pos, dir, count, opt1, opt2);
            case 138: return caltavel_EThreeTriangle(pos, dir, count, opt1, detail1);
            case 139: return caltavel_Ewhip(pos, dir, count, opt1, opt2, detail1, detail2);
            case 140: return caltavel_EBeeStar(pos, dir, count, opt1, opt2, detail1);
            case 141: return caltavel_EhomingShip(pos, dir, count, opt1, opt2);
            case 142: return caltavel_EsqSnap(pos, dir, count, opt1);
            case 143: return caltavel_EsqGrayPro(pos, dir, count, opt1, detail1);
            case 144: return caltavel_EDwheel(pos, dir, count, opt1, opt2);
            case 145: return caltavel_EIxmelixGonnaGetYou(pos, dir, count, opt1, opt2);
            case 146: return caltavel_EIxmelixGonnaBombYou(pos, dir, count, opt1, opt2);
            case 147: return caltavel_EPoweruppix(pos, dir, count);
            case 148: return caltavel_curtaincall(pos, dir, count);
            case 149: return caltavel_tunblocker(pos, dir, count);
            case 150: return caltavel_tunmaker(pos, dir, count);
            case 151: return caltavel_ezmode(pos, dir);
            /* HARD patterns */
            case 152: return caltavel_hspecialEx(pos, dir, count, opt1, opt2);
            /* test */
            case 153: return caltavel_Tester(pos, dir, count, opt1, opt2);
            /* Mirror Boss */
            case 154: return caltavel_mirrorboss1(pos, dir);
            case 155: return caltavel_randomeplace(pos, dir);
            case 156: return caltavel_collectboss(pos, dir);
            /* Boss Refights */
            case 157: return caltavel_theGridpattern(pos, dir);
            case 158: return caltavel_theRainbow(pos, dir);
            case 159: return caltavel_theNuke(pos, dir);
            case 160: return caltavel_layem(pos, dir, opt1, opt2);
            case 161: return caltavel_beatpat(pos, dir, opt1, opt2);
            case 162: return caltavel_bouncered(pos, dir, opt1, opt2);
            case 163: return caltavel_areclose(pos, dir, opt1, opt2);

            case 164: return caltavel_differentWeap(pos, dir, count);
            case 165: return caltavel_shouldntCollectthis(pos, dir, count, opt1);
            case 166: return caltavel_gonnagetyou(pos, dir, count);
            case 167: return caltavel_sloththing(pos, dir);
            case 168: return caltavel_escort(pos, dir, count, opt1);
            /* TUTORIAL */
            case 169: return caltavel_deathdisks(pos, dir);
            case 170: return caltavel_tutgray();
            case 171: return caltavel_tutshoot();
            case 172: return caltavel_tutboss();
            case 173: return caltavel_tutend();
            case 174: return caltavel_tuttwospawner(pos, dir, count, opt1);
            case 175: return caltavel_tuttwoend();
            case 176: return caltavel_tuttwobossmover();
            case 177: return caltavel_tuttwoendhelper();
            /* Gray Area */
            case 178: return caltavel_divider(pos, dir, count, opt1, opt2);
            case 179: return caltavel_squareaccwithdiv(pos, dir, count, opt1, opt2, detail1);
            case 180: return caltavel_followspawn(pos, dir, count, detail1);
            case 181: return caltavel_trapwithcircle(pos, dir, count);
            /* Arcade */
            case 182: return caltavel_arcadecall();
            case 183: return caltavel_tutBullets();
            case 184: return caltavel_tutShields();
            /*Tut Stuff */
            case 185: return caltavel_tutCurtain();
        }

        // A type outside 100–185 returns null, the same contract launchWave has for unknown wave
        // ids.
        return null;
    }


    /// <summary>
    /// Each shorter overload forwards to the full eight-argument form and fills every omitted
    /// option with 0. That way the table only needs to be written once.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir,
        int count, int opt1, int opt2, float detail1) {
        return placePattern(type, pos, dir, count, opt1, opt2, detail1, 0);
    }
    /// <summary>
    /// Only the types of the arguments separate this overload from the (opt1, opt2, detail1) one.
    /// Passing floats selects this form, so the values land in detail1 and detail2 with opt2 set to
    /// 0.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir,
        int count, int opt1, float detail1, float detail2) {
        return placePattern(type, pos, dir, count, opt1, 0, detail1, detail2);
    }
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir,
        int count, int opt1, float detail1) {
        return placePattern(type, pos, dir, count, opt1, 0, detail1, 0);
    }
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir,
        int count, int opt1, int opt2) {
        return placePattern(type, pos, dir, count, opt1, opt2, 0, 0);
    }
    /// <summary>
    /// With just a count and one float, the float becomes detail1 and both int options become 0.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir,
        int count, float detail1) {
        return placePattern(type, pos, dir, count, 0, 0, detail1, 0);
    }
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir,
        int count, float detail1, float detail2) {
        return placePattern(type, pos, dir, count, 0, 0, detail1, detail2);
    }
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir,
        int count, int opt1) {
        return placePattern(type, pos, dir, count, opt1, 0, 0, 0);
    }
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir,
        int count) {
        return placePattern(type, pos, dir, count, 0, 0, 0, 0);
    }
    /// <summary>
    /// The shortest form defaults count to 1, not 0, so a pattern placed with only position and
    /// direction still gets a count of one.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir) {
        return placePattern(type, pos, dir, 1, 0, 0, 0, 0);
    }








    /// <summary>
    /// Places pattern 182, sets the music volume and colour mode through DungeonMaster, then waits
    /// three scaled seconds before calling showBoss(16). It never calls wm.nextWave itself.
    /// </summary>
    static IEnumerator Caltavel_Arcade() {
        pix.placePattern(182);
        DungeonMaster.dm.setMusicVolume(-80f);
        DungeonMaster.dm.setColorMode(14, false);
        yield return new WaitForSeconds(3f);
        DungeonMaster.dm.showBoss(16);
        yield break;
    }
    /// <summary>
    /// Sets up four type-181 placements around the arena in one of three layouts. The first two
    /// layouts also place a type-105 pattern at the top or bottom edge pointing inward. It then
    /// queues wave 10 at once, without waiting for any of them.
    /// </summary>
    static IEnumerator Caltavel_CircleTrap() {
        // Range(0, 4) returns 0 to 3, and only 0 and 1 have their own branches. Results 2 and 3
        // both fall to the final else, so the edge-midpoint layout is chosen half the time.
        int r = UnityEngine.Random.Range(0, 4);

        if (r == 0) {
            // Every placement in all three layouts passes Vector2.right as its direction,
            // whichever side it starts on.
            pix.placePattern(181, new Vector2(-DungeonMaster.xBound, 3f), Vector2.right, 7);
            pix.placePattern(181, new Vector2(-DungeonMaster.xBound, -3f), Vector2.right, 7);
            pix.placePattern(181, new Vector2(DungeonMaster.xBound, -3f), Vector2.right, 7);
            pix.placePattern(181, new Vector2(DungeonMaster.xBound, 3f), Vector2.right, 7);
            // Type 105 is placed at the top centre facing down with count 1 and three further 1
            // values. With the overloads above, all-int arguments resolve to opt1 = 1, opt2 = 1
            // and detail1 = 1.
            pix.placePattern(105, new Vector2(0, DungeonMaster.yBound), -Vector2.up, 1, 1, 1, 1);
        } else if (r == 1) {
            pix.placePattern(181, new Vector2(7f, DungeonMaster.yBound), Vector2.right, 7);
            pix.placePattern(181, new Vector2(-7f, DungeonMaster.yBound), Vector2.right, 7);
            pix.placePattern(181, new Vector2(-7f, -DungeonMaster.yBound), Vector2.right, 7);
            pix.placePattern(181, new Vector2(7f, -DungeonMaster.yBound), Vector2.right, 7);

            // This mirrors the first layout's type-105 placement: it starts at the bottom centre
            // and faces up.
            pix.placePattern(105, new Vector2(0, -DungeonMaster.yBound), Vector2.up, 1, 1, 1, 1);
        } else {
            // The midpoint layout uses count 6 instead of 7 and adds no type-105 pattern.
            pix.placePattern(181, new Vector2(0, DungeonMaster.yBound), Vector2.right, 6);
            pix.placePattern(181, new Vector2(DungeonMaster.xBound, 0), Vector2.right, 6);
            pix.placePattern(181, new Vector2(0, -DungeonMaster.yBound), Vector2.right, 6);
            pix.placePattern(181, new Vector2(-DungeonMaster.xBound, 0), Vector2.right, 6);
        }

        // nextWave is called right after placement, so the next wave is queued while these
        // patterns are still active.
        wm.nextWave(10);
        yield break;
    }
    /// <summary>
    /// Places type-180 patterns with count 140 and a float detail, either one from the left edge
    /// with 1f or four from the top and bottom corners at x = ±7 with 0.5f. It then queues wave 9.
    /// </summary>
    static IEnumerator Caltavel_FollowYou() {
        int r = UnityEngine.Random.Range(0, 2);

        if (r == 0) {
            // In the placePattern table, type 180 passes count and detail1 to
            // caltavel_followspawn, so the float here arrives as detail1.
            pix.placePattern(180, new Vector2(-DungeonMaster.xBound, 3f), Vector2.right,
                 140, 1f);
        } else if (r == 1) {
            pix.placePattern(180, new Vector2(7f, DungeonMaster.yBound), Vector2.right,
                 140, 0.5f);
            pix.placePattern(180, new Vector2(-7f, DungeonMaster.yBound), Vector2.right,
                 140, 0.5f);
            pix.placePattern(180, new Vector2(-7f, -DungeonMaster.yBound), Vector2.right,
                 140, 0.5f);
            pix.placePattern(180, new Vector2(7f, -DungeonMaster.yBound), Vector2.right,
                 140, 0.5f);
        } else {
            pix.placePattern(180, new Vector2(0, DungeonMaster.yBound), Vector2.right,
                 140, 0f);
            pix.placePattern(180, new Vector2(DungeonMaster.xBound, 0), Vector2.right,
                 140, 1f);
            pix.placePattern(180, new Vector2(0, -DungeonMaster.yBound), Vector2.right,
                 140, 0f);
            pix.placePattern(180, new Vector2(-DungeonMaster.xBound, 0), Vector2.right,
                 140, 1f);
        }

        // As in CircleTrap, the next wave is queued right away instead of after these patterns
        // finish.
        wm.nextWave(9);
        yield break;
    }
    /// <summary>
    /// Launches two type-178 patterns from opposite corners of one diagonal, each heading toward
    /// the other corner. After two seconds it drops type-179 patterns from random arena edges every
    /// half second. The two branches differ only in which diagonal they use and in the detail1
    /// value given to the edge spawns.
    /// </summary>
    static IEnumerator Caltavel_DivOne() {
        int r = UnityEngine.Random.Range(0, 2);

        if (r == 0) {
            // The direction is the normalized corner-to-corner vector scaled to length 4. From (9,
            // -6) to (-9, 6) the difference is (-18, 12), of length about 21.63, which gives
            // roughly (-3.33, 2.22).
            pix.placePattern(178, new Vector2(9, -6), ((new Vector2(-9, 6)) - new Vector2(9, -6)).normalized * 4f,
                10, 1, 1);

            pix.placePattern(178, new Vector2(-9, 6), ((new Vector2(9, -6)) - new Vector2(-9, 6)).normalized * 4f,
                10, 1, 1);

            // A two-second pause so the diagonal pair is on screen before the edge spawns start.
            yield return new WaitForSeconds(2f);

            Vector2 dir = new Vector2(1, 0);
            // The upper limit is redrawn from 9 to 15 every time the loop condition is checked.
            // Because of that, the number of spawns depends on several draws rather than on one
            // fixed count.
            for (int i = 0; i < UnityEngine.Random.Range(9, 16); i++) {
                int pick = UnityEngine.Random.Range(0, 2);
                float x = 0, y = 0;
                if (pick == 0) {
                    //top or bottom spawn
                    x = UnityEngine.Random.Range(-DungeonMaster.xBound + 3f, DungeonMaster.xBound - 3f);
                    // pick is reused for the second choice. Its new value is exactly 0 or 1, so
                    // exactly one of the two following ifs runs, even though the second one has no
                    // else.
                    pick = UnityEngine.Random.Range(0, 2);

                    if (pick == 0) {
                        y = DungeonMaster.yBound;
                        // dir is always the inward normal of the edge chosen. The top edge faces
                        // down, the bottom faces up, the right faces left and the left faces
                        // right.
                        dir = -Vector2.up;
                        // Every edge spawn uses type 179 with count 1, opt1 116 and opt2 140. In
                        // this branch detail1 is 0f, and the table passes it on to
                        // caltavel_squareaccwithdiv.
                        pix.placePattern(179, new Vector2(x, y), dir,
                            1, 116, 140, 0f);
                    } if (pick == 1) {
                        y = -DungeonMaster.yBound;
                        dir = Vector2.up;
                        pix.placePattern(179, new Vector2(x, y), dir,
                            1, 116, 140, 0f);
                    }

                } else if (pick == 1) {
                    //left or right spawn
                    y = UnityEngine.Random.Range(-DungeonMaster.yBound + 2f, DungeonMaster.yBound - 2f);
                    pick = UnityEngine.Random.Range(0, 2);

                    if (pick == 0) {
                        x = DungeonMaster.xBound;
                        dir = -Vector2.right;
                        pix.placePattern(179, new Vector2(x, y), dir,
                            1, 116, 140, 0f);
                    } if (pick == 1) {
                        x = -DungeonMaster.xBound;
                        dir = Vector2.right;
                        pix.placePattern(179, new Vector2(x, y), dir,
                            1, 116, 140, 0f);
                    }
                }

                // Scaled-time wait between edge spawns, so the spawn rate follows the game's time
                // scale.
                yield return new WaitForSeconds(0.5f);
            }
        } else {
            // The other diagonal: it runs from (-9, -6) toward (9, 6), and its partner starts from
            // (9, 6) toward (-9, -6).
            pix.placePattern(178, new Vector2(-9, -6), ((new Vector2(9, 6)) - new Vector2(-9, -6)).normalized * 4f,
                10, 1, 1);

            pix.placePattern(178, new Vector2(9, 6), ((new Vector2(-9, -6)) - new Vector2(9, 6)).normalized * 4f,
                10, 1, 1);

            yield return new WaitForSeconds(2f);

            Vector2 dir = new Vector2(1, 0);
            for (int i = 0; i < UnityEngine.Random.Range(9, 16); i++) {
                int pick = UnityEngine.Random.Range(0, 2);
                float x = 0, y = 0;
                if (pick == 0) {
                    //top or bottom spawn
                    x = UnityEngine.Random.Range(-DungeonMaster.xBound + 3f, DungeonMaster.xBound - 3f);
                    pick = UnityEngine.Random.Range(0, 2);

                    if (pick == 0) {
                        y = DungeonMaster.yBound;
                        dir = -Vector2.up;
                        // In this branch every edge spawn passes detail1 = 1f instead of 0f. Apart
                        // from that the loop is the same as the first branch.
                        pix.placePattern(179, new Vector2(x, y), dir,
                            1, 116, 140, 1f);
                    } if (pick == 1) {
                        y = -DungeonMaster.yBound;
                        dir = Vector2.up;
                        pix.placePattern(179, new Vector2(x, y), dir,
                            1, 116, 140, 1f);
                    }

                } else if (pick == 1) {
                    //left or right spawn
                    y = UnityEngine.Random.Range(-DungeonMaster.yBound + 2f, DungeonMaster.yBound - 2f);
                    pick = UnityEngine.Random.Range(0, 2);

                    if (pick == 0) {
                        x = DungeonMaster.xBound;
                        dir = -Vector2.right;
                        pix.placePattern(179, new Vector2(x, y), dir,
                            1, 116, 140, 1f);
                    } if (pick == 1) {
                        x = -DungeonMaster.xBound;
                        dir = Vector2.right;
                        pix.placePattern(179, new Vector2(x, y), dir,
                            1, 116, 140, 1f);
                    }
                }

                yield return new WaitForSeconds(0.5f);
            }
        }
        yield break;
    }

    /// <summary>
    /// First tutorial. It resets the shared counters, then runs its stages in a fixed order. Each
    /// stage places a pattern, shows a caption, and either waits a set time or waits until
    /// collectedallpix turns true. Once the last gated stage clears, it records completion in
    /// PlayerPrefs and places the closing pattern.
    /// </summary>
    static IEnumerator Caltavel_Tutone() {
        DungeonMaster.dm.difficulty = 0; //easy mode
        // curWave is set to this wave's own launchWave id, 168.
        DungeonMaster.dm.curWave = 168;
        // The timer is hidden here and shown again only by DisplayTimer. That happens through the
        // final slowText call, which passes enableTimer = true.
        DungeonMaster.dm.timer.GetComponent<Renderer>().enabled = false;

        numpixCol = 0;
        collectedallpix = false;
        canshowtext = false;
        // tutting stays true until the boss stage is cleared and is set back to false just before
        // pattern 173 is placed.
        wm.tutting = true;

        DungeonMaster.dm.setTimeUntil(4);
        
        // FadeTutText runs alongside this wave. The 3.3-second wait covers the 0.5-second fade-in
        // plus about 2.8 seconds at full opacity. The 0.7 seconds after the fade-out call leave
        // room for its 0.5-second fade to finish.
        wm.StartCoroutine(FadeTutText(1f, 0.5f, "You are a white pixel"));
        yield return new WaitForSeconds(3.3f);
        wm.StartCoroutine(FadeTutText(0f, 0.5f, null));
        yield return new WaitForSeconds(0.7f);

       // Every type placed in this tutorial (183, 170, 171, 172, 173) is one that the placePattern
       // table maps to a method taking no position or direction, so only the type is passed.
       pix.placePattern(183); //bullet patterning
       yield return new WaitForSeconds(1.5f);
       // slowText is started and not awaited. Its one-second real-time delay and two-second hold
       // overlap with the eight-second scaled wait that follows.
       wm.StartCoroutine(slowText("Bullets destroy you", 2f));
       yield return new WaitForSeconds(8f);

       pix.placePattern(170); //tut gray
       yield return new WaitForSeconds(0.5f);
       // The loop below spins once per frame until collectedallpix is true. Nothing in this method
       // sets the flag, so this stage stays open until some other member of A_Waves sets it.
       wm.StartCoroutine(slowText("Collect friends to defend youself", 2f));
       while (!collectedallpix) yield return null;
       
        wm.StartCoroutine(FadeTutText(1f, 0.5f, "Friends shoot for you"));
        yield return new WaitForSeconds(3.3f);
        wm.StartCoroutine(FadeTutText(0f, 0.5f, null));
        yield return new WaitForSeconds(0.7f);

        // Both the flag and the counter are cleared before the next gated stage. Without this, the
        // true value left from the previous stage would let the next while loop pass at once.
        collectedallpix = false;
        numpixCol = 0;

        pix.placePattern(171); //tut shoot
        while (!collectedallpix) yield return null;

        collectedallpix = false;
        numpixCol = 0;

        pix.placePattern(172); //tut Boss
        yield return new WaitForSeconds(2f);
        wm.StartCoroutine(slowText("Shoot the core to collect the boss", 2f));
        while (!collectedallpix) yield return null;

        // The completion flag is saved only after all three gated stages have cleared.
        PlayerPrefs.SetInt("FinishedFirstTut", 1);
        wm.tutting = false;
        pix.placePattern(173); //Tut end run away
        yield return new WaitForSeconds(1.5f);
        // This is the only caption that passes enableTimer, so the timer is revealed together with
        // this last message.
        wm.StartCoroutine(slowText("Survive! \n ... If you can...", 2f, true));
        yield break;
    }


    /// <summary>
    /// Second tutorial. It runs mostly on fixed waits, with a single collectedallpix gate after the
    /// shield stage, and it saves its own completion flag before placing the final patterns.
    /// </summary>
    static IEnumerator Caltavel_TutTwo() {
        DungeonMaster.dm.difficulty = 0; //easy mode
        DungeonMaster.dm.curWave = 169;

        numpixCol = 0;
        collectedallpix = false;
        canshowtext = false;
        wm.tutting = true;

        // count is drawn from 8 to 10, because the int Range excludes its upper limit 11. opt1 is
        // 2 and both the position and the direction are zero vectors.
        pix.placePattern(174, Vector2.zero, Vector2.zero, UnityEngine.Random.Range(8, 11), 2); yield return new WaitForSeconds(0.5f);
        wm.StartCoroutine(slowText("Speed pixels make you faster", 2f));
        yield return new WaitForSeconds(7f);

        pix.placePattern(184); //tut shield
        yield return new WaitForSeconds(2f);
        wm.StartCoroutine(slowText("Shield pixels take 5 hits", 2f));
        while (!collectedallpix) yield return null;

        // This stage does not clear collectedallpix before the next one, because no later stage in
        // this wave waits on it.
        yield return new WaitForSeconds(2f);
        pix.placePattern(176); //tut Boss bounce
        wm.StartCoroutine(slowText("Boss pixels are extra lives \n if you can keep them", 3f));

        yield return new WaitForSeconds(6f);
        pix.placePattern(185);//rotate to block
        yield return new WaitForSeconds(1f);
        wm.StartCoroutine(slowText("Rotate to block", 2f));

        // A fixed 16.5-second scaled wait gives the block stage its length instead of a completion
        // gate.
        yield return new WaitForSeconds(16.5f);
        PlayerPrefs.SetInt("FinishedSecondTut", 1);
        // The save, pattern 177 and clearing tutting happen in that order. tutting is turned off
        // one second after 177 is placed, and pattern 175 follows four seconds later.
        pix.placePattern(177); 
        yield return new WaitForSeconds(1f);
        wm.tutting = false;
        wm.StartCoroutine(slowText("Bombs are dangerous \n stay away!", 2f));
        yield return new WaitForSeconds(4f);
        pix.placePattern(175); //Tut end orbit
        yield break;
    }
    /// <summary>
    /// Runs DungeonMaster's FadeTime(true, 0.03f), waits one real second, fades the caption in and
    /// optionally starts DisplayTimer. It then holds for t real seconds, starts the fade-out and
    /// calls FadeTime(false, 0.03f). Callers start it without waiting, so its total of roughly 1 +
    /// t seconds overlaps their own waits.
    /// </summary>
    static IEnumerator slowText(string txt, float t, bool enableTimer = false) {
        // FadeTime is started and not awaited, so it runs during the one-second real-time wait
        // that follows.
        wm.StartCoroutine(DungeonMaster.dm.FadeTime(true, 0.03f));
        yield return wm.StartCoroutine(DungeonMaster.dm.WaitForRealSeconds(1));
        wm.StartCoroutine(FadeTutText(1f, 0.5f, txt));
        if (enableTimer) wm.StartCoroutine(DisplayTimer(1f));
        yield return wm.StartCoroutine(DungeonMaster.dm.WaitForRealSeconds(t));
        // The text fade-out and FadeTime(false) start in the same frame and run side by side.
        wm.StartCoroutine(FadeTutText(0f, 0.5f));
        wm.StartCoroutine(DungeonMaster.dm.FadeTime(false, 0.03f));

        yield return null;
    }
    /// <summary>
    /// Fades the tutorial text's alpha from 1 - fadeTo to fadeTo over fadeSpeed unscaled seconds. A
    /// null txt keeps the current string, and the object is deactivated when the fade ends fully
    /// transparent.
    /// </summary>
    static IEnumerator FadeTutText(float fadeTo, float fadeSpeed, string txt=null) {
        // Unscaled time is used so the fade takes the same real time whatever Time.timeScale is.
        float s = Time.unscaledTime;

        DungeonMaster.dm.tutText.SetActive(true);
        if (txt != null) {
            DungeonMaster.dm.tutText.GetComponent<Text>().text = txt;
        }
        Color c = DungeonMaster.dm.tutText.GetComponent<Text>().color;
        // The alpha is set to the starting value first, so a fade-in always starts from 0 and a
        // fade-out from 1, whatever the alpha was before.
        c.a = 1 -fadeTo;
        DungeonMaster.dm.tutText.GetComponent<Text>().color = c;
        while (Time.unscaledTime - s < fadeSpeed) {
            // The sign term is +1 when fading in and -1 when fading out. With fadeTo = 1 the alpha
            // rises from 0 to about 0.5 at the halfway point. With fadeTo = 0 it falls from 1
            // toward 0.
            c.a = 1 - fadeTo + Mathf.Sign(fadeTo - c.a) * ((Time.unscaledTime - s) / fadeSpeed); //t = 1 f = 0, or other way
            DungeonMaster.dm.tutText.GetComponent<Text>().color = c;
            yield return null;
        }
        // Setting the exact target afterwards removes the last frame's shortfall, because the loop
        // stops just before its progress reaches 1.
        c.a = fadeTo;
        DungeonMaster.dm.tutText.GetComponent<Text>().color = c;

        // The text object is disabled only after a complete fade to zero. A fade to 1 leaves it
        // active for the next call.
        if (c.a == 0) {
            DungeonMaster.dm.tutText.SetActive(false);
        }
        yield break;
    }
    /// <summary>
    /// Shows the timer, clears frozenTime and records Time.time in timeNum, then shrinks the
    /// timer's scale from 3 toward 1 over t unscaled seconds.
    /// </summary>
    static IEnumerator DisplayTimer(float t) {
        float s = Time.unscaledTime;
        // timeNum takes the scaled Time.time, while the shrink animation below runs on unscaled
        // time.
        DungeonMaster.dm.timeNum = Time.time;
        DungeonMaster.dm.timer.GetComponent<Renderer>().enabled = true;
        DungeonMaster.dm.frozenTime = false;
        DungeonMaster.dm.timer.transform.localScale = Vector3.one * 3;
        while (Time.unscaledTime - s < t) {
            // The target scale is 3 - 2 * (elapsed / t), which goes from 3 to 1 as elapsed reaches
            // t. With t = 1 the target is 2 at half a second. Lerping toward it with the factor
            // unscaledDeltaTime * 10 makes the scale trail slightly behind the target.
            DungeonMaster.dm.timer.transform.localScale = Vector3.Lerp(DungeonMaster.dm.timer.transform.localScale, 
                Vector3.one * (3 - 2 * (Time.unscaledTime - s)/t), Time.unscaledDeltaTime * 10f);

            yield return null;
        }
        yield break;
    }

    /// <summary>
    /// Spawns lone enemies from random arena edges every half second, each with a velocity aimed
    /// into the arena. The parameter pix hides the static pix field, so inside this method pix is
    /// the int passed to lonePix.spawn, not the pattern placer.
    /// </summary>
    static IEnumerator Caltavel_TutTwoBounceCaller(int pix) {
        // onscreen begins at 6 and drops by waittime after each spawn. It stops the loop after at
        // most 12 spawns, because 6 / 0.5 = 12 and the check at the top breaks once it reaches 0.
        float onscreen = 6;
        float waittime = 0.5f; 
        // The upper limit is redrawn from 9 to 15 on every check, so on some frames the onscreen
        // break is what actually stops the loop.
        for (int i = 0; i < UnityEngine.Random.Range(9, 16); i++) {
            if (onscreen <= 0) break;
            int pick = UnityEngine.Random.Range(0, 2);
            float x = 0, y = 0;
            if (pick == 0) {
                //top or bottom spawn
                x = UnityEngine.Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound);
                pick = UnityEngine.Random.Range(0, 2);

                if (pick == 0) {
                    y = DungeonMaster.yBound;
                    // A top spawn gets a downward y speed between -5.1 and -0.2. Because the speed
                    // is never close to zero, the enemy always moves noticeably into the arena.
                    // The bottom, right and left cases use the mirrored ranges for their own
                    // inward axis.
                    float spx = UnityEngine.Random.Range(-6.5f, 6.5f); //move more to full screen
                    float spy = UnityEngine.Random.Range(-5.1f, -0.2f); //less likely to be barely moving at you
                    Enemy ee = lonePix.spawn(pix, new Vector2(x, y), new Vector2(spx, spy), 18);
                    // The fourth value passed to setMVs is the current onscreen, so later spawns
                    // get smaller values: 6 for the first, 5.5 for the second, and so on.
                    ee.setMVs(new float[] { spx, spy, 2f, onscreen });
                    ee.activate();
                } if (pick == 1) {
                    y = -DungeonMaster.yBound;
                    float spx = UnityEngine.Random.Range(-6.5f, 6.5f);
                    float spy = UnityEngine.Random.Range(0.2f, 5.1f);
                    Enemy ee = lonePix.spawn(pix, new Vector2(x, y), new Vector2(spx, spy), 18);
                    ee.setMVs(new float[] { spx, spy, 2f, onscreen });
                    ee.activate();
                }

            } else if (pick == 1) {
                //left or right spawn
                y = UnityEngine.Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound);
                pick = UnityEngine.Random.Range(0, 2);

                if (pick == 0) {
                    x = DungeonMaster.xBound;
                    // Right-edge spawns always move left, with spx from -6.5 to -0.2, while y
                    // speed can go either way between -5.1 and 5.1.
                    float spx = UnityEngine.Random.Range(-6.5f, -0.2f);
                    float spy = UnityEngine.Random.Range(-5.1f, 5.1f);
                    Enemy ee = lonePix.spawn(pix, new Vector2(x, y), new Vector2(spx, spy), 18);
                    ee.setMVs(new float[] { spx, spy, 2f, onscreen });
                    ee.activate();
                } if (pick == 1) {
                    x = -DungeonMaster.xBound;
                    float spx = UnityEngine.Random.Range(0.2f, 6.5f);
                    float spy = UnityEngine.Random.Range(-5.1f, 5.1f);
                    Enemy ee = lonePix.spawn(pix, new Vector2(x, y), new Vector2(spx, spy), 18);
                    ee.setMVs(new float[] { spx, spy, 2f, onscreen });
                    ee.activate();
                }
            }

            yield return new WaitForSeconds(waittime);
            // onscreen is reduced after the wait, so the value given to the next spawn is already
            // half a second lower.
            onscreen -= waittime;
        }
    }
}
