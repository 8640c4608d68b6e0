/*
 * Builds enemy waves as Unity coroutine iterators. launchWave turns a wave id from 200 to 220 into
 * a scripted sequence, and placePattern turns a pattern type from 200 to 238 into a smaller
 * spawning routine; the shorter overloads fill missing options with zeros. The wave scripts mostly
 * call pix.placePattern with type numbers from that same range, spawn extra enemies directly
 * through lonePix, pause with WaitForSeconds and end by calling wm.nextWave. Pattern routines
 * spawn through lonePix and set each returned Enemy's movement values, linear motion, weapon
 * spawner properties, fire rate and bullet speed, usually before activating it. Shared state lives
 * in the static pix, wm and lonePix fields, which nothing here assigns, and none of an iterator
 * method's code runs until the caller advances the returned enumerator, for example with
 * StartCoroutine.
 */
using UnityEngine;
using System.Collections;



/// <summary>
/// It derives from MonoBehaviour, but every member except dm is static, so waves and patterns are
/// reached through the class name rather than through a component instance.
/// </summary>
public class B_Waves : MonoBehaviour
{

    /// <summary>
    /// Instance field that Unity can set per component, for example in the Inspector; the static
    /// methods below cannot reach it.
    /// </summary>
    public DungeonMaster dm;
    /// <summary>
    /// Every wave and pattern method reads pix, wm or lonePix, and nothing in this class assigns
    /// them, so all three must be set before any iterator returned from here is advanced.
    /// </summary>
    public static PixelPatterns pix;
    /// <summary>
    /// Every wave script ends with a call to wm.nextWave, and the argument varies per wave: 2 for
    /// greyWave01, 4f for the EZ waves, 10 for several of the longer ones.
    /// </summary>
    public static WaveMaster wm;
    /// <summary>
    /// Pattern routines call lonePix.spawn with a type number, a position, a direction vector and,
    /// optionally, the move and weap values, then keep the returned Enemy to configure it.
    /// </summary>
    public static PixelMaker lonePix;


    /// <summary>
    /// Maps wave ids 200 to 220 onto 21 scripted iterators. Nothing has run yet when this returns:
    /// launchWave(213) only builds Dradetix_homing(), and its random side is drawn on the first
    /// MoveNext.
    /// </summary>
    public static IEnumerator launchWave(int id)
    {
        switch (id)
        {
            case 200:
                return Dradetix_greyWave01();
            case 201:
                return Dradetix_downSine();
            case 202:
                return Dradetix_rainUp();
            case 203:
                return Dradetix_maze();
            case 204:
                return Dradetix_shapes();
            case 205:
                return Dradetix_movingCircles();
            case 206:
                return Dradetix_whip();
            case 207:
                return Dradetix_ariba();
            case 208:
                return Dradetix_trianglesAndSpinny();
            case 209:
                return Dradetix_randomExs();
            case 210:
                return Dradetix_buzz();
            case 211:
                return Dradetix_mines();
            case 212:
                return Dradetix_slowCirc();
            case 213:
                return Dradetix_homing();
            case 214:
                return Dradetix_boombs();
            case 215:
                return Dradetix_nonMovingBuls();
            case 216:
                return Dradetix_newMines();
            case 217:
                return Dradetix_powerUpWave();
            case 218:
                return Dradetix_tester();
            case 219:
                return Dradetix_EZPZ();
            case 220:
                return Dradetix_spinny2Wave();
            // Any id outside 200..220 gives null rather than an empty iterator, so a caller has to
            // check the result before starting it.
            default:
                return null;
        }
    }

    /// <summary>
    /// Full form of the pattern dispatcher, and all shorter overloads forward here. Only type 224
    /// receives detail1 and detail2. Types 200, 202, 210 and 217 take fewer of the int options,
    /// with twoStars reading just pos and dir.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1, float detail2)
    {
        switch (type)
        {
            case 200:
                return Dradetix_twoStars(pos, dir);
            case 201:
                return Dradetix_rain(pos, dir, count, opt1, opt2);
            case 202:
                return Dradetix_maze(pos, dir, count);
            case 203:
                return Dradetix_square(pos, dir, count, opt1, opt2);
            case 204:
                return Dradetix_triangle(pos, dir, count, opt1, opt2);
            case 205:
                return Dradetix_circle(pos, dir, count, opt1, opt2);
            case 206:
                return Dradetix_movingCircles(pos, dir, count, opt1, opt2);
            case 207:
                return Dradetix_exx(pos, dir, count, opt1, opt2);
            case 208:
                return Dradetix_whip(pos, dir, count, opt1, opt2);
            case 209:
                return Dradetix_checkers(pos, dir, count, opt1, opt2);
            case 210:
                return Dradetix_speed(pos, dir, count, opt1);
            case 211:
                return Dradetix_epicSpeedMaze(pos, dir, count, opt1, opt2);
            case 212:
                return Dradetix_spinny(pos, dir, count, opt1, opt2);
            case 213:
                return Dradetix_line(pos, dir, count, opt1, opt2);
            case 214:
                return Dradetix_specialEx(pos, dir, count, opt1, opt2);
            case 215:
                return Dradetix_diamond(pos, dir, count, opt1, opt2);
            case 216:
                return Dradetix_3(pos, dir, count, opt1, opt2);
            case 217:
                return Dradetix_singleSpeed(pos, dir, count, opt1);
            case 218:
                return Dradetix_buzz(pos, dir, count, opt1, opt2);
            case 219:
                return Dradetix_mines(pos, dir, count, opt1, opt2);
            case 220:
                return Dradetix_straightMines(pos, dir, count, opt1, opt2);
            case 221:
                return Dradetix_satellite(pos, dir, count, opt1, opt2);
            case 222:
                return Dradetix_sineMines(pos, dir, count, opt1, opt2);
            case 223:
                return Dradetix_slowCirc(pos, dir, count, opt1, opt2);
            case 224:
                // The two floats become the spawnx and spawny movement values of Dradetix_homing;
                // the homing wave script's calls pass 0f for both.
                return Dradetix_homing(pos, dir, count, opt1, opt2, detail1, detail2);
            case 225:
                return Dradetix_randomDiag(pos, dir, count, opt1, opt2);
            case 226:
                return Dradetix_bombs(pos, dir, count, opt1, opt2);
            case 227:
                return Dradetix_movingDia(pos, dir, count, opt1, opt2);
            case 228:
                return Dradetix_spiral(pos, dir, count, opt1, opt2);
            case 229:
                return Dradetix_shields(pos, dir, count, opt1, opt2);
            case 230:
                return Dradetix_realBombs(pos, dir, count, opt1, opt2);
            case 231:
                return Dradetix_homingShip(pos, dir, count, opt1, opt2);
            case 232:
                return Dradetix_EZOne(pos, dir, count, opt1, opt2);
            case 233:
                return Dradetix_EZTwo(pos, dir, count, opt1, opt2);
            case 234:
                return Dradetix_EZThree(pos, dir, count, opt1, opt2);
            case 235:
                return Dradetix_EZFour(pos, dir, count, opt1, opt2);
            case 236:
                return Dradetix_spinny2(pos, dir, count, opt1, opt2);
            case 237:
                return Dradetix_specialExEasy(pos, dir, count, opt1, opt2);
            case 238:
                return Dradetix_homingShip2(pos, dir, count, opt1, opt2);
            // Types below 200 or above 238 return null, like the unknown-id case in launchWave.
            default:
                return null;
        }
    }

    /// <summary>
    /// Supplies detail1 and leaves detail2 at 0f. A call with three ints after dir followed by a
    /// float binds here.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1)
    {
        return placePattern(type, pos, dir, count, opt1, opt2, detail1, 0f);
    }

    /// <summary>
    /// Keeps both floats but forces opt2 to 0. A call shaped (count, opt1, float, float) resolves
    /// to this form rather than the int/int/float one, because its sixth argument is a float.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1, float detail2)
    {
        return placePattern(type, pos, dir, count, opt1, 0, detail1, detail2);
    }

    /// <summary>
    /// Passes opt1 and a single float detail; opt2 and detail2 are zeroed.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1)
    {
        return placePattern(type, pos, dir, count, opt1, 0, detail1, 0f);
    }

    /// <summary>
    /// Int literals pick this overload over the float ones: placePattern(201, p, d, 2, 2, 1) gives
    /// count 2, opt1 2, opt2 1 and both details 0f.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2)
    {
        return placePattern(type, pos, dir, count, opt1, opt2, 0f, 0f);
    }

    /// <summary>
    /// Both option ints become 0 here. The float needs its suffix: placePattern(t, p, d, 3, 1.5f)
    /// lands here, but placePattern(t, p, d, 3, 1) binds to the single-int overload with opt1 = 1.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1)
    {
        return placePattern(type, pos, dir, count, 0, 0, detail1, 0f);
    }

    /// <summary>
    /// Both floats are passed on and both option ints are zeroed.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1, float detail2)
    {
        return placePattern(type, pos, dir, count, 0, 0, detail1, detail2);
    }

    /// <summary>
    /// Only opt1 is given; opt2 and both details are zero.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1)
    {
        return placePattern(type, pos, dir, count, opt1, 0, 0f, 0f);
    }

    /// <summary>
    /// Every option is zero, so patterns that read move or weap get 0 for them.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count)
    {
        return placePattern(type, pos, dir, count, 0, 0, 0f, 0f);
    }

    /// <summary>
    /// Unlike the other overloads, which set absent ints to 0, this one sets count to 1.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir)
    {
        return placePattern(type, pos, dir, 1, 0, 0, 0f, 0f);
    }

    /// <summary>
    /// Opens with type 215, which this class maps to Dradetix_diamond. Two seconds later come seven
    /// type 236 (spinny2) placements one second apart, stepping outward in mirrored pairs: (0,0),
    /// then (±2,1), (±4,2) and (±6,3). That is 9 s of waiting before nextWave.
    /// </summary>
    private static IEnumerator Dradetix_spinny2Wave()
    {
        pix.placePattern(215, new Vector2(10, 0), Vector2.zero, 10, 1, 1);
        yield return new WaitForSeconds(2);
        pix.placePattern(236, new Vector2(0, 0), Vector2.up, 1, 5, 1);
        yield return new WaitForSeconds(1);
        pix.placePattern(236, new Vector2(2, 1), Vector2.up, 1, 5, 1);
        yield return new WaitForSeconds(1);
        pix.placePattern(236, new Vector2(-2, 1), Vector2.up, 1, 5, 1);
        yield return new WaitForSeconds(1);
        pix.placePattern(236, new Vector2(4, 2), Vector2.up, 1, 5, 1);
        yield return new WaitForSeconds(1);
        pix.placePattern(236, new Vector2(-4, 2), Vector2.up, 1, 5, 1);
        yield return new WaitForSeconds(1);
        pix.placePattern(236, new Vector2(6, 3), Vector2.up, 1, 5, 1);
        yield return new WaitForSeconds(1);
        pix.placePattern(236, new Vector2(-6, 3), Vector2.up, 1, 5, 1);
        yield return new WaitForSeconds(1);
        wm.nextWave(4f);
    }

    /// <summary>
    /// Places types 235, 234, 232 and 233 at the origin with gaps of 1 s, 3 s and 3 s. In this
    /// class those types map to EZFour, EZThree, EZOne and EZTwo, which pick their own random spawn
    /// points rather than using pos or dir.
    /// </summary>
    private static IEnumerator Dradetix_EZPZ()
    {
        pix.placePattern(235, new Vector2(0, 0), Vector2.zero, 1, 1, 1);
        yield return new WaitForSeconds(1);
        pix.placePattern(234, new Vector2(0, 0), Vector2.zero, 1, 1, 1);
        yield return new WaitForSeconds(3);
        pix.placePattern(232, new Vector2(0, 0), Vector2.zero, 1, 1, 1);
        yield return new WaitForSeconds(3);
        pix.placePattern(233, new Vector2(0, 0), Vector2.zero, 1, 1, 1);
        wm.nextWave(4f);
    }

    /// <summary>
    /// Places one type 221 pattern at (9, 3) heading left and slightly down, then waits a second
    /// before handing on.
    /// </summary>
    private static IEnumerator Dradetix_tester()
    {
        pix.placePattern(221, new Vector2(9, 3), -Vector2.right - (Vector2.up * 0.5f), 1, 1, 1);
        yield return new WaitForSeconds(1);
        wm.nextWave(4f);
    }

