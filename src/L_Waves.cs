/*
 * Static enemy-wave scripts: launchWave turns a wave id into a wave coroutine. Each wave places
 * patterns through the shared PixelPatterns instance, spawns single enemies through the
 * PixelMaker, or both, and then hands a float to the WaveMaster's nextWave. The placePattern
 * family is a second lookup that turns a pattern type and up to five loose arguments into a
 * pattern coroutine, filling unspecified values with zeros. Both lookups only build iterators, so
 * no wave code runs until the caller enumerates the result. The three static fields are read
 * without null checks inside the waves and must be assigned before then.
 */
using UnityEngine;
using System.Collections;

public partial class L_Waves : MonoBehaviour {
    /// <summary>
    /// Shared pattern placer. Every wave shown except Vellatra_Test and Vellatra_FireStick calls
    /// placePattern on it, and being static, one instance serves all waves.
    /// </summary>
    public static PixelPatterns pix;
    /// <summary>
    /// Receives nextWave once at the end of every wave shown, and the float passed varies per wave
    /// and per random branch.
    /// </summary>
    public static WaveMaster wm;
    /// <summary>
    /// Spawns individual enemies. Vellatra_Test, Vellatra_DoubleHelix and Vellatra_FireStick use
    /// it, then configure and activate each returned Enemy themselves.
    /// </summary>
    public static PixelMaker lonePix;

	public L_Waves() {
	}

    /// <summary>
    /// Maps wave ids 400 to 463 one-to-one onto wave methods. Because those methods are iterators,
    /// calling one here only creates the iterator: the Random.Range draws, spawns and placements
    /// happen when it is first advanced.
    /// </summary>
    public static IEnumerator launchWave(int id) {
        switch (id) {
            case 400: return Vellatra_Test();
            case 401: return Vellatra_HelixWave();
            case 402: return Vellatra_BackwardHelixWave();
            case 403: return Vellatra_DoubleHelix();
            case 404: return Vellatra_Spray();
            case 405: return Vellatra_ClockwiseArc();
            case 406: return Vellatra_CounterClockwiseArc();
            case 407: return Vellatra_FireStick();
            case 408: return Leslie_DarthMaul();
            case 409: return Leslie_Spirals();
            case 410: return Leslie_OrbitCurves();
            case 411: return Leslie_CrescentShooters();
            case 412: return Leslie_Windflow();
            case 413: return Leslie_RevolvingDoor();
            case 414: return Leslie_IntenseCrescentShooters();
            case 415: return Leslie_TheDrain();
            case 416: return Leslie_AtomShots();
            case 417: return Leslie_OrbitBullets();
            case 418: return Leslie_RotateBulletLines();
            case 419: return Leslie_RotateBulletCurves();
            case 420: return Vellatra_Crosses();
            case 421: return Vellatra_Diagonals();
            case 422: return Vellatra_EasyPokers();
            case 423: return Vellatra_MediumPokers();
            case 424: return Vellatra_HardPokers();
            case 425: return Vellatra_EasyPinchers();
            case 426: return Vellatra_HardPinchers();
            case 427: return Vellatra_EasyAlwaysHomingPokers();
            case 428: return Vellatra_HardAlwaysHomingPokers();
            case 429: return Vellatra_BulletBubbles();
            case 430: return Vellatra_BulletCrosses();
            case 431: return Vellatra_ExtendedBullets();
            case 432: return Vellatra_PlusBullets();
            case 433: return Vellatra_WindmillBullets();
            case 434: return Vellatra_ConcentricRings();
            case 435: return Vellatra_TriShield();
            case 436: return Vellatra_AccelerateTowardPlayer();
            case 437: return Vellatra_DecelerateTowardPlayer();
            case 438: return Vellatra_OrbitedMirror();
            case 439: return Vellatra_OrbitedSprinkler();
            case 440: return Vellatra_Grids();
            case 441: return Vellatra_DiagonalGrids();
            case 442: return Vellatra_MixedGrids();
            case 443: return Vellatra_FollowGrids();
            case 444: return Vellatra_FollowDiagonalGrids();
            case 445: return Vellatra_MixedFollowGrids();
            case 446: return Vellatra_LagGrids();
            case 447: return Vellatra_LagDiagonalGrids();
            case 448: return Vellatra_MixedLagGrids();
            case 449: return Vellatra_PokeGrid();
            case 450: return Vellatra_DiagonalPokeGrid();
            case 451: return Vellatra_PinchPoke();
            case 452: return Vellatra_DiagonalPinchPoke();
            case 453: return Vellatra_TheSnake();
            case 454: return Vellatra_RandomSnake();
            case 455: return Vellatra_CrosserSnake();
            case 456: return Vellatra_SequencedFreeSnake();
            case 457: return Vellatra_FreeSnake();
            case 458: return Vellatra_ArcEdges();
            case 459: return Vellatra_ArcEdges2Point0();
            case 460: return Vellatra_ArcEdgesTheThird();
            case 461: return Vellatra_Confetti();
            case 462: return Vellatra_DoubleMauls();
            case 463: return Vellatra_Radar();
        }

        // Any id outside 400 to 463 gives null rather than an exception, so callers must check the
        // result before enumerating it.
        return null;
    }