    /// <summary>
    /// Opens from one of two sides with a type 226 pattern, then sends a mirrored pair of convoys
    /// one second apart. Branch 0 uses type 231 travelling vertically; branch 1 uses type 238
    /// travelling horizontally.
    /// </summary>
    private static IEnumerator Dradetix_powerUpWave()
    {
        // Integer Random.Range excludes its maximum, so rando is 0 or 1 and exactly one of the two
        // blocks runs.
        int rando = Random.Range(0, 2);
        if (rando == 0)
        {
            // Starts at the right bound with direction (-2, 0).
            pix.placePattern(226, new Vector2(DungeonMaster.xBound, 0), -Vector2.right * 2.0f, 1, 1, 1);
            float yrand = Random.Range(1.5f, 5.5f);
            int signrand = 1;
            // Random.Range(0, 2) returns the int 0 or 1, so comparing it with 0.5f sets signrand
            // to -1 half the time.
            if (Random.Range(0, 2) < 0.5f)
            {
                signrand = -1;
            }
            // yrand serves as the x coordinate here. With yrand 3 and signrand -1, the first
            // convoy starts at (3, yBound) heading down. One second later its partner starts at
            // (-3, -yBound) heading up, point-symmetric about the origin.
            pix.placePattern(231, new Vector2(yrand, -DungeonMaster.yBound * (float)signrand), Vector2.up * (float)signrand, 1, 1, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(231, new Vector2(-yrand, DungeonMaster.yBound * (float)signrand), -Vector2.up * (float)signrand, 1, 1, 1);
        }
        if(rando == 1)
        {
            pix.placePattern(226, new Vector2(0, DungeonMaster.yBound), -Vector2.up * 2f, 1, 1, 1);
            // Narrower than the other branch's 1.5 to 5.5, because here the value becomes the y
            // coordinate of convoys crossing horizontally.
            float yrand = Random.Range(1.5f, 4f);
            int signrand = 1;
            if (Random.Range(0, 2) < 0.5f)
            {
                signrand = -1;
            }
            // With signrand 1 and yrand 2, the first convoy starts at (-xBound, 2) moving right
            // and the second at (xBound, -2) moving left.
            pix.placePattern(238, new Vector2(-DungeonMaster.xBound * (float)signrand,yrand), Vector2.right * (float)signrand, 1, 1, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(238, new Vector2(DungeonMaster.xBound * (float)signrand, -yrand), -Vector2.right * (float)signrand, 1, 1, 1);
        }
        // Whichever branch ran, this call comes after its one-second gap.
        wm.nextWave(8f);
    }

    /// <summary>
    /// Places eight pairs of type 228 patterns from x = -9, each pair facing right and left on one
    /// row. The rows come in a fixed scattered order (0, 1, -1, -2, 2, -3, 4, -4) with uneven gaps
    /// totalling 4.5 s. This class's spiral routine for type 228 chooses its spawner setting from
    /// the facing, so the two calls of a pair differ only there.
    /// </summary>
    private static IEnumerator Dradetix_nonMovingBuls()
    {
        pix.placePattern(228, new Vector2(-9, 0), Vector2.right, 1, 3, 1);
        pix.placePattern(228, new Vector2(-9, 0), -Vector2.right, 1, 3, 1);
        yield return new WaitForSeconds(0.8f);
        pix.placePattern(228, new Vector2(-9, 1), Vector2.right, 1, 3, 1);
        pix.placePattern(228, new Vector2(-9, 1), -Vector2.right, 1, 3, 1);
        yield return new WaitForSeconds(0.3f);
        pix.placePattern(228, new Vector2(-9, -1), Vector2.right, 1, 3, 1);
        pix.placePattern(228, new Vector2(-9, -1), -Vector2.right, 1, 3, 1);
        yield return new WaitForSeconds(0.6f);
        pix.placePattern(228, new Vector2(-9, -2), Vector2.right, 1, 3, 1);
        pix.placePattern(228, new Vector2(-9, -2), -Vector2.right, 1, 3, 1);
        yield return new WaitForSeconds(0.4f);
        pix.placePattern(228, new Vector2(-9, 2), Vector2.right, 1, 3, 1);
        pix.placePattern(228, new Vector2(-9, 2), -Vector2.right, 1, 3, 1);
        yield return new WaitForSeconds(0.9f);
        pix.placePattern(228, new Vector2(-9, -3), Vector2.right, 1, 3, 1);
        pix.placePattern(228, new Vector2(-9, -3), -Vector2.right, 1, 3, 1);
        yield return new WaitForSeconds(0.2f);
        pix.placePattern(228, new Vector2(-9, 4), Vector2.right, 1, 3, 1);
        pix.placePattern(228, new Vector2(-9, 4), -Vector2.right, 1, 3, 1);
        yield return new WaitForSeconds(0.3f);
        pix.placePattern(228, new Vector2(-9, -4), Vector2.right, 1, 3, 1);
        pix.placePattern(228, new Vector2(-9, -4), -Vector2.right, 1, 3, 1);
        yield return new WaitForSeconds(1);
        wm.nextWave(10);
    }

    /// <summary>
    /// Picks one of four approach lines: from the right, from below, from the top-right corner or
    /// from the top-left corner. On each line a type 227 pattern goes first. Two type 226 patterns
    /// then follow on the same position and direction, 1.5 s and then 4.5 s later.
    /// </summary>
    private static IEnumerator Dradetix_boombs()
    {
        // The values 0..3 each have their own branch, so one always runs.
        int rando = Random.Range(0, 4);
        if(rando == 0)
        {
            pix.placePattern(227, new Vector2(9, 0), -Vector2.right * 3, 1, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(226, new Vector2(9, 0), -Vector2.right * 3, 1, 1, 1);
            yield return new WaitForSeconds(3);
            pix.placePattern(226, new Vector2(9, 0), -Vector2.right * 3, 1, 1, 1);
        }
        else if (rando == 1)
        {
            pix.placePattern(227, new Vector2(0, -6), Vector2.up * 3, 1, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(226, new Vector2(0, -6), Vector2.up * 3, 1, 1, 1);
            yield return new WaitForSeconds(3);
            pix.placePattern(226, new Vector2(0, -6), Vector2.up * 3, 1, 1, 1);
        }
        else if (rando == 2)
        {
            // The corner direction (-1.5, -1.5) has length about 2.12, slower than the 3 used on
            // the straight lines.
            pix.placePattern(227, new Vector2(8, 8), (-Vector2.up - Vector2.right) * 1.5f, 1, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(226, new Vector2(8, 8), (-Vector2.up - Vector2.right) * 1.5f, 1, 1, 1);
            yield return new WaitForSeconds(3);
            pix.placePattern(226, new Vector2(8, 8), (-Vector2.up - Vector2.right) * 1.5f, 1, 1, 1);
        }
        else if (rando == 3)
        {
            pix.placePattern(227, new Vector2(-8, 8), (-Vector2.up + Vector2.right) * 1.5f, 1, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(226, new Vector2(-8, 8), (-Vector2.up + Vector2.right) * 1.5f, 1, 1, 1);
            yield return new WaitForSeconds(3);
            pix.placePattern(226, new Vector2(-8, 8), (-Vector2.up + Vector2.right) * 1.5f, 1, 1, 1);
        }
        wm.nextWave(5);
    }
    
    /// <summary>
    /// Picks a side for a type 224 pattern with count 3, move 5, weapon 112 and zero details. After
    /// 1 s two weapon-1 enemies with bullet speed 4 enter from that side's flanks. After another
    /// second a type 227 pattern comes from a different side: bottom pairs with right, top with
    /// left, right with bottom, left with top.
    /// </summary>
    private static IEnumerator Dradetix_homing()
    {   
        int rando = Random.Range(0, 4);
        Enemy e;
        if (rando == 0)
        {
            pix.placePattern(224, new Vector2(0, -6), Vector2.zero, 3, 5, 112, 0f, 0f);
            yield return new WaitForSeconds(1);
            // Direction up * 0.25 - right is (-1, 0.25), mostly leftward with a slight rise for a
            // spawn on the right edge below centre; the next enemy mirrors it from the left.
            e = lonePix.spawn(6, new Vector2(9, -3), Vector2.up * 0.25f - Vector2.right, 1, 1);
            e.setBulSpdAll(4f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(-9, -3), Vector2.up * 0.25f + Vector2.right, 1, 1);
            e.setBulSpdAll(4f);
            e.activate();
            yield return new WaitForSeconds(1);
            pix.placePattern(227, new Vector2(9, 0), -Vector2.right * 3, 1, 1, 1);
        }
        else if (rando == 1)
        {
            pix.placePattern(224, new Vector2(0, 6), Vector2.zero, 3, 5, 112, 0f, 0f);
            yield return new WaitForSeconds(1);
            e = lonePix.spawn(6, new Vector2(9, 3), -Vector2.up * 0.25f - Vector2.right, 1, 1);
            e.setBulSpdAll(4f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(-9, 3), -Vector2.up * 0.25f + Vector2.right, 1, 1);
            e.setBulSpdAll(4f);
            e.activate();
            yield return new WaitForSeconds(1);
            pix.placePattern(227, new Vector2(-9, 0), Vector2.right * 3, 1, 1, 1);
        }
        else if (rando == 2)
        {
            // For the side spawns the two flank enemies share x = 9 and sit at y = 3 and -3,
            // tilted toward the middle.
            pix.placePattern(224, new Vector2(9, 0), Vector2.zero, 3, 5, 112, 0f, 0f);
            yield return new WaitForSeconds(1);
            e = lonePix.spawn(6, new Vector2(9, 3), -Vector2.up * 0.25f - Vector2.right, 1, 1);
            e.setBulSpdAll(4f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(9, -3), Vector2.up * 0.25f  - Vector2.right, 1, 1);
            e.setBulSpdAll(4f);
            e.activate();
            yield return new WaitForSeconds(1);
            pix.placePattern(227, new Vector2(0, -6), Vector2.up * 3, 1, 1, 1);
        }
        else if (rando == 3)
        {
            pix.placePattern(224, new Vector2(-9, 0), Vector2.zero, 3, 5, 112, 0f, 0f);
            yield return new WaitForSeconds(1);
            e = lonePix.spawn(6, new Vector2(-9, 3), -Vector2.up * 0.25f + Vector2.right, 1, 1);
            e.setBulSpdAll(4f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(-9, -3), Vector2.up * 0.25f + Vector2.right, 1, 1);
            e.setBulSpdAll(4f);
            e.activate();
            yield return new WaitForSeconds(1);
            pix.placePattern(227, new Vector2(0, 6), -Vector2.up * 3, 1, 1, 1);
        }
        wm.nextWave(9);
    }
    
    /// <summary>
    /// Four type-6 enemies enter as two mirrored pairs, one horizontal and one vertical. A type 223
    /// pattern follows at the origin, and two type 132 placements are made four seconds apart.
    /// </summary>
    private static IEnumerator Dradetix_slowCirc()
    {
        // x and y are independent ±1 signs, so the layout appears in four mirror images.
        int y = 1;
        int x = 1;
        if(Random.Range(0, 2) == 0)
        {
            x = -1;
        }
        if(Random.Range(0, 2) == 0)
        {
            y = -1;
        }

        // With x = 1 and y = 1 this enemy starts at (9, -0.5) facing left, and setLinear gets (-1,
        // 0) and (-0.2, 0). Its partner two lines down is the same setup negated, at (-9, 0.5).
        Enemy e = lonePix.spawn(6, new Vector2(9 * x, -0.5f * y), -Vector2.right * (float)x, 1, 1);
        e.setLinear(-Vector2.right * (float)x, -Vector2.right * 0.2f * (float)x);
        e.activate();
        e = lonePix.spawn(6, new Vector2(-9 * x, 0.5f * y), Vector2.right * (float)x, 1, 1);
        e.setLinear(Vector2.right * (float)x, Vector2.right * 0.2f * (float)x);
        e.activate();

        // The vertical pair sits 0.5 off the centre line in x and starts 5 units out in y, again
        // negated between the two.
        e = lonePix.spawn(6, new Vector2(0.5f * x, 5 * y), -Vector2.up * (float)y, 1, 1);
        e.setLinear(-Vector2.up * (float)y, -Vector2.up * 0.2f * (float)y);
        e.activate();
        e = lonePix.spawn(6, new Vector2(-0.5f * x, -5 * y), Vector2.up * (float)y, 1, 1);
        e.setLinear(Vector2.up * (float)y, Vector2.up * 0.2f * (float)y);
        e.activate();

        // Count 1, move 5, weap 2. This class's slowCirc routine for type 223 spawns at a random
        // edge and uses pos (here the origin) as its first two movement values.
        pix.placePattern(223, new Vector2(0, 0), Vector2.right * 3, 1, 5, 2);
        // The last two ints are separate 0-or-1 draws, and the second placement draws them again.
        pix.placePattern(132, new Vector2(-9, 4.5f), Vector2.right, 0, Random.Range(0, 2), Random.Range(0,2));
        yield return new WaitForSeconds(4);
        pix.placePattern(132, new Vector2(-9, 4.5f), Vector2.right, 0, Random.Range(0, 2), Random.Range(0, 2));
        wm.nextWave(3);
        yield break;
    }

    /// <summary>
    /// Sets up the mine field in stages. First come two trios of type 220 straight mines, then two
    /// type 230 placements 3 s apart with a type 229 shield line from a random edge. Next comes one
    /// weapon-114 enemy from a random edge, and after 2 s a trio of type 219 mines.
    /// </summary>
    private static IEnumerator Dradetix_newMines()
    {
        // Random.Range(1, 3) gives 1 or 2, so the else branch is the 2 case. The branches share
        // their first two mines; the third starts at x = 9 or x = -9 with the same direction (-2,
        // -1).
        int rando = Random.Range(1, 3);
        if(rando == 1)
        {
            pix.placePattern(220, new Vector2(3, -5), Vector2.up - Vector2.right, 1, 1, 107);
            pix.placePattern(220, new Vector2(3, 5), -Vector2.up - Vector2.right, 1, 1, 107);
            pix.placePattern(220, new Vector2(9, 3), -Vector2.up - (Vector2.right * 2), 1, 1, 107);
        }
        else
        {
            pix.placePattern(220, new Vector2(3, -5), Vector2.up - Vector2.right, 1, 1, 107);
            pix.placePattern(220, new Vector2(3, 5), -Vector2.up - Vector2.right, 1, 1, 107);
            pix.placePattern(220, new Vector2(-9, 3), -Vector2.up - (Vector2.right * 2), 1, 1, 107);
        }
        // Second trio, drawn independently: the first trio reflected top to bottom in y, with the
        // third mine at (±9, -3) heading (2, 1).
        rando = Random.Range(1, 3);
        if (rando == 1)
        {
            pix.placePattern(220, new Vector2(-3, -5), Vector2.up + Vector2.right, 1, 1, 107);
            pix.placePattern(220, new Vector2(-3, 5), -Vector2.up + Vector2.right, 1, 1, 107);
            pix.placePattern(220, new Vector2(9, -3), Vector2.up + (Vector2.right * 2), 1, 1, 107);
        }
        else
        {
            pix.placePattern(220, new Vector2(-3, -5), Vector2.up + Vector2.right, 1, 1, 107);
            pix.placePattern(220, new Vector2(-3, 5), -Vector2.up + Vector2.right, 1, 1, 107);
            pix.placePattern(220, new Vector2(-9, -3), Vector2.up + (Vector2.right * 2), 1, 1, 107);
        }

        // Both type 230 placements start at the right edge, with directions (0.75, 0) and then
        // (1.25, 0) after the 3 s wait.
        pix.placePattern(230, new Vector2(9, 0), Vector2.right * 0.75f, 1, 1, 1);
        yield return new WaitForSeconds(3);
        pix.placePattern(230, new Vector2(9, -1), Vector2.right * 1.25f, 1, 1, 1);
        // Random.Range(1, 5) gives 1..4; the value 4 lands in the final else, so the shield line
        // enters from the left moving right.
        rando = Random.Range(1, 5);
        if (rando == 1)
        {
            pix.placePattern(229, new Vector2(0, 5), -Vector2.up, 1, 1, 1);
        }
        else if(rando == 2)
        {
            pix.placePattern(229, new Vector2(0, -5), Vector2.up, 1, 1, 1);
        }
        else if (rando == 3)
        {
            pix.placePattern(229, new Vector2(9, 0), -Vector2.right, 1, 1, 1);
        }
        else
        {
            pix.placePattern(229, new Vector2(-9, 0), Vector2.right, 1, 1, 1);
        }
        Enemy e;
        // One of four edges: top (0,5), bottom (0,-5), right (9,0) or left (-9,0). The spawner
        // call's third argument is set to 180, 0, 90 or 270 for those edges.
        rando = Random.Range(0, 4);
        if (rando == 0)
        {
            e = lonePix.spawn(6, new Vector2(0, 5), Vector2.zero, 5, 114);
            // The five movement values begin (0, 4) for the top spawn and (0, -4) for the bottom;
            // the side spawns use (±4, 0) with different later values.
            e.setMVs(new float[] { 0, 4, 0.5f, 15, 1 });
            for (int i = 0; i < 4; i++)
            {
                if (e.weapons[i] != null)
                {
                    e.weapons[0].setSpawnerProps(5, 0, 180, 0.25f, 1, 35, 0.2f);
                }
            }
            e.activate();
        }
        else if (rando == 1)
        {
            e = lonePix.spawn(6, new Vector2(0, -5), Vector2.zero, 5, 114);
            e.setMVs(new float[] { 0, -4, 0.5f, 10, 1 });
            for (int i = 0; i < 4; i++)
            {
                if (e.weapons[i] != null)
                {
                    e.weapons[0].setSpawnerProps(5, 0, 0, 0.25f, 1, 35, 0.2f);
                }
            }
            e.activate();
        }
        else if (rando == 2)
        {
            e = lonePix.spawn(6, new Vector2(9, 0), Vector2.zero, 5, 114);
            e.setMVs(new float[] { 4, 0, 1.5f, 8, 1 });
            for (int i = 0; i < 4; i++)
            {
                if (e.weapons[i] != null)
                {
                    e.weapons[0].setSpawnerProps(5, 0, 90, 0.25f, 1, 35, 0.2f);
                }
            }
            e.activate();
        }
        else
        {
            e = lonePix.spawn(6, new Vector2(-9, 0), Vector2.zero, 5, 114);
            e.setMVs(new float[] { -4, 0, 1.5f, 8, 1 });
            for (int i = 0; i < 4; i++)
            {
                if (e.weapons[i] != null)
                {
                    e.weapons[0].setSpawnerProps(5, 0, 270, 0.25f, 1, 35, 0.2f);
                }
            }
            e.activate();
        }

        // After two more seconds, the same trio of type 219 mines that Dradetix_mines places as
        // its second stage.
        yield return new WaitForSeconds(2);
        pix.placePattern(219, new Vector2(9, -3), Vector2.up, 1, 1, 1);
        pix.placePattern(219, new Vector2(9, 3), -Vector2.up, 1, 1, 1);
        pix.placePattern(219, new Vector2(-5, -5), Vector2.right, 1, 1, 1);
        wm.nextWave(10);
    }

    /// <summary>
    /// Runs four stages 5 s, 5 s, 8 s and 8 s apart, 26 s in all before nextWave. The stages are
    /// two type 222 patterns from the left and right edges, three type 219, three type 220 and two
    /// type 221 placements.
    /// </summary>
    private static IEnumerator Dradetix_mines()
    {
        pix.placePattern(222, new Vector2(-9, 0), Vector2.right, 1, 2, 1);
        pix.placePattern(222, new Vector2(9, 0), -Vector2.right, 1, 2, 1);
        yield return new WaitForSeconds(5);
        pix.placePattern(219, new Vector2(9, -3), Vector2.up, 1, 1, 1);
        pix.placePattern(219, new Vector2(9, 3), -Vector2.up, 1, 1, 1);
        pix.placePattern(219, new Vector2(-5, -5), Vector2.right, 1, 1, 1);
        yield return new WaitForSeconds(5);
        pix.placePattern(220, new Vector2(3, -5), Vector2.up - Vector2.right, 1, 1, 1);
        pix.placePattern(220, new Vector2(3, 5), -Vector2.up - Vector2.right, 1, 1, 1);
        pix.placePattern(220, new Vector2(9, 3), -Vector2.up - (Vector2.right * 2), 1, 1, 1);
        yield return new WaitForSeconds(8);
        pix.placePattern(221, new Vector2(9, 3), -Vector2.right - (Vector2.up * 0.5f), 1, 1, 1);
        // Vector2.right + right * 0.75 is (1.75, 0), so this satellite heads straight right,
        // unlike the diagonal one above it.
        pix.placePattern(221, new Vector2(-9, -3), Vector2.right + (Vector2.right * 0.75f), 1, 1, 1);
        yield return new WaitForSeconds(8);
        wm.nextWave(10);
    }

    /// <summary>
    /// Picks one of four orientations. Each branch opens with two type 217 patterns, then places
    /// seven pairs of type 218 after gaps of 0.5, 1, 2.65, 1, 1, 2.65 and 1 s, 9.8 s in all. Every
    /// pair is point-symmetric: the second spawn is the first with position and direction negated.
    /// </summary>
    private static IEnumerator Dradetix_buzz()
    {
        int rando = Random.Range(0, 4);
        if (rando==0)
        {
            // The five-argument call gives count 1 and a single option 3, which this class's
            // singleSpeed routine for type 217 reads as its move value.
            pix.placePattern(217, new Vector2(0.5f, 5), -Vector2.up, 1, 3);
            pix.placePattern(217, new Vector2(-0.5f, -5), Vector2.up, 1, 3);
            yield return new WaitForSeconds(0.5f);
            pix.placePattern(218, new Vector2(9, 3.5f), -Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(-9, -3.5f), Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(9, -3), -Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(-9, 3), Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(2.65f);
            pix.placePattern(218, new Vector2(9, 2), -Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(-9, -2), Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(9, 0), -Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(-9, 0), Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(9, -1.5f), -Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(-9, 1.5f), Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(2.65f);
            pix.placePattern(218, new Vector2(9, -3.5f), -Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(-9, 3.5f), Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(9, 3.5f), -Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(-9, -3.5f), Vector2.right, 1, 3, 1);
        }
        // Separate ifs rather than else-if, but rando holds a single value, so only one block
        // runs.
        if (rando == 1)
        {
            pix.placePattern(217, new Vector2(9, 0.5f), -Vector2.right, 1, 3);
            pix.placePattern(217, new Vector2(-9, -0.5f), Vector2.right, 1, 3);
            yield return new WaitForSeconds(0.5f);
            // This variant runs vertically: spawns at y = ±7 with varying x, heading down from the
            // top and up from the bottom.
            pix.placePattern(218, new Vector2(7, 7), -Vector2.up, 1, 3, 1);
            pix.placePattern(218, new Vector2(-7, -7), Vector2.up, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(-6, 7), -Vector2.up, 1, 3, 1);
            pix.placePattern(218, new Vector2(6, -7), Vector2.up, 1, 3, 1);
            yield return new WaitForSeconds(2.65f);
            pix.placePattern(218, new Vector2(4, 7), -Vector2.up, 1, 3, 1);
            pix.placePattern(218, new Vector2(-4, -7), Vector2.up, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(0, 7), -Vector2.up, 1, 3, 1);
            pix.placePattern(218, new Vector2(0, -7), Vector2.up, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(-3, 7), -Vector2.up, 1, 3, 1);
            pix.placePattern(218, new Vector2(3, -7), Vector2.up, 1, 3, 1);
            yield return new WaitForSeconds(2.65f);
            pix.placePattern(218, new Vector2(-5, 7), -Vector2.up, 1, 3, 1);
            pix.placePattern(218, new Vector2(5, -7), Vector2.up, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(5, 7), -Vector2.up, 1, 3, 1);
            pix.placePattern(218, new Vector2(-5, -7), Vector2.up, 1, 3, 1);
        }
        if(rando == 2)
        {
            // The diagonal variants tilt the opening pair by a quarter (here) or a half (variant
            // 3), and send each 218 pair along ±(1, 1) or ±(1, -1).
            pix.placePattern(217, new Vector2(9, 0.5f), -Vector2.right - (Vector2.up * 0.25f), 1, 3);
            pix.placePattern(217, new Vector2(-9, -0.5f), Vector2.right + (Vector2.up * 0.25f), 1, 3);
            yield return new WaitForSeconds(0.5f);
            pix.placePattern(218, new Vector2(7, 7), -Vector2.up - Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(-7, -7), Vector2.up + Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(-6, 7), -Vector2.up + Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(6, -7), Vector2.up - Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(2.65f);
            pix.placePattern(218, new Vector2(4, 7), -Vector2.up - Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(-4, -7), Vector2.up + Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(0, 7), -Vector2.up - Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(0, -7), Vector2.up + Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(-3, 7), -Vector2.up + Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(3, -7), Vector2.up - Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(2.65f);
            pix.placePattern(218, new Vector2(-5, 7), -Vector2.up + Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(5, -7), Vector2.up - Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(5, 7), -Vector2.up - Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(-5, -7), Vector2.up + Vector2.right, 1, 3, 1);
        }
        if (rando == 3)
        {
            pix.placePattern(217, new Vector2(-9, 0.5f), (Vector2.right - (Vector2.up * 0.5f)), 1, 3);
            pix.placePattern(217, new Vector2(9, -0.5f), (-Vector2.right + (Vector2.up * 0.5f)), 1, 3);
            yield return new WaitForSeconds(0.5f);
            pix.placePattern(218, new Vector2(-7, 7), -Vector2.up + Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(7, -7), Vector2.up - Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(6, 7), -Vector2.up - Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(-6, -7), Vector2.up + Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(2.65f);
            pix.placePattern(218, new Vector2(-4, 7), -Vector2.up + Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(4, -7), Vector2.up - Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(0, 7), -Vector2.up + Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(0, -7), Vector2.up - Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(3, 7), -Vector2.up - Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(-3, -7), Vector2.up + Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(2.65f);
            pix.placePattern(218, new Vector2(5, 7), -Vector2.up - Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(-5, -7), Vector2.up + Vector2.right, 1, 3, 1);
            yield return new WaitForSeconds(1);
            pix.placePattern(218, new Vector2(-5, 7), -Vector2.up + Vector2.right, 1, 3, 1);
            pix.placePattern(218, new Vector2(5, -7), Vector2.up - Vector2.right, 1, 3, 1);
        }
        wm.nextWave(5);
    }

    /// <summary>
    /// Opens with one mirrored diagonal pair placed just beyond the bounds, waits 2 s, then runs
    /// two random rounds 2 s apart, 6 s in all before nextWave.
    /// </summary>
    private static IEnumerator Dradetix_randomExs()
    {
        int rando = Random.Range(0, 2);
        if (rando == 0)
        {
            // randx scales xBound by 0.8 to 1.2 (the float form of Random.Range includes both
            // ends), and yBound + 1 places each spawn one unit past the vertical bound.
            float randx = Random.Range(0.8f, 1.2f);
            pix.placePattern(214, new Vector2(DungeonMaster.xBound * randx, -DungeonMaster.yBound - 1), Vector2.up - Vector2.right, 1, 3, 1);
            pix.placePattern(214, new Vector2(-DungeonMaster.xBound * randx, DungeonMaster.yBound + 1), -Vector2.up + Vector2.right, 1, 3, 1);
        }
        if (rando == 1)
        {
            float randx = Random.Range(0.8f, 1.2f);
            pix.placePattern(214, new Vector2(DungeonMaster.xBound * randx, DungeonMaster.yBound + 1), -Vector2.up - Vector2.right, 1, 3, 1);
            pix.placePattern(214, new Vector2(-DungeonMaster.xBound * randx, -DungeonMaster.yBound - 1), Vector2.up + Vector2.right, 1, 3, 1);
        }
        yield return new WaitForSeconds(2);
        // Each round draws one of eight mirrored pairs, in which the second spawn negates the
        // first's position and direction. randyCoord (0.5..4.1) and randxCoord (0.5..6.1) are
        // drawn every round even when the chosen case reads only one of them.
        for (int i = 0; i < 2; i++)
        {
            int rando2 = Random.Range(0, 8);
            float randyCoord = Random.Range(0.5f, 4.1f);
            float randxCoord = Random.Range(0.5f, 6.1f);
            if (rando2 == 0)
            {
                pix.placePattern(214, new Vector2(-10, randyCoord), Vector2.right, 1, 3, 1);
                pix.placePattern(214, new Vector2(10, -randyCoord), -Vector2.right, 1, 3, 1);
            }
            if (rando2 == 1)
            {
                pix.placePattern(214, new Vector2(10, randyCoord), -Vector2.right, 1, 3, 1);
                pix.placePattern(214, new Vector2(-10, -randyCoord), Vector2.right, 1, 3, 1);
            }
            if (rando2 == 2)
            {
                pix.placePattern(214, new Vector2(-randxCoord, 8), -Vector2.up, 1, 3, 1);
                pix.placePattern(214, new Vector2(randxCoord, -8), Vector2.up, 1, 3, 1);
            }
            if (rando2 == 3)
            {
                pix.placePattern(214, new Vector2(randxCoord, 8), -Vector2.up, 1, 3, 1);
                pix.placePattern(214, new Vector2(-randxCoord, -8), Vector2.up, 1, 3, 1);
            }
            if (rando2 == 4)
            {
                // Cases 4 and 5 start at y = ±9 and move steeply, (∓0.5, ±1), rather than straight
                // up or down as in cases 2 and 3.
                pix.placePattern(214, new Vector2(randxCoord, -9), -Vector2.right * 0.5f + Vector2.up, 1, 3, 1);
                pix.placePattern(214, new Vector2(-randxCoord, 9), Vector2.right * 0.5f - Vector2.up, 1, 3, 1);
            }
            if (rando2 == 5)
            {
                pix.placePattern(214, new Vector2(-randxCoord, -9), Vector2.right * 0.5f + Vector2.up, 1, 3, 1);
                pix.placePattern(214, new Vector2(randxCoord, 9), -Vector2.right * 0.5f - Vector2.up, 1, 3, 1);
            }
            if (rando2 == 6)
            {
                pix.placePattern(214, new Vector2(-10, randyCoord), Vector2.right - Vector2.up * 0.5f, 1, 3, 1);
                pix.placePattern(214, new Vector2(10, -randyCoord), -Vector2.right + Vector2.up * 0.5f, 1, 3, 1);
            }
            if (rando2 == 7)
            {
                pix.placePattern(214, new Vector2(10, randyCoord), -Vector2.right - Vector2.up * 0.5f, 1, 3, 1);
                pix.placePattern(214, new Vector2(-10, -randyCoord), Vector2.right + Vector2.up * 0.5f, 1, 3, 1);
            }
            yield return new WaitForSeconds(2);
        }
        wm.nextWave(6);
    }

    /// <summary>
    /// Type 212 with count 72 goes first; this class's spinny routine passes count through
    /// spawnSpinner as the sixth spawner argument. Three seconds later come two diagonal lines
    /// splitting from the top or bottom centre and two leftward lines from x = 9 at y = ±3.5.
    /// </summary>
    private static IEnumerator Dradetix_trianglesAndSpinny()
    {
        // Random.Range(1, 3) gives 1 or 2.
        int rando = Random.Range(1, 3);
        pix.placePattern(212, new Vector2(0,0), Vector2.zero, 72, 1, 1);
        yield return new WaitForSeconds(3);
        if (rando == 1)
        {
            pix.placePattern(213, new Vector2(0, 5), -Vector2.up + Vector2.right, 5, 1, 1);
            pix.placePattern(213, new Vector2(0, 5), -Vector2.up - Vector2.right, 5, 1, 1);
        }
        else
        {
            pix.placePattern(213, new Vector2(0, -5), Vector2.up + Vector2.right, 5, 1, 1);
            pix.placePattern(213, new Vector2(0, -5), Vector2.up - Vector2.right, 5, 1, 1);
        }
        pix.placePattern(213, new Vector2(9, -3.5f), -Vector2.right, 5, 1, 1);
        pix.placePattern(213, new Vector2(9, 3.5f), -Vector2.right, 5, 1, 1);
        wm.nextWave(8);
    }

    /// <summary>
    /// The pattern placement and nextWave(10) happen in the same step, and yield break ends the
    /// iterator on its first MoveNext, so this wave adds no waiting of its own.
    /// </summary>
    private static IEnumerator Dradetix_ariba()
    {
        pix.placePattern(211, new Vector2(0, 0), -Vector2.up, 1, 5, 1);
        wm.nextWave(10);
        yield break;
    }

    /// <summary>
    /// Places two type 206 circling groups on opposite sides, (5, -6) moving up and (-5, 6) moving
    /// down. One second later a type 215 diamond follows, and a lone type-6 enemy with fire rate
    /// 0.5 enters from (9, 0) facing left.
    /// </summary>
    private static IEnumerator Dradetix_movingCircles()
    {
        pix.placePattern(206, new Vector2(5, -6), Vector2.up, 2, 2, 1);
        pix.placePattern(206, new Vector2(-5, 6), -Vector2.up, 2, 2, 1);
        yield return new WaitForSeconds(1);
        pix.placePattern(215, new Vector2(10, 0), Vector2.zero, 10, 1, 1);
        Enemy e = lonePix.spawn(6, new Vector2(9, 0), -Vector2.right, 1, 1);
        e.setFireRateAll(0.5f);
        e.activate();
        wm.nextWave(8);
    }

    private static IEnumerator Dradetix_whip()
    {
        int rando = Random.Range(0, 5);
        // Integer Random.Range excludes the maximum: randx1 is 1 or 2, randx2 3 to 6, randx3 2 or
        // 3, and randx4 always 1, each stored as a float.
        float randx1 = Random.Range(1, 3);
        float randx2 = Random.Range(3, 7);
        float randx3 = Random.Range(2, 4);
        float randx4 = Random.Range(1, 2);
        // Drawn before the branch so the closing spawn after the ifs uses it whichever case ran.
        Vector2 randSpawn = E_Waves.RandomSpawnPoint(2);
        // Cases 0 to 2 and 4 place four type 216 patterns 1.5 s apart; case 3 places two. Case 0
        // alternates horizontal lines from x = ±9, cases 1 and 2 use diagonals, and case 4 comes
        // vertically from y = ±7.
        if (rando == 0)
        {
            pix.placePattern(216, new Vector2(9, randx3), -Vector2.right, 100, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(216, new Vector2(-9, -randx3), Vector2.right, 100, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(216, new Vector2(9, randx4), -Vector2.right, 100, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(216, new Vector2(-9, -randx4), Vector2.right, 100, 1, 1);
        }
        if (rando == 1)
        {
            pix.placePattern(216, new Vector2(9, randx3), -Vector2.right + -Vector2.up, 100, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(216, new Vector2(-9, -randx3), Vector2.right + Vector2.up, 100, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(216, new Vector2(9, randx4), -Vector2.right + -Vector2.up, 100, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(216, new Vector2(-9, -randx4), Vector2.right + Vector2.up, 100, 1, 1);
        }
        if (rando == 2)
        {
            pix.placePattern(216, new Vector2(-9, randx3), Vector2.right + -Vector2.up, 100, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(216, new Vector2(9, -randx3), -Vector2.right + Vector2.up, 100, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(216, new Vector2(-9, randx4), Vector2.right + -Vector2.up, 100, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(216, new Vector2(9, randx4), -Vector2.right + Vector2.up, 100, 1, 1);
        }
        if (rando == 3)
        {
            pix.placePattern(216, new Vector2(-9, -3.5f), Vector2.right + Vector2.up, 100, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(216, new Vector2(9, 3.5f), -Vector2.right + -Vector2.up, 100, 1, 1);
        }
        if (rando == 4)
        {
            pix.placePattern(216, new Vector2(-randx1, -7), Vector2.up, 100, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(216, new Vector2(randx1, 7), -Vector2.up, 100, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(216, new Vector2(-randx2, -7), Vector2.up, 100, 1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(216, new Vector2(randx2, 7), -Vector2.up, 100, 1, 1);
        }
        // -(randSpawn.normalized * 1.41) has length 1.41 and points from randSpawn back to the
        // origin: for randSpawn (3, 4), normalized is (0.6, 0.8), giving about (-0.85, -1.13).
        pix.placePattern(216, randSpawn, -(randSpawn.normalized * 1.41f), 100, 1, 1);
        wm.nextWave(5);

    }

    /// <summary>
    /// Shows the four formation routines one at a time at the origin: square, then 6 s later
    /// triangle, then 8 s later circle. After a further 10 s all four appear at once, offset so
    /// they do not overlap: triangle above (0, 2.5), square left (-5, 0), circle right (5, 0) and
    /// the X (type 207) below (0, -2.5).
    /// </summary>
    private static IEnumerator Dradetix_shapes()
    {
        pix.placePattern(203, new Vector2(0, 0), Vector2.zero, 1, 5, 1);
        yield return new WaitForSeconds(6);
        pix.placePattern(204, new Vector2(0, 0), Vector2.zero, 1, 5, 1);
        yield return new WaitForSeconds(8);
        pix.placePattern(205, new Vector2(0, 0), Vector2.zero, 1, 5, 1);
        yield return new WaitForSeconds(10);
        pix.placePattern(204, new Vector2(0, 2.5f), Vector2.zero, 1, 5, 1);
        pix.placePattern(203, new Vector2(-5, 0), Vector2.zero, 1, 5, 1);
        pix.placePattern(205, new Vector2(5, 0), Vector2.zero, 1, 5, 1);
        pix.placePattern(207, new Vector2(0, -2.5f), Vector2.zero, 1, 5, 1);
        wm.nextWave(10);
    }

    /// <summary>
    /// Six layouts of type 200 placements. Values 0 to 3 put a pair mirrored through the origin and
    /// 4 and 5 put two pairs, with the positive-side spawn facing left and the negative side facing
    /// right.
    /// </summary>
    private static IEnumerator Dradetix_greyWave01()
    {
        int rando = Random.Range(0, 6);
        if (rando == 0)
        {
            pix.placePattern(200, new Vector3(4, 0, 0), (-Vector2.right));
            pix.placePattern(200, new Vector3(-4, 0, 0), (Vector2.right));
        }
        if (rando == 1)
        {
            pix.placePattern(200, new Vector3(0, 3, 0), (-Vector2.right));
            pix.placePattern(200, new Vector3(0, -3, 0), (Vector2.right));
        }
        if (rando == 2)
        {
            pix.placePattern(200, new Vector3(2, 2, 0), (-Vector2.right));
            pix.placePattern(200, new Vector3(-2, -2, 0), (Vector2.right));
        }
        if (rando == 3)
        {
            pix.placePattern(200, new Vector3(2, -2, 0), (-Vector2.right));
            pix.placePattern(200, new Vector3(-2, 2, 0), (Vector2.right));
        }
        if (rando == 4)
        {
            pix.placePattern(200, new Vector3(2, -2, 0), (-Vector2.right));
            pix.placePattern(200, new Vector3(-2, 2, 0), (Vector2.right));
            pix.placePattern(200, new Vector3(2, 2, 0), (-Vector2.right));
            pix.placePattern(200, new Vector3(-2, -2, 0), (Vector2.right));
        }
        if (rando == 5)
        {
            pix.placePattern(200, new Vector3(3, 0, 0), (-Vector2.right));
            pix.placePattern(200, new Vector3(-3, 0, 0), (Vector2.right));
            pix.placePattern(200, new Vector3(0, 3, 0), (-Vector2.right));
            pix.placePattern(200, new Vector3(0, -3, 0), (Vector2.right));
        }

        // Whichever of the four values is drawn, two type-0 enemies spawn at (7.5, 5) and (-7.5,
        // -5), each with the single movement value 5.
        rando = Random.Range(0, 4);
        if (rando == 0)
        {
            Enemy e = pix.lonePix.spawn(0, new Vector3(7.5f, 5, 0), Vector2.zero, 4);
            e.setMVs(new float[] { 5 });
            e.activate();
            e = pix.lonePix.spawn(0, new Vector3(-7.5f, -5, 0), Vector2.zero, 4);
            e.setMVs(new float[] { 5 });
            e.activate();
        }
        if (rando == 1)
        {
            Enemy e = pix.lonePix.spawn(0, new Vector3(7.5f, 5, 0), Vector2.zero, 4);
            e.setMVs(new float[] { 5 });
            e.activate();
            e = pix.lonePix.spawn(0, new Vector3(-7.5f, -5, 0), Vector2.zero, 4);
            e.setMVs(new float[] { 5 });
            e.activate();
        }
        if (rando == 2)
        {
            Enemy e = pix.lonePix.spawn(0, new Vector3(7.5f, 5, 0), Vector2.zero, 4);
            e.setMVs(new float[] { 5 });
            e.activate();
            e = pix.lonePix.spawn(0, new Vector3(-7.5f, -5, 0), Vector2.zero, 4);
            e.setMVs(new float[] { 5 });
            e.activate();
        }
        if (rando == 3)
        {
            Enemy e = pix.lonePix.spawn(0, new Vector3(7.5f, 5, 0), Vector2.zero, 4);
            e.setMVs(new float[] { 5 });
            e.activate();
            e = pix.lonePix.spawn(0, new Vector3(-7.5f, -5, 0), Vector2.zero, 4);
            e.setMVs(new float[] { 5 });
            e.activate();
        }
        wm.nextWave(2);
        yield break;
    }

    /// <summary>
    /// The whole wave is one type 202 placement with count 6. This class's maze routine for that
    /// type reads only pos, dir and count, and uses count as the multiplier on -right given to
    /// setLinear.
    /// </summary>
    private static IEnumerator Dradetix_maze()
    {
        pix.placePattern(202, new Vector2(0, 0), -Vector2.up, 6, 1);
        wm.nextWave(10);
        yield break;
    }

    /// <summary>
    /// Two type 201 patterns with count 2 from the top or bottom at x = ±5. One second later two
    /// type-6 enemies cross from opposite edges at y = 2.5 and 3.5, and after two more seconds a
    /// type 215 pattern is placed at the origin.
    /// </summary>
    private static IEnumerator Dradetix_downSine()
    {
        // Random.Range(1, 3) yields 1 or 2, so the else branch is the bottom start.
        int rando = Random.Range(1, 3);
        if (rando == 1)
        {
            pix.placePattern(201, new Vector2(-5, 5), -Vector2.up, 2, 2, 1);
            pix.placePattern(201, new Vector2(5, 5), -Vector2.up, 2, 2, 1);
        }
        else
        {
            pix.placePattern(201, new Vector2(-5, -5), Vector2.up, 2, 2, 1);
            pix.placePattern(201, new Vector2(5, -5), Vector2.up, 2, 2, 1);
        }
        yield return new WaitForSeconds(1);
        Enemy e = pix.lonePix.spawn(6, new Vector2(-9, 2.5f), Vector2.right, 1, 1);
        e.activate();
        e = pix.lonePix.spawn(6, new Vector2(9, 3.5f), -Vector2.right, 1, 1);
        e.activate();
        yield return new WaitForSeconds(2);
        pix.placePattern(215, new Vector2(0, 0), Vector2.right, 1, 1, 1);
        wm.nextWave(6);
    }

    /// <summary>
    /// One type 201 placement with count 20 from (-10, -5) facing up, then nextWave in the same
    /// step.
    /// </summary>
    private static IEnumerator Dradetix_rainUp()
    {
        pix.placePattern(201, new Vector3(-10, -5, 0), Vector2.up, 20, 1, 1);
        wm.nextWave(10);
        yield break;
    }

    /// <summary>
    /// Builds a travel direction from mainAxis with a sideways push that depends on where along
    /// sideAxis the enemy spawns.
    /// </summary>
    private static Vector2 ezDirection(Vector2 mainAxis, Vector2 sideAxis, int offset)
    {
        // Random.Range(1, 3) returns 1 or 2, so the main component is 1 or 2 times mainAxis.
        Vector2 direction = mainAxis * Random.Range(1, 3);
        // offset is the spawn coordinate along sideAxis: at or past zero the side component is
        // subtracted, otherwise added, so the push points back toward the centre line.
        // Random.Range(1, 2) can only return 1, so that component is exactly sideAxis. Example:
        // mainAxis (0,-1), sideAxis (1,0), offset 4 and a draw of 2 give (-1, -2).
        if (offset >= 0)
        {
            return direction - sideAxis * Random.Range(1, 2);
        }
        return direction + sideAxis * Random.Range(1, 2);
    }

    /// <summary>
    /// Draws 1..5 and folds 4 and 5 into 6. Types 1, 2 and 3 each come up one time in five and type
    /// 6 two times in five; 4 and 5 are never returned.
    /// </summary>
    private static int randomEZType()
    {
        int enemyType = Random.Range(1, 6);
        if (enemyType == 5 || enemyType == 4)
        {
            enemyType = 6;
        }
        return enemyType;
    }

    private static IEnumerator Dradetix_EZFour(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // Six enemies: indices 0..2 spawn at y = 5 heading down and 3..5 at y = -5 heading up. The
        // wait comes only before indices 4 and 5, so the first four (three top, one bottom) appear
        // together and the last two follow at one-second intervals.
        for (int i = 0; i < 6; i++)
        {
            if (i > 3)
            {
                yield return new WaitForSeconds(1);
            }
            bool fromTop = i < 3;
            // The integer range is -9..8, and the value is both the spawn x and the offset that
            // sets the sideways sign in ezDirection.
            int randomX = Random.Range(-9, 9);
            int enemyType = randomEZType();
            Vector2 randomDir = ezDirection(fromTop ? -Vector2.up : Vector2.up, Vector2.right, randomX);
            // Each enemy faces -randomDir but moves along randomDir * 2, and its type comes from
            // randomEZType. No weapon number is passed, unlike in EZOne to EZThree.
            Enemy e = lonePix.spawn(enemyType, new Vector2(randomX, fromTop ? 5 : -5), -randomDir, move);
            e.setLinear(randomDir * 2f, Vector2.right);
            e.activate();
        }
    }

    /// <summary>
    /// Same timing and layout as EZFour, but always enemy type 6 with the given weap and bullet
    /// speed 3.
    /// </summary>
    private static IEnumerator Dradetix_EZThree(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        for (int i = 0; i < 6; i++)
        {
            if (i > 3)
            {
                yield return new WaitForSeconds(1);
            }
            bool fromTop = i < 3;
            int randomX = Random.Range(-9, 9);
            Vector2 randomDir = ezDirection(fromTop ? -Vector2.up : Vector2.up, Vector2.right, randomX);
            Enemy e = lonePix.spawn(6, new Vector2(randomX, fromTop ? 5 : -5), -randomDir, move, weap);
            e.setLinear(randomDir * 2f, Vector2.right);
            e.setBulSpdAll(3f);
            e.activate();
        }
    }

    private static IEnumerator Dradetix_EZTwo(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // Horizontal variant: the first three spawn at x = 9 heading left and the last three at x
        // = -9 heading right. With no wait, all six appear in the single MoveNext that runs this
        // loop.
        for (int i = 0; i < 6; i++)
        {
            bool fromRight = i < 3;
            // Integer range -5..4 for the spawn height, which also serves as the ezDirection
            // offset along the up axis.
            int randomY = Random.Range(-5, 5);
            Vector2 randomDir = ezDirection(fromRight ? -Vector2.right : Vector2.right, Vector2.up, randomY);
            Enemy e = lonePix.spawn(6, new Vector2(fromRight ? 9 : -9, randomY), -randomDir, move, weap);
            e.setLinear(randomDir, Vector2.zero);
            e.setBulSpdAll(3f);
            e.activate();
        }
        yield break;
    }

    /// <summary>
    /// Same top/bottom layout and timing as EZThree, but the velocity is randomDir itself rather
    /// than doubled, and setLinear's second vector is zero.
    /// </summary>
    private static IEnumerator Dradetix_EZOne(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        for (int i = 0; i < 6; i++)
        {
            if (i > 3)
            {
                yield return new WaitForSeconds(1);
            }
            bool fromTop = i < 3;
            int randomX = Random.Range(-9, 9);
            Vector2 randomDir = ezDirection(fromTop ? -Vector2.up : Vector2.up, Vector2.right, randomX);
            Enemy e = lonePix.spawn(6, new Vector2(randomX, fromTop ? 5 : -5), -randomDir, move, weap);
            e.setLinear(randomDir, Vector2.zero);
            e.setBulSpdAll(3f);
            e.activate();
        }
    }

    /// <summary>
    /// Gives each non-null weapon in slots 0..3 its own random first and third spawner arguments
    /// (integers 0..179). The fourth and fifth arguments get spread, and the last two are fixed at
    /// 10 and 0.25.
    /// </summary>
    private static void randomizeSpawners(Enemy e, float spread)
    {
        for (int i = 0; i < 4; i++)
        {
            if (e.weapons[i] != null)
            {
                e.weapons[i].setSpawnerProps(Random.Range(0, 180), 0f, Random.Range(0, 180), spread, spread, 10f, 0.25f);
            }
        }
    }

    /// <summary>
    /// Escort used by homingShipWave. It is a type-6 enemy that faces -dir while travelling along
    /// dir, with spawners randomized at spread 1 and fire rate 1.5. The last setLinear before
    /// activation gets -dir * 0.1 as its second vector.
    /// </summary>
    private static void spawnEscort(Vector2 at, Vector2 dir, int move, int weap)
    {
        Enemy e = lonePix.spawn(6, at, -dir, move, weap);
        e.setLinear(dir, Vector2.zero);
        randomizeSpawners(e, 1f);
        e.setFireRateAll(1.5f);
        e.setLinear(dir, -dir * 0.1f);
        e.activate();
    }

    /// <summary>
    /// Builds a convoy. A lead type-6 enemy with weapon 112, fixed regardless of weap, goes first,
    /// followed by two escort pairs 0.5 s apart at ±0.75 and ±1.5 times spread around pos. After
    /// another 0.5 s a type-3 enemy closes the convoy at pos itself. For pos (3, -5) and spread (1,
    /// 0) the escorts land at x 2.25 and 3.75, then 1.5 and 4.5.
    /// </summary>
    private static IEnumerator homingShipWave(Vector2 pos, Vector2 dir, int move, int weap, Vector2 spread)
    {
        Enemy e = lonePix.spawn(6, pos, dir, move, 112);
        e.setFireRateAll(2f);
        e.setLinear(dir, -dir * 0.1f);
        e.activate();
        yield return new WaitForSeconds(0.5f);
        spawnEscort(pos + spread * 0.75f, dir, move, weap);
        spawnEscort(pos - spread * 0.75f, dir, move, weap);
        yield return new WaitForSeconds(0.5f);
        spawnEscort(pos + spread * 1.5f, dir, move, weap);
        spawnEscort(pos - spread * 1.5f, dir, move, weap);
        yield return new WaitForSeconds(0.5f);
        // The closing enemy uses move 1 and weap 0 whatever was passed, with three movement values
        // of 1 and -dir * 0.125 as its second linear vector.
        e = lonePix.spawn(3, pos, dir, 1, 0);
        e.setMVs(new float[] { 1, 1, 1 });
        e.setFireRateAll(1.5f);
        e.setLinear(dir, -dir * 0.125f);
        e.activate();
    }

    /// <summary>
    /// Not itself an iterator, so it returns homingShipWave's enumerator directly; the convoy still
    /// starts only when that is advanced. With a vertical dir, spreading along x sets the escorts
    /// side by side across the path.
    /// </summary>
    private static IEnumerator Dradetix_homingShip(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        return homingShipWave(pos, dir, move, weap, Vector2.right);
    }

    /// <summary>
    /// Same convoy with the escorts spread along y, which suits a horizontal dir.
    /// </summary>
    private static IEnumerator Dradetix_homingShip2(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        return homingShipWave(pos, dir, move, weap, Vector2.up);
    }

    /// <summary>
    /// Unity's Vector2 == compares within a small tolerance, so only an up or down direction of
    /// length 1 takes the first branch; Vector2.up * 2 would fall to the else. A vertical mover
    /// fans out along x, anything else along y, as a chevron of one, two and two type-1 enemies
    /// 0.75 s apart.
    /// </summary>
    private static IEnumerator Dradetix_shields(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        if (dir == -Vector2.up || dir == Vector2.up)
        {
            lonePix.spawn(1, pos, dir, move, weap);
            yield return new WaitForSeconds(0.75f);
            lonePix.spawn(1, new Vector2(pos.x - 0.75f, pos.y), dir, move, weap);
            lonePix.spawn(1, new Vector2(pos.x + 0.75f, pos.y), dir, move, weap);
            yield return new WaitForSeconds(0.75f);
            lonePix.spawn(1, new Vector2(pos.x - 1.5f, pos.y), dir, move, weap);
            lonePix.spawn(1, new Vector2(pos.x + 1.5f, pos.y), dir, move, weap);
        }
        else
        {
            lonePix.spawn(1, pos, dir, move, weap);
            yield return new WaitForSeconds(0.75f);
            lonePix.spawn(1, new Vector2(pos.x, pos.y - 0.75f), dir, move, weap);
            lonePix.spawn(1, new Vector2(pos.x, pos.y + 0.75f), dir, move, weap);
            yield return new WaitForSeconds(0.75f);
            lonePix.spawn(1, new Vector2(pos.x, pos.y - 1.5f), dir, move, weap);
            lonePix.spawn(1, new Vector2(pos.x, pos.y + 1.5f), dir, move, weap);
        }
    }

    /// <summary>
    /// Uses weapon 202 whatever weap is, and sets each non-null weapon's third spawner argument
    /// from the facing: right 0, left 180, up 90, and any other direction 270. A scaled direction
    /// such as Vector2.right * 3 matches none of the first three, so it gets 270.
    /// </summary>
    private static IEnumerator Dradetix_spiral(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        Enemy e = lonePix.spawn(6, pos, dir, move, 202);
        for (int i = 0; i < 4; i++)
        {
            if (e.weapons[i] != null)
            {
                if (dir == Vector2.right)
                {
                    e.weapons[i].setSpawnerProps(15, 0.05f, 0, 0.15f, 1, 10, 0.005f);
                }
                else if (dir == -Vector2.right)
                {
                    e.weapons[i].setSpawnerProps(15, 0.05f, 180, 0.15f, 1, 10, 0.005f);
                }
                else if (dir == Vector2.up)
                {
                    e.weapons[i].setSpawnerProps(15, 0.05f, 90, 0.15f, 1, 10, 0.005f);
                }
                else
                {
                    e.weapons[i].setSpawnerProps(15, 0.05f, 270, 0.15f, 1, 10, 0.005f);
                }
                // Bullets from this weapon get a lifetime of 3.5, and bullet speed is set to 0
                // just below.
                e.weapons[i].modelBullet.lifeTime = 3.5f;
            }
        }
        e.setFireRateAll(3.5f);
        e.setLinear(Vector2.right, Vector2.zero);
        e.setBulSpdAll(0);
        e.setMVs(new float[] { 0.75f, 2, 0.5f });
        e.activate();
        yield break;
    }

    private static IEnumerator Dradetix_movingDia(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // perp is dir turned 90 degrees counterclockwise: dir (-3, 0) gives (0, -3), so the perp *
        // 2.5 offsets below are 7.5 units along y.
        Vector2 perp = new Vector2(-dir.y, dir.x);
        // Each spawn is paired with one at -pos facing -dir, keeping the pattern point-symmetric
        // about the origin. Three volleys come 3 s apart: a centre pair, four offset enemies with
        // fire rate 1.5, then the centre pair again. With pos (9, 0) and dir (-3, 0) the offset
        // four sit at (9, -7.5), (-9, -7.5), (9, 7.5) and (-9, 7.5).
        Enemy e = lonePix.spawn(6, pos, dir, move, 111);
        e.setBulSpdAll(3f);
        e.activate();
        e = lonePix.spawn(6, -pos, -dir, move, 111);
        e.setBulSpdAll(3f);
        e.activate();
        yield return new WaitForSeconds(3);
        e = lonePix.spawn(6, pos + perp * 2.5f, dir, move, 111);
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(3f);
        e.activate();
        e = lonePix.spawn(6, -pos + perp * 2.5f, -dir, move, 111);
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(3f);
        e.activate();
        e = lonePix.spawn(6, pos + perp * -2.5f, dir, move, 111);
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(3f);
        e.activate();
        e = lonePix.spawn(6, -pos + perp * -2.5f, -dir, move, 111);
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(3f);
        e.activate();
        yield return new WaitForSeconds(3);
        e = lonePix.spawn(6, pos, dir, move, 111);
        e.setBulSpdAll(3f);
        e.activate();
        e = lonePix.spawn(6, -pos, -dir, move, 111);
        e.setBulSpdAll(3f);
        e.activate();
    }

    private static IEnumerator Dradetix_realBombs(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // rando is 1, 2 or 3 and only pos.x is read. With pos.x 9 and rando 2, the type-7 enemies
        // sit at (9, 2) and (9, -2) facing -dir, and at (-9, 2.5) and (-9, -1.5) facing dir; the
        // mirrored side is shifted up by 0.5.
        int rando = Random.Range(1, 4);
        Enemy e = lonePix.spawn(7, new Vector2(pos.x, rando), -dir, move, weap);
        e.activate();
        e = lonePix.spawn(7, new Vector2(pos.x, -rando), -dir, move, weap);
        e.activate();
        e = lonePix.spawn(7, new Vector2(-pos.x, rando + 0.5f), dir, move, weap);
        e.activate();
        e = lonePix.spawn(7, new Vector2(-pos.x, -rando + 0.5f), dir, move, weap);
        e.activate();
        yield break;
    }

    private static IEnumerator Dradetix_bombs(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // Same counterclockwise perpendicular as in movingDia, scaled by 1.5. For pos (0, -6) and
        // dir (0, 3), perp is (-3, 0). The four enemies land at (-4.5, -6) and (4.5, -6) facing
        // dir, and at (-4.5, 6) and (4.5, 6) facing -dir, all with bullet speed 4.
        Vector2 perp = new Vector2(-dir.y, dir.x);
        Enemy e = lonePix.spawn(4, pos + perp * 1.5f, dir, move, weap);
        e.setBulSpdAll(4f);
        e.activate();
        e = lonePix.spawn(4, pos + perp * -1.5f, dir, move, weap);
        e.setBulSpdAll(4f);
        e.activate();
        e = lonePix.spawn(4, -pos + perp * 1.5f, -dir, move, weap);
        e.setBulSpdAll(4f);
        e.activate();
        e = lonePix.spawn(4, -pos + perp * -1.5f, -dir, move, weap);
        e.setBulSpdAll(4f);
        e.activate();
        yield break;
    }

    private static IEnumerator Dradetix_randomDiag(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        Enemy e = lonePix.spawn(6, pos, dir, move, weap);
        // The velocity is fixed at (-1, 0.5) whatever dir is passed; dir only sets the facing
        // given to spawn.
        e.setLinear(Vector2.up * 0.5f - Vector2.right, Vector2.zero);
        e.activate();
        yield break;
    }

    private static IEnumerator Dradetix_homing(Vector2 pos, Vector2 dir, int count, int move, int weap, float spawnx, float spawny)
    {
        Enemy e = lonePix.spawn(6, pos, dir, move, weap);
        // leaveDir is 0 or 1 and becomes the fifth movement value. spawnx and spawny, from the
        // dispatcher's detail1 and detail2, come first, followed by 4 and 10.
        int leaveDir = Random.Range(0, 2);
        e.setMVs(new float[] { spawnx, spawny, 4, 10, leaveDir });
        e.setBulSpdAll(5f);
        e.activate();
        yield break;
    }

    private static IEnumerator Dradetix_slowCirc(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        float x = 1;
        float y = 1;
        // Each value 0..3 has a branch, so the starting 1s are always overwritten. Cases 0 and 1
        // use the bottom or top bound at an integer x in -8..7, and cases 2 and 3 the left or
        // right bound at an integer y in -5..4.
        int rando = Random.Range(0, 4);
        if (rando == 0)
        {
            x = Random.Range(-8, 8);
            y = -DungeonMaster.yBound;
        }
        if (rando == 1)
        {
            x = Random.Range(-8, 8);
            y = DungeonMaster.yBound;
        }
        if (rando == 2)
        {
            x = -DungeonMaster.xBound;
            y = Random.Range(-5, 5);
        }
        if (rando == 3)
        {
            x = DungeonMaster.xBound;
            y = Random.Range(-5, 5);
        }
        // Move 10 and weapon 200 are fixed; pos is not a spawn point here but the first two
        // movement values.
        Enemy e = lonePix.spawn(6, new Vector2(x, y), dir, 10, 200);
        e.setMVs(new float[] { pos.x, pos.y, 7, 6, 0 });
        e.setLinear(dir, Vector2.right);
        for (int i = 0; i < 4; i++)
        {
            if (e.weapons[i] != null)
            {
                // The third argument is 30 - i * 80, so slots 0 to 3 get 30, -50, -130 and -210,
                // evenly 80 apart.
                e.weapons[i].setSpawnerProps(40, 0, 30 - i * 80, 2, 3, 1, 0.01f);
            }
        }
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(3f);
        e.activate();
        yield break;
    }

    private static IEnumerator Dradetix_sineMines(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // Weapon 113 is fixed, and the enemy faces -dir while moving along dir, with fire rate
        // 0.01, bullet speed 0 and movement values 1, 2, 3. Weapon slot 4 gets zeroed spawner
        // arguments and a bullet lifetime of 1. The iterator then waits one second with nothing
        // after it.
        Enemy e = lonePix.spawn(6, pos, -dir, move, 113);
        e.setLinear(dir, Vector2.zero);
        e.setFireRateAll(0.01f);
        e.setBulSpdAll(0);
        e.setMVs(new float[] { 1, 2, 3 });
        e.weapons[4].setSpawnerProps(0, 0, 0, 0.01f, 1, 1, 0);
        e.weapons[4].modelBullet.lifeTime = 1f;
        e.activate();
        yield return new WaitForSeconds(1);
    }

    private static IEnumerator Dradetix_satellite(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // The main enemy moves at 1.5 times dir. After 0.175 s a type-1 enemy appears offset by
        // (0.25, 0.2), with move 3 and movement values 1, 1, 1.5.
        Enemy e = lonePix.spawn(6, pos, dir, move, weap);
        e.setLinear(dir * 1.5f, Vector2.zero);
        e.activate();
        yield return new WaitForSeconds(0.175f);
        e = lonePix.spawn(1, new Vector2(pos.x + 0.25f, pos.y + 0.2f), dir, 3, weap);
        e.setMVs(new float[] { 1, 1, 1.5f });
        e.activate();
    }

    private static IEnumerator Dradetix_straightMines(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // Fire rate 0.3, bullet speed 0 and zeroed spawner angles are set on slots 0..3. Five
        // seconds later a type-7 enemy is spawned at the same pos and dir.
        Enemy e = lonePix.spawn(6, pos, dir, move, weap);
        e.setFireRateAll(0.3f);
        e.setBulSpdAll(0);
        e.activate();
        for (int i = 0; i < 4; i++)
        {
            if (e.weapons[i] != null)
            {
                e.weapons[i].setSpawnerProps(0, 0, 0, 0.2f, 1, 1, 0);
            }
        }
        yield return new WaitForSeconds(5);
        lonePix.spawn(7, pos, dir, move, weap);
    }

    private static IEnumerator Dradetix_mines(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        Enemy e = lonePix.spawn(6, pos, dir, move, weap);
        // A vertical mover is given (-1, 0) - dir * 0.5 as its second linear vector: (-1, -0.5)
        // for dir up, (-1, 0.5) for dir down. Anything else gets (0, 1) - dir * 0.5, so dir right
        // gives (-0.5, 1).
        if (dir == Vector2.up || dir == -Vector2.up)
        {
            e.setLinear(dir * 2, -Vector2.right - dir * 0.5f);
        }
        else
        {
            e.setLinear(dir * 2, Vector2.up - dir * 0.5f);
        }
        // Bullet speed 0, with each non-null weapon in slots 0..3 given the same zeroed spawner
        // arguments as straightMines.
        e.setBulSpdAll(0);
        for (int i = 0; i < 4; i++)
        {
            if (e.weapons[i] != null)
            {
                e.weapons[i].setSpawnerProps(0, 0, 0, 0.2f, 1, 1, 0);
            }
        }
        e.activate();
        yield break;
    }

    private static IEnumerator Dradetix_buzz(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // A type-6 enemy with movement values 3, 1, 1 and fire rate 1, placed at pos with the
        // given move and weap.
        Enemy e = lonePix.spawn(6, pos, dir, move, weap);
        e.setMVs(new float[] { 3, 1, 1 });
        e.setFireRateAll(1);
        e.activate();
        yield break;
    }

    private static IEnumerator Dradetix_singleSpeed(Vector2 pos, Vector2 dir, int count, int move)
    {
        // Type 2 with no weapon argument; here count is ignored and move is the dispatcher's opt1.
        Enemy e = lonePix.spawn(2, pos, dir, move);
        e.setMVs(new float[] { 0.5f, 2, 2 });
        e.activate();
        yield break;
    }

    /// <summary>
    /// Three enemies at the same pos, 0.35 s apart. The first faces dir * 2. The second uses weapon
    /// 114 with zero facing, moves along dir * 2 and fires from slot 0 with bullet speed 3. The
    /// third faces -dir while also moving along dir * 2.
    /// </summary>
    private static IEnumerator Dradetix_3(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        Enemy e = lonePix.spawn(6, pos, dir * 2, move, weap);
        e.activate();
        yield return new WaitForSeconds(0.35f);
        e = lonePix.spawn(6, pos, Vector2.zero, move, 114);
        e.setLinear(dir * 2, Vector2.zero);
        e.weapons[0].setSpawnerProps(15, 0, 180, 0.05f, 1, 25, 0.2f);
        e.setFireRateAll(2f);
        e.setBulSpdAll(3f);
        e.activate();
        yield return new WaitForSeconds(0.35f);
        e = lonePix.spawn(6, pos, -dir, move, weap);
        e.setLinear(dir * 2, Vector2.zero);
        e.activate();
    }

    private static IEnumerator Dradetix_diamond(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // Random.Range(1, 5) gives 1..4, one per branch. Sides 2 and 4 pause 2 s before their
        // third enemy, sides 1 and 3 spawn all three at once, and fire rates are 0.5 on sides 1
        // and 2 and 0.3 on sides 3 and 4.
        int side = Random.Range(1, 5);
        Enemy e;
        if (side == 1)
        {
            e = lonePix.spawn(6, new Vector2(9, 4), -Vector2.up - Vector2.right, 1, 1);
            e.setFireRateAll(0.5f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(-9, 4), -Vector2.up + Vector2.right, 1, 1);
            e.setFireRateAll(0.5f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(9, 5), Vector2.zero, 1, 1);
            // The third enemy has zero facing and moves along (-0.9, -0.3) from the top-right
            // corner; the other sides use mirrored or steeper (0.6) versions.
            e.setLinear(-Vector2.up * 0.3f - Vector2.right * 0.9f, Vector2.zero);
            for (int i = 0; i < 4; i++)
            {
                if (e.weapons[i] != null)
                {
                    e.weapons[0].setSpawnerProps(5, 0, 180, 0.25f, 1, 20, 0.2f);
                }
            }
            e.activate();
        }
        else if (side == 2)
        {
            e = lonePix.spawn(6, new Vector2(-8, 5), -Vector2.up + Vector2.right, 1, 1);
            e.setFireRateAll(0.5f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(-8, -5), Vector2.up + Vector2.right, 1, 1);
            e.setFireRateAll(0.5f);
            e.activate();
            yield return new WaitForSeconds(2);
            e = lonePix.spawn(6, new Vector2(-8, 5), Vector2.zero, 1, 1);
            e.setLinear(-Vector2.up * 0.6f + Vector2.right * 0.9f, Vector2.zero);
            for (int i = 0; i < 4; i++)
            {
                if (e.weapons[i] != null)
                {
                    e.weapons[0].setSpawnerProps(5, 0, 270, 0.25f, 1, 20, 0.2f);
                }
            }
            e.activate();
        }
        else if (side == 3)
        {
            e = lonePix.spawn(6, new Vector2(9, -4), Vector2.up - Vector2.right, 1, 1);
            e.setFireRateAll(0.3f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(-9, -4), Vector2.up + Vector2.right, 1, 1);
            e.setFireRateAll(0.3f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(-9, -5), Vector2.zero, 1, 1);
            e.setLinear(Vector2.up * 0.3f + Vector2.right * 0.9f, Vector2.zero);
            for (int i = 0; i < 4; i++)
            {
                if (e.weapons[i] != null)
                {
                    e.weapons[0].setSpawnerProps(5, 0, 0, 0.25f, 1, 20, 0.2f);
                }
            }
            e.activate();
        }
        else if (side == 4)
        {
            e = lonePix.spawn(6, new Vector2(8, 5), -Vector2.up - Vector2.right, 1, 1);
            e.setFireRateAll(0.3f);
            e.activate();
            e = lonePix.spawn(6, new Vector2(8, -5), Vector2.up - Vector2.right, 1, 1);
            e.setFireRateAll(0.3f);
            e.activate();
            yield return new WaitForSeconds(2);
            e = lonePix.spawn(6, new Vector2(8, -5), Vector2.zero, 1, 1);
            e.setLinear(Vector2.up * 0.6f - Vector2.right * 0.9f, Vector2.zero);
            for (int i = 0; i < 4; i++)
            {
                if (e.weapons[i] != null)
                {
                    e.weapons[0].setSpawnerProps(5, 0, 90, 0.25f, 1, 20, 0.2f);
                }
            }
            e.activate();
        }
    }

    /// <summary>
    /// A leader of random type 1..4, with no weapon argument, sits at pos. Four type-6 escorts
    /// surround it at the diagonal offsets (±0.5, ±0.5). All five share movement values 0.75,
    /// speed, 1. The escorts also get the given fire rate and bullet speed, with spawners
    /// randomized at spread 2.
    /// </summary>
    private static void specialExWave(Vector2 pos, Vector2 dir, int move, int weap, float speed, float fireRate, float bulletSpeed)
    {
        Enemy e = lonePix.spawn(Random.Range(1, 5), pos, dir, move);
        e.setMVs(new float[] { 0.75f, speed, 1 });
        e.activate();
        Vector2[] offsets = new Vector2[]
        {
            new Vector2(0.5f, 0.5f),
            new Vector2(-0.5f, -0.5f),
            new Vector2(0.5f, -0.5f),
            new Vector2(-0.5f, 0.5f)
        };
        foreach (Vector2 offset in offsets)
        {
            e = lonePix.spawn(6, new Vector2(pos.x + offset.x, pos.y + offset.y), dir, move, weap);
            e.setMVs(new float[] { 0.75f, speed, 1 });
            e.setFireRateAll(fireRate);
            e.setBulSpdAll(bulletSpeed);
            randomizeSpawners(e, 2f);
            e.activate();
        }
    }

    private static IEnumerator Dradetix_specialEx(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // Harder settings: speed 2, fire rate 1.075 and bullet speed 2.5.
        specialExWave(pos, dir, move, weap, 2f, 1.075f, 2.5f);
        yield break;
    }

    private static IEnumerator Dradetix_specialExEasy(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // Easier settings: speed 1.6, fire rate 1.9 and bullet speed 3.05, against 2, 1.075 and
        // 2.5 in specialEx.
        specialExWave(pos, dir, move, weap, 1.6f, 1.9f, 3.05f);
        yield break;
    }

    private static IEnumerator Dradetix_twoStars(Vector2 pos, Vector2 dir)
    {
        // The four type-0 enemies start 10 units out on each diagonal from pos. Each setLinear
        // vector is the corner's offset times -0.35, so the top corner at offset (10, 10) gets
        // (-3.5, -3.5) and the left at (-10, 10) gets (3.5, -3.5).
        Vector2 top = new Vector2(pos.x + 10, pos.y + 10);
        Vector2 bottom = new Vector2(pos.x - 10, pos.y - 10);
        Vector2 right = new Vector2(pos.x + 10, pos.y - 10);
        Vector2 left = new Vector2(pos.x - 10, pos.y + 10);
        Enemy e = lonePix.spawn(0, top, dir);
        e.setLinear(-Vector2.up * 3.5f + -Vector2.right * 3.5f, Vector2.zero);
        e = lonePix.spawn(0, bottom, dir);
        e.setLinear(Vector2.up * 3.5f + Vector2.right * 3.5f, Vector2.zero);
        e = lonePix.spawn(0, right, dir);
        e.setLinear(-Vector2.right * 3.5f + Vector2.up * 3.5f, Vector2.zero);
        e = lonePix.spawn(0, left, dir);
        e.setLinear(Vector2.right * 3.5f + -Vector2.up * 3.5f, Vector2.zero);
        yield break;
    }

    private static IEnumerator Dradetix_line(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // The enemy faces dir * 3 but moves along dir itself, with fire rate 0.5. The trailing
        // two-second wait is the last step.
        Enemy e = lonePix.spawn(6, pos, dir * 3, move, weap);
        e.setFireRateAll(0.5f);
        e.setLinear(dir, Vector2.zero);
        e.activate();
        yield return new WaitForSeconds(2);
    }

    private static IEnumerator Dradetix_spinny2(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // Random.Range(0, 3) gives 0, 1 or 2, and only 1 picks the bottom. So the enemy starts at
        // y = -5 one time in three and at y = 5 otherwise, at an integer x from -9 to 8.
        int topOrBottom = Random.Range(0, 3);
        Enemy e;
        if (topOrBottom == 1)
        {
            e = lonePix.spawn(6, new Vector2(Random.Range(-9, 9), -5), dir, move, weap);
        }
        else
        {
            e = lonePix.spawn(6, new Vector2(Random.Range(-9, 9), 5), dir, move, weap);
        }
        // pos supplies the first two movement values, followed by 4, 2, 0.
        e.setMVs(new float[] { pos.x, pos.y, 4, 2, 0 });
        for (int i = 0; i < 4; i++)
        {
            if (e.weapons[i] != null)
            {
                e.weapons[i].setSpawnerProps(10, 0, 180, 0.25f, 1, 75, 0.2f);
                // Each weapon first gets 10 as its first spawner argument, then on a coin flip the
                // call is repeated with -10. Every slot ends at 10 or -10 independently of the
                // others.
                if (Random.Range(0, 2) == 0)
                {
                    e.weapons[i].setSpawnerProps(-10, 0, 180, 0.25f, 1, 75, 0.2f);
                }
            }
        }
        e.setBulSpdAll(2f);
        e.activate();
        yield break;
    }

    /// <summary>
    /// The spin, angle and count parameters fill the first, third and sixth spawner arguments of
    /// weapon slot 0 only; bullet speed is fixed at 2.
    /// </summary>
    private static void spawnSpinner(Vector2 at, Vector2 facing, Vector2 linear, int move, int weap, float spin, float angle, int count)
    {
        Enemy e = lonePix.spawn(6, at, facing, move, weap);
        e.setLinear(linear, Vector2.zero);
        e.weapons[0].setSpawnerProps(spin, 0, angle, 0.25f, 1, count, 0.2f);
        e.setBulSpdAll(2f);
        e.activate();
    }

    private static IEnumerator Dradetix_spinny(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        int rando = Random.Range(0, 4);
        Vector2 topRight = new Vector2(9, 5);
        Vector2 bottomLeft = new Vector2(-9, -5);
        Vector2 topLeft = new Vector2(-9, 5);
        Vector2 bottomRight = new Vector2(9, -5);
        // From each corner the velocity is 0.9 horizontally and 0.3 vertically toward the centre,
        // so top-right moves (-0.9, -0.3) and bottom-left (0.9, 0.3). The top-right and
        // bottom-left spinners face dir, the other two -dir.
        Vector2 fromTopRight = -Vector2.up * 0.3f - Vector2.right * 0.9f;
        Vector2 fromBottomLeft = Vector2.up * 0.3f + Vector2.right * 0.9f;
        Vector2 fromTopLeft = -Vector2.up * 0.3f + Vector2.right * 0.9f;
        Vector2 fromBottomRight = Vector2.up * 0.3f - Vector2.right * 0.9f;
        // The four variants differ only in each corner's spin sign and angle. Variant 0 uses spin
        // 5 with angles 180, 0, 270 and 90 for top-right, bottom-left, top-left and bottom-right.
        if (rando == 0)
        {
            spawnSpinner(topRight, dir, fromTopRight, move, weap, 5, 180, count);
            spawnSpinner(bottomLeft, dir, fromBottomLeft, move, weap, 5, 0, count);
            spawnSpinner(topLeft, -dir, fromTopLeft, move, weap, 5, 270, count);
            spawnSpinner(bottomRight, -dir, fromBottomRight, move, weap, 5, 90, count);
        }
        else if (rando == 1)
        {
            spawnSpinner(topRight, dir, fromTopRight, move, weap, 5, 180, count);
            spawnSpinner(bottomLeft, dir, fromBottomLeft, move, weap, -5, 180, count);
            spawnSpinner(topLeft, -dir, fromTopLeft, move, weap, -5, 90, count);
            spawnSpinner(bottomRight, -dir, fromBottomRight, move, weap, 5, 90, count);
        }
        else if (rando == 2)
        {
            spawnSpinner(topRight, dir, fromTopRight, move, weap, 5, 90, count);
            spawnSpinner(bottomLeft, dir, fromBottomLeft, move, weap, 5, 270, count);
            spawnSpinner(topLeft, -dir, fromTopLeft, move, weap, 5, 0, count);
            spawnSpinner(bottomRight, -dir, fromBottomRight, move, weap, 5, 180, count);
        }
        else if (rando == 3)
        {
            spawnSpinner(topRight, dir, fromTopRight, move, weap, -5, 270, count);
            spawnSpinner(bottomLeft, dir, fromBottomLeft, move, weap, -5, 90, count);
            spawnSpinner(topLeft, -dir, fromTopLeft, move, weap, 5, 180, count);
            spawnSpinner(bottomRight, -dir, fromBottomRight, move, weap, 5, 0, count);
        }
        yield break;
    }

    private static IEnumerator Dradetix_epicSpeedMaze(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // Two openers at the top, at x = -6 and -4 half a second apart, both with move 1 and fire
        // rate 0.1, followed by a 3 s pause.
        Enemy e = lonePix.spawn(6, new Vector2(-6, 5), -Vector2.up, 1, weap);
        e.setFireRateAll(0.1f);
        e.activate();
        yield return new WaitForSeconds(0.5f);
        e = lonePix.spawn(6, new Vector2(-4, 5), -Vector2.up, 1, weap);
        e.setFireRateAll(0.1f);
        e.activate();
        yield return new WaitForSeconds(3);
        // i counts down from 1 to -5, so seven enemies appear in one step at x = -10 on rows y = 1
        // to -5. Each gets movement values starting (-8, i) and fire rate 3.
        for (int i = 1; i > -6; i--)
        {
            e = lonePix.spawn(6, new Vector2(-10, i), Vector2.right, move, weap);
            e.setMVs(new float[] { -8, i, 3, 3, 1 });
            e.weapons[1].modelBullet.radius = 0.5f;
            e.setFireRateAll(3f);
            e.activate();
        }
        yield return new WaitForSeconds(1.5f);
        // After 1.5 s a second column of eleven, on rows y = 10 down to 0, overlapping the first
        // at y = 0 and 1.
        for (int i = 10; i > -1; i--)
        {
            e = lonePix.spawn(6, new Vector2(-10, i), Vector2.right, move, weap);
            e.setMVs(new float[] { -8, i, 3, 3, 1 });
            e.weapons[1].modelBullet.radius = 0.5f;
            e.setFireRateAll(3f);
            e.activate();
        }
    }

    private static IEnumerator Dradetix_speed(Vector2 pos, Vector2 dir, int count, int move)
    {
        // Runs from -5 to count - 1, so count 0 gives five columns at x -5..-1 and count 3 gives
        // eight, each a pair of type-2 enemies at y = -10 and y = 10. Any count of -5 or less
        // spawns nothing.
        for (int i = -5; i < count; i++)
        {
            Enemy e = lonePix.spawn(2, new Vector2(i, -10), dir, move);
            e.setMVs(new float[] { 8 });
            e.activate();
            e = lonePix.spawn(2, new Vector2(i, 10), dir, move);
            e.setMVs(new float[] { 8 });
            e.activate();
        }
        yield break;
    }

    private static IEnumerator Dradetix_checkers(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        int j = 0;
        // Rows step by 2 from y = -5, alternating between x = pos.x facing left and x = -pos.x
        // facing right. With count 10 the rows are y = -5, -3, -1, 1, 3 on the sides +, -, +, -,
        // +.
        for (int i = 0; i < count; i += 2)
        {
            Enemy e;
            if (j % 2 == 0)
            {
                e = lonePix.spawn(6, new Vector2(pos.x, i - 5), -Vector2.right, move, weap);
            }
            else
            {
                e = lonePix.spawn(6, new Vector2(-pos.x, i - 5), Vector2.right, move, weap);
            }
            e.activate();
            j++;
        }
        yield break;
    }

    private static IEnumerator Dradetix_whip(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // Eight enemies one second apart at x = 1..8, all at pos.y; even x faces dir and odd x
        // faces -dir. The third movement value is i, and each moves along (0, -5).
        for (int i = 1; i < 9; i++)
        {
            Enemy e;
            if (i % 2 == 0)
            {
                e = lonePix.spawn(6, new Vector2(i, pos.y), dir, move, weap);
            }
            else
            {
                e = lonePix.spawn(6, new Vector2(i, pos.y), -dir, move, weap);
            }
            e.setMVs(new float[] { 0, 0, i, 10, 1 });
            e.setLinear(-Vector2.up * 5, Vector2.zero);
            e.setBulSpdAll(2f);
            e.activate();
            yield return new WaitForSeconds(1);
        }
    }

    /// <summary>
    /// Shared setup for the ring in movingCircles: movement values 2, 2, 1, fire rate 0.5 and
    /// bullet speed 2.5.
    /// </summary>
    private static void spawnCircler(Vector2 at, Vector2 dir, int move, int weap)
    {
        Enemy e = lonePix.spawn(6, at, dir, move, weap);
        e.setMVs(new float[] { 2, 2, 1 });
        e.setFireRateAll(0.5f);
        e.setBulSpdAll(2.5f);
        e.activate();
    }

    /// <summary>
    /// Twelve enemies ring pos at roughly 30-degree steps. The four axis points sit at distance 1,
    /// while the (0.475, 0.825) and (0.825, 0.475) offsets sit at about 0.95. The two left and
    /// right points are configured inline with the same values spawnCircler uses.
    /// </summary>
    private static IEnumerator Dradetix_movingCircles(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        spawnCircler(new Vector2(pos.x, pos.y + 1), dir, move, weap);
        Enemy e = lonePix.spawn(6, new Vector2(pos.x + 1, pos.y), dir, move, weap);
        e.setFireRateAll(0.5f);
        e.setBulSpdAll(2.5f);
        e.setMVs(new float[] { 2, 2, 1 });
        e.setFireRateAll(0.5f);
        e.setBulSpdAll(2.5f);
        e.activate();
        e = lonePix.spawn(6, new Vector2(pos.x - 1, pos.y), dir, move, weap);
        e.setFireRateAll(0.5f);
        e.setBulSpdAll(2.5f);
        e.setMVs(new float[] { 2, 2, 1 });
        e.activate();
        spawnCircler(new Vector2(pos.x, pos.y - 1), dir, move, weap);
        spawnCircler(new Vector2(pos.x + 0.475f, pos.y + 0.825f), dir, move, weap);
        spawnCircler(new Vector2(pos.x + 0.825f, pos.y + 0.475f), dir, move, weap);
        spawnCircler(new Vector2(pos.x + 0.825f, pos.y - 0.475f), dir, move, weap);
        spawnCircler(new Vector2(pos.x - 0.825f, pos.y + 0.475f), dir, move, weap);
        spawnCircler(new Vector2(pos.x - 0.825f, pos.y - 0.475f), dir, move, weap);
        spawnCircler(new Vector2(pos.x + 0.475f, pos.y - 0.825f), dir, move, weap);
        spawnCircler(new Vector2(pos.x - 0.475f, pos.y - 0.825f), dir, move, weap);
        spawnCircler(new Vector2(pos.x - 0.475f, pos.y + 0.825f), dir, move, weap);
        yield break;
    }

    /// <summary>
    /// Formation member: spawns at start facing facing, with movement values targetX, targetY, 5,
    /// 3, 0 and fire rate 1.5.
    /// </summary>
    private static void spawnFormation(Vector2 start, Vector2 facing, float targetX, float targetY, int move, int weap)
    {
        Enemy e = lonePix.spawn(6, start, facing, move, weap);
        e.setMVs(new float[] { targetX, targetY, 5, 3, 0 });
        e.setFireRateAll(1.5f);
        e.activate();
    }

    /// <summary>
    /// Nine enemies from the edges whose first two movement values form an X around pos: the
    /// centre, then (±0.5, ±0.5) and (±1, ±1). The last member is configured inline with the same
    /// values.
    /// </summary>
    private static IEnumerator Dradetix_exx(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        spawnFormation(new Vector2(0, 5), Vector2.zero, pos.x, pos.y, move, weap);
        spawnFormation(new Vector2(10, 5), Vector2.up, pos.x - 0.5f, pos.y + 0.5f, move, weap);
        spawnFormation(new Vector2(-10, 5), Vector2.up, pos.x + 0.5f, pos.y + 0.5f, move, weap);
        spawnFormation(new Vector2(10, 2.5f), Vector2.up, pos.x - 1, pos.y + 1, move, weap);
        spawnFormation(new Vector2(-10, 2.5f), Vector2.up, pos.x + 1, pos.y + 1, move, weap);
        spawnFormation(new Vector2(10, -5), Vector2.up, pos.x - 1, pos.y - 1, move, weap);
        spawnFormation(new Vector2(-10, -5), Vector2.up, pos.x + 1, pos.y - 1, move, weap);
        spawnFormation(new Vector2(10, -2.5f), Vector2.up, pos.x - 0.5f, pos.y - 0.5f, move, weap);
        Enemy e = lonePix.spawn(6, new Vector2(-10, -2.5f), Vector2.up, move, weap);
        e.setMVs(new float[] { pos.x + 0.5f, pos.y - 0.5f, 5, 3, 0 });
        e.activate();
        e.setFireRateAll(1.5f);
        yield break;
    }

    /// <summary>
    /// Twelve members whose first two movement values form the same roughly 30-degree ring as
    /// movingCircles, each starting from an edge or corner on its own side.
    /// </summary>
    private static IEnumerator Dradetix_circle(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        spawnFormation(new Vector2(0, -5), Vector2.up, pos.x, pos.y + 1, move, weap);
        spawnFormation(new Vector2(-10, 0), Vector2.right, pos.x + 1, pos.y, move, weap);
        spawnFormation(new Vector2(10, 0), -Vector2.right, pos.x - 1, pos.y, move, weap);
        spawnFormation(new Vector2(0, 5), -Vector2.up, pos.x, pos.y - 1, move, weap);
        spawnFormation(new Vector2(-5, -5), Vector2.up * 2 + Vector2.right, pos.x + 0.475f, pos.y + 0.825f, move, weap);
        spawnFormation(new Vector2(-10, -5), Vector2.up * 0.5f + Vector2.right, pos.x + 0.825f, pos.y + 0.475f, move, weap);
        spawnFormation(new Vector2(-10, 5), -Vector2.up * 0.5f + Vector2.right, pos.x + 0.825f, pos.y - 0.475f, move, weap);
        spawnFormation(new Vector2(10, -5), Vector2.up * 0.5f + -Vector2.right, pos.x - 0.825f, pos.y + 0.475f, move, weap);
        spawnFormation(new Vector2(10, 5), -Vector2.up * 0.5f + -Vector2.right, pos.x - 0.825f, pos.y - 0.475f, move, weap);
        spawnFormation(new Vector2(-5, 5), -Vector2.up * 2 + Vector2.right, pos.x + 0.475f, pos.y - 0.825f, move, weap);
        spawnFormation(new Vector2(5, 5), -Vector2.up * 2 + -Vector2.right, pos.x - 0.475f, pos.y - 0.825f, move, weap);
        spawnFormation(new Vector2(5, -5), Vector2.up * 2 + -Vector2.right, pos.x - 0.475f, pos.y + 0.825f, move, weap);
        yield break;
    }

    /// <summary>
    /// Twelve members whose first two movement values outline a triangle with apex (0, 1) and base
    /// from (-1, -1) to (1, -1) relative to pos. The sides pass through (±0.25, 0.5), (±0.5, 0) and
    /// (±0.75, -0.5), and the base through 0 and ±0.5.
    /// </summary>
    private static IEnumerator Dradetix_triangle(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        spawnFormation(new Vector2(0, -5), Vector2.up, pos.x, pos.y + 1, move, weap);
        spawnFormation(new Vector2(5, -5), Vector2.up + -Vector2.right, pos.x - 0.25f, pos.y + 0.5f, move, weap);
        spawnFormation(new Vector2(-5, -5), Vector2.up + Vector2.right, pos.x + 0.25f, pos.y + 0.5f, move, weap);
        spawnFormation(new Vector2(10, -5), Vector2.up + -Vector2.right, pos.x - 0.5f, pos.y, move, weap);
        spawnFormation(new Vector2(-10, -5), Vector2.up + Vector2.right, pos.x + 0.5f, pos.y, move, weap);
        spawnFormation(new Vector2(0, 5), -Vector2.up, pos.x, pos.y - 1, move, weap);
        spawnFormation(new Vector2(7.5f, 5), -Vector2.up, pos.x - 0.5f, pos.y - 1, move, weap);
        spawnFormation(new Vector2(10, 2.5f), -Vector2.up + -Vector2.right, pos.x - 1, pos.y - 1, move, weap);
        spawnFormation(new Vector2(10, -2.5f), Vector2.up + -Vector2.right, pos.x - 0.75f, pos.y - 0.5f, move, weap);
        spawnFormation(new Vector2(-7.5f, 5), -Vector2.up, pos.x + 0.5f, pos.y - 1, move, weap);
        spawnFormation(new Vector2(-10, 2.5f), -Vector2.up + Vector2.right, pos.x + 1, pos.y - 1, move, weap);
        spawnFormation(new Vector2(-10, -2.5f), Vector2.up + Vector2.right, pos.x + 0.75f, pos.y - 0.5f, move, weap);
        yield break;
    }

    /// <summary>
    /// Twelve members whose first two movement values outline a 2-by-2 square around pos: the four
    /// corners (±1, ±1) plus two points per side at ±0.325 along it.
    /// </summary>
    private static IEnumerator Dradetix_square(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        spawnFormation(new Vector2(-7.5f, 5), -Vector2.up * 2 - Vector2.right * 2, pos.x - 1, pos.y - 1, move, weap);
        spawnFormation(new Vector2(-2.5f, 5), -Vector2.up * 2, pos.x + 0.325f, pos.y - 1, move, weap);
        spawnFormation(new Vector2(2.5f, 5), -Vector2.up * 2, pos.x - 0.325f, pos.y - 1, move, weap);
        spawnFormation(new Vector2(7.5f, 5), -Vector2.up * 2 + Vector2.right * 2, pos.x + 1, pos.y - 1, move, weap);
        spawnFormation(new Vector2(-7.5f, -5), Vector2.up * 2 - Vector2.right * 2, pos.x - 1, pos.y + 1, move, weap);
        spawnFormation(new Vector2(-2.5f, -5), Vector2.up * 2, pos.x - 0.325f, pos.y + 1, move, weap);
        spawnFormation(new Vector2(2.5f, -5), Vector2.up * 2, pos.x + 0.325f, pos.y + 1, move, weap);
        spawnFormation(new Vector2(7.5f, -5), Vector2.up * 2 + Vector2.right * 2, pos.x + 1, pos.y + 1, move, weap);
        spawnFormation(new Vector2(10, 2.5f), Vector2.right * 2, pos.x + 1, pos.y - 0.325f, move, weap);
        spawnFormation(new Vector2(10, -2.5f), Vector2.right * 2, pos.x + 1, pos.y + 0.325f, move, weap);
        spawnFormation(new Vector2(-10, 2.5f), -Vector2.right * 2, pos.x - 1, pos.y - 0.325f, move, weap);
        spawnFormation(new Vector2(-10, -2.5f), -Vector2.right * 2, pos.x - 1, pos.y + 0.325f, move, weap);
        yield break;
    }

    private static void spawnWall(Vector2 at, Vector2 dir, int count)
    {
        // A type-7 wall piece whose setLinear velocity is -right times count, so the maze wave's
        // count of 6 gives (-6, 0).
        Enemy e = lonePix.spawn(7, at, dir);
        e.setLinear(-Vector2.right * count, Vector2.zero);
        e.activate();
    }

    private static IEnumerator Dradetix_maze(Vector2 pos, Vector2 dir, int count)
    {
        // i runs 10, 9.5 down to 0.5, twenty steps 0.03 s apart, but walls appear only while i >
        // 1.5. That gives 17 pairs at y = ±i/2, from ±5 in to ±1, closing a funnel toward the
        // centre.
        for (float i = 10; i > 0; i -= 0.5f)
        {
            if (i > 1.5f)
            {
                spawnWall(new Vector2(pos.x + 10, i / 2), dir, count);
                spawnWall(new Vector2(pos.x + 10, -i / 2), dir, count);
            }
            yield return new WaitForSeconds(0.03f);
        }
        // Thirty steps 0.05 s apart: a wall at pos.y + 1 each step and at pos.y - 1 for the first
        // 25, so the lower wall ends first and opens a gap.
        for (int i = 0; i < 30; i++)
        {
            spawnWall(new Vector2(pos.x + 10, pos.y + 1), dir, count);
            if (i < 25)
            {
                spawnWall(new Vector2(pos.x + 10, pos.y - 1), dir, count);
            }
            yield return new WaitForSeconds(0.05f);
        }
        // No wait here, so all ten pieces appear together. They form a column at x + 10 over y 1
        // to -1 and one at x + 7.5 over y -1 to -3.
        for (int i = 0; i < 5; i++)
        {
            spawnWall(new Vector2(pos.x + 10, pos.y - (i / 2f - 1)), dir, count);
            spawnWall(new Vector2(pos.x + 7.5f, pos.y - (i / 2f + 1)), dir, count);
        }
        // The lower lane: x + 10 at y - 1.5 for twenty steps and x + 7.5 at y - 3 for thirty, 0.05
        // s apart.
        for (int i = 0; i < 30; i++)
        {
            if (i < 20)
            {
                spawnWall(new Vector2(pos.x + 10, pos.y - 1.5f), dir, count);
            }
            spawnWall(new Vector2(pos.x + 7.5f, pos.y - 3), dir, count);
            yield return new WaitForSeconds(0.05f);
        }
        // Ten steps 0.1 s apart build two columns, x + 6 over y -1.5 to 3 and x + 7.5 over y -2.5
        // to 2, in half-unit steps.
        for (int i = 0; i < 10; i++)
        {
            spawnWall(new Vector2(pos.x + 6, pos.y + (i / 2f - 1.5f)), dir, count);
            spawnWall(new Vector2(pos.x + 7.5f, pos.y + (i / 2f - 2.5f)), dir, count);
            yield return new WaitForSeconds(0.1f);
        }
    }

    private static IEnumerator Dradetix_rain(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        // Integer division makes the limit i < 2 * (count / 2), which is count for even counts and
        // count - 1 for odd. Count 20 at pos.x -10 gives enemies at x = -10 down to -29, count 5
        // gives four, and count 0 or 1 gives none.
        for (int i = 0; i - count / 2 < count / 2; i++)
        {
            Enemy e = lonePix.spawn(6, new Vector2(pos.x - i, pos.y), dir, move, weap);
            e.setMVs(new float[] { 2, 2, 1 });
            e.setFireRateAll(0.1f);
            e.setBulSpdAll(2.5f);
            e.activate();
        }
        yield break;
    }
}