    /// <summary>
    /// Full form that every shorter overload forwards to. Each case picks which arguments its
    /// target uses and in what order, and the lists differ. Type 404 passes only count, opt1,
    /// detail1 and detail2, dropping pos and dir. Type 405 moves opt1 to the end, type 407 puts
    /// count before pos, and type 421 passes opt1 before count. So what an argument slot means
    /// depends on the type.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, 
                                            int count, int opt1, int opt2, 
                                            float detail1, float detail2) {
        switch (type) {
            case 400: return Vellatra_Diagonal(pos, dir, count, opt1, opt2);
            case 401: return Vellatra_Helix(pos, dir, opt1, detail1, detail2);
            case 402: return Vellatra_ReverseHelix(pos, dir, opt1, detail1, detail2);
            case 403: return Vellatra_GapHelix(pos, dir, opt1, detail1, detail2);
            case 404: return Vellatra_Pokers(count, opt1, detail1, detail2);
            case 405: return Vellatra_Pinchers(count, detail1, detail2, opt1);
            case 406: return Vellatra_ClockwiseOrbitCurves(pos, dir, count, opt1, opt2, detail1, detail2);
            case 407: return Vellatra_Leaves(count, pos, opt1, opt2, dir);
            case 408: return Vellatra_CloseBulletLines(pos, dir, opt1, opt2);
            case 409: return Vellatra_Sprayer(pos, dir, opt1, opt2, detail1);
            case 410: return Vellatra_ClockwiseBorderArc(pos, dir, count, opt1, opt2, detail1, detail2);
            case 411: return Vellatra_CounterClockwiseBorderArc(pos, dir, count, opt1, opt2, detail1, detail2);
            case 412: return Vellatra_RingedMirror(count, opt1, detail1, detail2);
            case 413: return Vellatra_RingedSprinkler(count, opt1, detail1, detail2);
            case 414: return Vellatra_Grid(count, detail1);
            case 415: return Vellatra_DiagonalGrid(count, detail1);
            case 416: return Vellatra_PokerGrids(count, opt1, detail1);
            case 417: return Vellatra_PinchingPokers(count, opt1, detail1);
            case 418: return Vellatra_xCubed(pos, dir, count, opt1, opt2, detail1);
            case 419: return Vellatra_LineGrid(count, detail1);
            case 420: return Vellatra_LineDiagonalGrid(count, detail1);
            case 421: return Vellatra_SnakeArc(pos, opt1, count, detail1);
            case 422: return Vellatra_CounterClockwiseOrbitCurves(pos, dir, count, opt1, opt2, detail1, detail2);
            case 423: return Vellatra_SnakeLine(pos, dir, count);
        }

        // Types outside 400 to 423 give null, the same convention as launchWave.
        return null;
    }

    /// <summary>
    /// Overload choice depends on whether each literal is an int or a float. For example, (type,
    /// pos, dir, 0, 4, 0.5f, 1f) does not bind here. It binds to the (count, opt1, detail1,
    /// detail2) form, so opt2 becomes 0 and type 401 calls Vellatra_Helix(pos, dir, 4, 0.5f, 1f).
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1) {
        return placePattern(type, pos, dir, count, opt1, opt2, detail1, 0f);
    }

    /// <summary>
    /// Only this seven-argument form accepts a float in the sixth position, so any call with (int,
    /// int, float, float) after dir lands here, with opt2 fixed at 0.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1, float detail2) {
        return placePattern(type, pos, dir, count, opt1, 0, detail1, detail2);
    }

    /// <summary>
    /// With arguments (count, opt1, x), an int x binds to the (count, opt1, opt2) overload as an
    /// exact match, and only a float x binds here. A whole-number detail must be written with an f
    /// suffix, such as 2f, or it silently becomes opt2.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1) {
        return placePattern(type, pos, dir, count, opt1, 0, detail1, 0f);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2) {
        return placePattern(type, pos, dir, count, opt1, opt2, 0f, 0f);
    }

    /// <summary>
    /// Likewise for (count, x): an int x is taken as opt1 by the five-argument int overload, and a
    /// float x is taken as detail1 here.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1) {
        return placePattern(type, pos, dir, count, 0, 0, detail1, 0f);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1, float detail2) {
        return placePattern(type, pos, dir, count, 0, 0, detail1, detail2);
    }
    
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1) {
        return placePattern(type, pos, dir, count, opt1, 0, 0f, 0f);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count) {
        return placePattern(type, pos, dir, count, 0, 0, 0f, 0f);
    }
    
    /// <summary>
    /// Unlike every other overload, this one sets count to 1 rather than 0, so placePattern(type,
    /// pos, dir) and placePattern(type, pos, dir, 0) are not equivalent.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir) {
        return placePattern(type, pos, dir, 1, 0, 0, 0f, 0f);
    }


    /// <summary>
    /// Spawns one enemy at the fixed point (-9, 2) heading right and activates it without calling
    /// fire, then passes 1f to nextWave. Unlike the other waves here, it ignores DungeonMaster's
    /// bounds.
    /// </summary>
    private static IEnumerator Vellatra_Test() {
        Enemy e = lonePix.spawn(6, new Vector2(-9f, 2f), Vector2.right, 1, 457, 2f);
        e.activate();
        wm.nextWave(1f);
        yield break;
    }

    private static IEnumerator Vellatra_HelixWave() {
        // Random.Range with int arguments excludes the maximum, so rand is 0 to 3 and exactly one
        // branch runs. Branches 0 and 1 enter from the left and right, and branches 2 and 3 from
        // the top and bottom. Within each pair, the two positions are point reflections through
        // the origin and the directions are opposite. For example, (-xBound-1, yBound-2) heading
        // right pairs with (xBound+1, -yBound+2) heading left.
        int rand = Random.Range(0, 4);
        if (rand == 0) {
            // The first pair passes 4 where the later diagonal pairs pass 3, and all horizontal
            // placements sit one unit outside ±xBound.
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound - 1f, DungeonMaster.yBound - 2f), Vector2.right, 0, 4, 0.5f, 1f);
            pix.placePattern(401, new Vector2(DungeonMaster.xBound + 1f, -DungeonMaster.yBound + 2f), -Vector2.right, 0, 4, 0.5f, 1f);
            yield return new WaitForSeconds(2f);
            // Diagonal directions such as (1, 1) are passed unnormalized, with length about 1.41,
            // and any scaling is left to the callee.
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound - 1f, -DungeonMaster.yBound + 2f), new Vector2(1f, 1f), 0, 3, 0.5f, 1f);
            pix.placePattern(401, new Vector2(DungeonMaster.xBound + 1f, DungeonMaster.yBound - 2f), new Vector2(-1f, -1f), 0, 3, 0.5f, 1f);
            yield return new WaitForSeconds(3f);
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound - 1f, DungeonMaster.yBound - 2f), new Vector2(1f, -1f), 0, 3, 0.5f, 1f);
            pix.placePattern(401, new Vector2(DungeonMaster.xBound + 1f, -DungeonMaster.yBound + 2f), new Vector2(-1f, 1f), 0, 3, 0.5f, 1f);
            // Horizontal branches wait 2 + 3 = 5 seconds in total before handing 8f to nextWave.
            wm.nextWave(8f);
        } else if (rand == 1) {
            pix.placePattern(401, new Vector2(DungeonMaster.xBound + 1f, DungeonMaster.yBound - 2f), -Vector2.right, 0, 4, 0.5f, 1f);
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound - 1f, -DungeonMaster.yBound + 2f), Vector2.right, 0, 4, 0.5f, 1f);
            yield return new WaitForSeconds(2f);
            pix.placePattern(401, new Vector2(DungeonMaster.xBound + 1f, -DungeonMaster.yBound + 2f), new Vector2(-1f, 1f), 0, 3, 0.5f, 1f);
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound - 1f, DungeonMaster.yBound - 2f), new Vector2(1f, -1f), 0, 3, 0.5f, 1f);
            yield return new WaitForSeconds(3f);
            pix.placePattern(401, new Vector2(DungeonMaster.xBound + 1f, DungeonMaster.yBound - 2f), new Vector2(-1f, -1f), 0, 3, 0.5f, 1f);
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound - 1f, -DungeonMaster.yBound + 2f), new Vector2(1f, 1f), 0, 3, 0.5f, 1f);
            wm.nextWave(8f);
        } else if (rand == 2) {
            // Vertical branches place the first pair at x = ±(xBound - 4) and the diagonals at x =
            // ±(xBound - 8), each one unit past ±yBound.
            pix.placePattern(401, new Vector2(DungeonMaster.xBound - 4f, -DungeonMaster.yBound - 1f), Vector2.up, 0, 4, 0.5f, 1f);
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound + 4f, DungeonMaster.yBound + 1f), -Vector2.up, 0, 4, 0.5f, 1f);
            yield return new WaitForSeconds(2f);
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound + 8f, DungeonMaster.yBound + 1f), new Vector2(-1f, -1f), 0, 3, 0.5f, 1f);
            pix.placePattern(401, new Vector2(DungeonMaster.xBound - 8f, -DungeonMaster.yBound - 1f), new Vector2(1f, 1f), 0, 3, 0.5f, 1f);
            yield return new WaitForSeconds(2.5f);
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound + 8f, -DungeonMaster.yBound - 1f), new Vector2(-1f, 1f), 0, 3, 0.5f, 1f);
            pix.placePattern(401, new Vector2(DungeonMaster.xBound - 8f, DungeonMaster.yBound + 1f), new Vector2(1f, -1f), 0, 3, 0.5f, 1f);
            // Here the waits total 2 + 2.5 = 4.5 seconds, and nextWave gets 6f instead of 8f.
            wm.nextWave(6f);
        } else if (rand == 3) {
            pix.placePattern(401, new Vector2(DungeonMaster.xBound - 4f, DungeonMaster.yBound + 1f), -Vector2.up, 0, 4, 0.5f, 1f);
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound + 4f, -DungeonMaster.yBound - 1f), Vector2.up, 0, 4, 0.5f, 1f);
            yield return new WaitForSeconds(2f);
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound + 8f, -DungeonMaster.yBound - 1f), new Vector2(-1f, 1f), 0, 3, 0.5f, 1f);
            pix.placePattern(401, new Vector2(DungeonMaster.xBound - 8f, DungeonMaster.yBound + 1f), new Vector2(1f, -1f), 0, 3, 0.5f, 1f);
            yield return new WaitForSeconds(2.5f);
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound + 8f, DungeonMaster.yBound + 1f), new Vector2(-1f, -1f), 0, 3, 0.5f, 1f);
            pix.placePattern(401, new Vector2(DungeonMaster.xBound - 8f, -DungeonMaster.yBound - 1f), new Vector2(1f, 1f), 0, 3, 0.5f, 1f);
            wm.nextWave(6f);
        }
        // Reached after whichever branch ran. nextWave has already been called, so the coroutine
        // just ends.
        yield break;
    }

    /// <summary>
    /// Same layout as Vellatra_HelixWave, but uses pattern 402 and longer waits between pairs.
    /// </summary>
    private static IEnumerator Vellatra_BackwardHelixWave() {
        // As in Vellatra_HelixWave, rand is 0 to 3. Horizontal branches wait 2 + 9 = 11 seconds
        // before nextWave(13f), and vertical ones wait 2 + 5 = 7 seconds before nextWave(12f).
        int rand = Random.Range(0, 4);
        if (rand == 0) {
            pix.placePattern(402, new Vector2(-DungeonMaster.xBound - 1f, DungeonMaster.yBound - 2f), Vector2.right, 0, 4, 0.5f, 1f);
            pix.placePattern(402, new Vector2(DungeonMaster.xBound + 1f, -DungeonMaster.yBound + 2f), -Vector2.right, 0, 4, 0.5f, 1f);
            yield return new WaitForSeconds(2f);
            pix.placePattern(402, new Vector2(-DungeonMaster.xBound - 1f, -DungeonMaster.yBound + 2f), new Vector2(1f, 1f), 0, 3, 0.5f, 1f);
            pix.placePattern(402, new Vector2(DungeonMaster.xBound + 1f, DungeonMaster.yBound - 2f), new Vector2(-1f, -1f), 0, 3, 0.5f, 1f);
            yield return new WaitForSeconds(9f);
            pix.placePattern(402, new Vector2(-DungeonMaster.xBound - 1f, DungeonMaster.yBound - 2f), new Vector2(1f, -1f), 0, 3, 0.5f, 1f);
            pix.placePattern(402, new Vector2(DungeonMaster.xBound + 1f, -DungeonMaster.yBound + 2f), new Vector2(-1f, 1f), 0, 3, 0.5f, 1f);
            wm.nextWave(13f);
        } else if (rand == 1) {
            pix.placePattern(402, new Vector2(DungeonMaster.xBound + 1f, DungeonMaster.yBound - 2f), -Vector2.right, 0, 4, 0.5f, 1f);
            pix.placePattern(402, new Vector2(-DungeonMaster.xBound - 1f, -DungeonMaster.yBound + 2f), Vector2.right, 0, 4, 0.5f, 1f);
            yield return new WaitForSeconds(2f);
            pix.placePattern(402, new Vector2(DungeonMaster.xBound + 1f, -DungeonMaster.yBound + 2f), new Vector2(-1f, 1f), 0, 3, 0.5f, 1f);
            pix.placePattern(402, new Vector2(-DungeonMaster.xBound - 1f, DungeonMaster.yBound - 2f), new Vector2(1f, -1f), 0, 3, 0.5f, 1f);
            yield return new WaitForSeconds(9f);
            pix.placePattern(402, new Vector2(DungeonMaster.xBound + 1f, DungeonMaster.yBound - 2f), new Vector2(-1f, -1f), 0, 3, 0.5f, 1f);
            pix.placePattern(402, new Vector2(-DungeonMaster.xBound - 1f, -DungeonMaster.yBound + 2f), new Vector2(1f, 1f), 0, 3, 0.5f, 1f);
            wm.nextWave(13f);
        } else if (rand == 2) {
            pix.placePattern(402, new Vector2(DungeonMaster.xBound - 4f, -DungeonMaster.yBound - 1f), Vector2.up, 0, 4, 0.5f, 1f);
            pix.placePattern(402, new Vector2(-DungeonMaster.xBound + 4f, DungeonMaster.yBound + 1f), -Vector2.up, 0, 4, 0.5f, 1f);
            yield return new WaitForSeconds(2f);
            pix.placePattern(402, new Vector2(-DungeonMaster.xBound + 8f, DungeonMaster.yBound + 1f), new Vector2(-1f, -1f), 0, 3, 0.5f, 1f);
            pix.placePattern(402, new Vector2(DungeonMaster.xBound - 8f, -DungeonMaster.yBound - 1f), new Vector2(1f, 1f), 0, 3, 0.5f, 1f);
            yield return new WaitForSeconds(5f);
            pix.placePattern(402, new Vector2(-DungeonMaster.xBound + 8f, -DungeonMaster.yBound - 1f), new Vector2(-1f, 1f), 0, 3, 0.5f, 1f);
            pix.placePattern(402, new Vector2(DungeonMaster.xBound - 8f, DungeonMaster.yBound + 1f), new Vector2(1f, -1f), 0, 3, 0.5f, 1f);
            wm.nextWave(12f);
        } else if (rand == 3) {
            pix.placePattern(402, new Vector2(DungeonMaster.xBound - 4f, DungeonMaster.yBound + 1f), -Vector2.up, 0, 4, 0.5f, 1f);
            pix.placePattern(402, new Vector2(-DungeonMaster.xBound + 4f, -DungeonMaster.yBound - 1f), Vector2.up, 0, 4, 0.5f, 1f);
            yield return new WaitForSeconds(2f);
            pix.placePattern(402, new Vector2(-DungeonMaster.xBound + 8f, -DungeonMaster.yBound - 1f), new Vector2(-1f, 1f), 0, 3, 0.5f, 1f);
            pix.placePattern(402, new Vector2(DungeonMaster.xBound - 8f, DungeonMaster.yBound + 1f), new Vector2(1f, -1f), 0, 3, 0.5f, 1f);
            yield return new WaitForSeconds(5f);
            pix.placePattern(402, new Vector2(-DungeonMaster.xBound + 8f, DungeonMaster.yBound + 1f), new Vector2(-1f, -1f), 0, 3, 0.5f, 1f);
            pix.placePattern(402, new Vector2(DungeonMaster.xBound - 8f, -DungeonMaster.yBound - 1f), new Vector2(1f, 1f), 0, 3, 0.5f, 1f);
            wm.nextWave(12f);
        }
        yield break;
    }

    private static IEnumerator Vellatra_DoubleHelix() {
        // Each branch places two parallel 401 helices, waits, then spawns four enemies near the
        // helix origins, each configured through setMVs before activate. Branches 0 and 1 mirror
        // each other top to bottom, and branches 2 and 3 mirror left to right. rand 3 falls to the
        // final else.
        int rand = Random.Range(0, 4);
        if (rand == 0) {
            // The helices start at x = ±(xBound - 8), one unit above the top bound, and pass 7
            // where the wave's other placements pass 3 to 5.
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound + 8f, DungeonMaster.yBound + 1f), -Vector2.up, 0, 7, 0.5f, 1f);
            pix.placePattern(401, new Vector2(DungeonMaster.xBound - 8f, DungeonMaster.yBound + 1f), -Vector2.up, 0, 7, 0.5f, 1f);
            yield return new WaitForSeconds(1f);
            // Spawn-1 enemies start at the helix origins and head inward and down, for example
            // along (1.5, -2) from the left origin.
            Enemy e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound + 8f, DungeonMaster.yBound + 1f), new Vector2(1.5f, -2f), 2, 0);
            // Each pair's second setMVs element is 1 for one enemy and -1 for its mirror, and the
            // third element is shared: 0.75 for the spawn-1 pair and 1.75 for the spawn-2 pair.
            e.setMVs(new float[] {1f, 1f, 0.75f});
            e.activate();
            e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound - 8f, DungeonMaster.yBound + 1f), new Vector2(-1.5f, -2f), 2, 0);
            e.setMVs(new float[] {1f, -1f, 0.75f});
            e.activate();
            // Both spawn-2 enemies start at (0, yBound + 1) and split along (1, -1) and (-1, -1).
            e = lonePix.spawn(2, new Vector2(0, DungeonMaster.yBound + 1f), new Vector2(1f, -1f), 2, 0);
            e.setMVs(new float[] {1f, 1f, 1.75f});
            e.activate();
            e = lonePix.spawn(2, new Vector2(0, DungeonMaster.yBound + 1f), new Vector2(-1f, -1f), 2, 0);
            e.setMVs(new float[] {1f, -1f, 1.75f});
            e.activate();
            // nextWave is called right after the spawns, so only one second of waiting happens
            // inside this branch.
            wm.nextWave(8f);
        } else if (rand == 1) {
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound + 8f, -DungeonMaster.yBound - 1f), Vector2.up, 0, 7, 0.5f, 1f);
            pix.placePattern(401, new Vector2(DungeonMaster.xBound - 8f, -DungeonMaster.yBound - 1f), Vector2.up, 0, 7, 0.5f, 1f);
            yield return new WaitForSeconds(1f);
            Enemy e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound + 8f, -DungeonMaster.yBound - 1f), new Vector2(1.5f, 2f), 2, 0);
            e.setMVs(new float[] {1f, 1f, 0.75f});
            e.activate();
            e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound - 8f, -DungeonMaster.yBound - 1f), new Vector2(-1.5f, 2f), 2, 0);
            e.setMVs(new float[] {1f, -1f, 0.75f});
            e.activate();
            e = lonePix.spawn(2, new Vector2(0, -DungeonMaster.yBound - 1f), new Vector2(1f, 1f), 2, 0);
            e.setMVs(new float[] {1f, 1f, 1.75f});
            e.activate();
            e = lonePix.spawn(2, new Vector2(0, -DungeonMaster.yBound - 1f), new Vector2(-1f, 1f), 2, 0);
            e.setMVs(new float[] {1f, -1f, 1.75f});
            e.activate();
            wm.nextWave(8f);
        } else if (rand == 2) {
            // The side-entry helices run parallel at y = ±0.8 and pass 5. They get 3 seconds
            // before the enemies follow.
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound, -0.8f), Vector2.right, 0, 5, 0.5f, 1f);
            pix.placePattern(401, new Vector2(-DungeonMaster.xBound, 0.8f), Vector2.right, 0, 5, 0.5f, 1f);
            yield return new WaitForSeconds(3f);
            // Starting at y = -0.2 and 0.2 with directions (4, 1) and (4, -1), this pair crosses
            // the centre line: the lower enemy heads up and the upper one heads down.
            Enemy e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, -0.2f), new Vector2(4f, 1f), 2, 0);
            e.setMVs(new float[] {1f, 1f, 0.5f});
            e.activate();
            e = lonePix.spawn(1, new Vector2(-DungeonMaster.xBound, 0.2f), new Vector2(4f, -1f), 2, 0);
            e.setMVs(new float[] {1f, -1f, 0.5f});
            e.activate();
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound - 1f, 0f), new Vector2(2f, 0.8f), 2, 0);
            e.setMVs(new float[] {1f, 1f, 1.25f});
            e.activate();
            e = lonePix.spawn(2, new Vector2(-DungeonMaster.xBound - 1f, 0f), new Vector2(2f, -0.8f), 2, 0);
            e.setMVs(new float[] {1f, -1f, 1.25f});
            e.activate();
            // The third setMVs elements here are 0.5 and 1.25, below the 0.75 and 1.75 of the
            // vertical branches, and nextWave gets 11f.
            wm.nextWave(11f);
        } else {
            // Right-edge mirror of branch 2: the x positions use +xBound and the x components of
            // the directions are negated.
            pix.placePattern(401, new Vector2(DungeonMaster.xBound, -0.8f), -Vector2.right, 0, 5, 0.5f, 1f);
            pix.placePattern(401, new Vector2(DungeonMaster.xBound, 0.8f), -Vector2.right, 0, 5, 0.5f, 1f);
            yield return new WaitForSeconds(3f);
            Enemy e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, -0.2f), new Vector2(-4f, 1f), 2, 0);
            e.setMVs(new float[] {1f, 1f, 0.5f});
            e.activate();
            e = lonePix.spawn(1, new Vector2(DungeonMaster.xBound, 0.2f), new Vector2(-4f, -1f), 2, 0);
            e.setMVs(new float[] {1f, -1f, 0.5f});
            e.activate();
            e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, 0f), new Vector2(-2f, 0.8f), 2, 0);
            e.setMVs(new float[] {1f, 1f, 1.25f});
            e.activate();
            e = lonePix.spawn(2, new Vector2(DungeonMaster.xBound, 0f), new Vector2(-2f, -0.8f), 2, 0);
            e.setMVs(new float[] {1f, -1f, 1.25f});
            e.activate();
            wm.nextWave(11f);
        }
        yield break;
    }

    private static IEnumerator Vellatra_Spray() {
        // Int Random.Range excludes its maximum, so x is -7 to 7 and y is -4 to 4.
        int x = Random.Range(-7, 8);
        int y = Random.Range(-4, 5);
        // rand picks the entry edge: 0 is left, 1 is right, 2 is bottom and 3, through the final
        // else, is top.
        int rand = Random.Range(0, 4);
        if (rand == 0) {
            // The arguments ints x, y, 0 followed by a float bind to the (count, opt1, opt2,
            // detail1) overload. x fills count, and type 409 calls Vellatra_Sprayer(pos, dir, y, 0,
            // 10f).
            pix.placePattern(409, new Vector2(-DungeonMaster.xBound - 1f, 0), Vector2.right, x, y, 0, 10f);
            // Horizontal entries hand 30f to nextWave and vertical entries 23f, while every branch
            // passes the same 10f.
            wm.nextWave(30f);
        } else if (rand == 1) {
            pix.placePattern(409, new Vector2(DungeonMaster.xBound + 1f, 0), -Vector2.right, x, y, 0, 10f);
            wm.nextWave(30f);
        } else if (rand == 2) {
            pix.placePattern(409, new Vector2(0, -DungeonMaster.yBound - 1f), Vector2.up, x, y, 0, 10f);
            wm.nextWave(23f);
        } else {
            pix.placePattern(409, new Vector2(0, DungeonMaster.yBound + 1f), -Vector2.up, x, y, 0, 10f);
            wm.nextWave(23f);
        }
        yield break;
    }

    private static IEnumerator Vellatra_ClockwiseArc() {
        // Starts at (-xBound, 0) heading right with 5, 6, 1, 1f, 1f. Every argument matches
        // Vellatra_CounterClockwiseArc except the type, which is 410 here and 411 there.
        pix.placePattern(410, new Vector2(-DungeonMaster.xBound, 0f), Vector2.right, 5, 6, 1, 1f, 1f);
        wm.nextWave(5f);
        yield break;
    }

    private static IEnumerator Vellatra_CounterClockwiseArc() {
        pix.placePattern(411, new Vector2(-DungeonMaster.xBound, 0f), Vector2.right, 5, 6, 1, 1f, 1f);
        wm.nextWave(5f);
        yield break;
    }

    private static IEnumerator Vellatra_FireStick() {
        // Spawns seven enemies at x = xBound, all heading left, in groups at y = -3, 0 and 3, then
        // one more at y = 0. The fifth spawn argument steps through 403 to 409, one value per
        // enemy, and the last float alternates 1f and 2f until the final 0f. In all, 6 seconds of
        // waits plus a few frames pass before nextWave(1f).
        Enemy e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -3f), -Vector2.right, 1, 403, 1f);
        e.activate();
        // fire is called one frame after activate rather than in the same frame. Every enemy
        // except the first group's y = 3 one uses this spawn, activate, one-frame wait, fire
        // order.
        yield return null;
        // e is reassigned on the next spawn line, so each fire must come before it or it would
        // reach the wrong enemy.
        e.fire();
        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 0f), -Vector2.right, 1, 404, 2f);
        e.activate();
        yield return null;
        e.fire();
        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 3f), -Vector2.right, 1, 405, 1f);
        e.activate();
        // The y = 3 enemy of the first group waits a full second before firing instead of one
        // frame.
        yield return new WaitForSeconds(1f);
        e.fire();
        // 2 seconds pass after that fire before the second group of three spawns.
        yield return new WaitForSeconds(2f);
        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, -3f), -Vector2.right, 1, 406, 2f);
        e.activate();
        yield return null;
        e.fire();
        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 0f), -Vector2.right, 1, 407, 1f);
        e.activate();
        yield return null;
        e.fire();
        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 3f), -Vector2.right, 1, 408, 2f);
        e.activate();
        yield return null;
        e.fire();
        // 3 seconds after the second group, a last enemy spawns at y = 0 with 409 and 0f.
        yield return new WaitForSeconds(3f);
        e = lonePix.spawn(6, new Vector2(DungeonMaster.xBound, 0f), -Vector2.right, 1, 409, 0f);
        e.activate();
        yield return null;
        e.fire();
        // nextWave is requested right after the last fire, and then the coroutine ends.
        wm.nextWave(1f);
        yield break;
    }
}
