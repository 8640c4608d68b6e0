/*
 * Maps numeric ids to wave and pattern coroutines and defines the first waves of the wave range.
 * launchWave turns a wave id from 300 to 367 into an IEnumerator. placePattern does the same for
 * pattern ids 300 to 355, and its shorter overloads fill missing arguments with zeros and forward
 * to the eight-argument form. Each wave below places patterns through pix, spawns single enemies
 * through pix.lonePix and activates them, waits with WaitForSeconds between steps, and ends by
 * calling wm.nextWave with a delay. pix and wm are static and must be assigned before any wave
 * below runs, because each one dereferences both.
 */
using UnityEngine;
using System.Collections;
using System;


public partial class D_Waves : MonoBehaviour {

    /// <summary>
    /// Shared by every wave below: it places multi-enemy patterns by numeric id and exposes lonePix
    /// for single spawns.
    /// </summary>
    public static PixelPatterns pix;
    /// <summary>
    /// Receives the nextWave call that each wave makes when it has placed all its enemies.
    /// </summary>
    public static WaveMaster wm;
    public static PixelMaker lonePix;



    /// <summary>
    /// Only builds the iterator, so nothing spawns until the caller advances it, for example by
    /// running it as a Unity coroutine; an iterator body does not start before the first MoveNext.
    /// Ids outside 300 to 367 fall to default and return null, which gives the caller nothing to
    /// run.
    /// </summary>
    public static IEnumerator launchWave(int id) {
        switch (id)
        {
            case 300:
                return Ixmelix_GreyStarBees();
            case 301:
                return Ixmelix_GreyStone();
            case 302:
                return Ixmelix_ShootCircle();
            case 303:
                return Ixmelix_TestWave();
            case 304:
                return Ixmelix_Evil_PixelDiagonal();
            case 305:
                return Ixmelix_RipplePixel();
            case 306:
                return Ixmelix_DeathTriangles();
            case 307:
                return Ixmelix_ConfluenceMedium();
            case 308:
                return Ixmelix_PixelFast();
            case 309:
                return Ixmelix_NewWave();
            case 310:
                return Ixmelix_PixelFastHard();
            case 311:
                return Ixmelix_PixelFastHardest();
            case 312:
                return Ixmelix_CircleDirect();
            case 313:
                return Ixmelix_Whirlpool();
            case 314:
                return Ixmelix_Swirly();
            case 315:
                return DchaosStop();
            case 316:
                return Ixmelix_StarShit();
            case 317:
                return DTreeField();
            case 318:
                return DRandomScatter();
            case 319:
                return DmineSurge();
            case 320:
                return Ddivided();
            case 321:
                return DRolling();
            case 322:
                return DStarMines();
            case 323:
                return DbuzzWheel();
            case 324:
                return DgreyWave1();
            case 325:
                return DgreyWave2();
            case 326:
                return DbuzzWheelsides();
            case 327:
                return ChaseSnake();
            case 328:
                return Chase();
            case 329:
                return Powerup();
            case 330:
                return BouncingDoom();
            case 331:
                return OrbitWheels();
            case 332:
                return Firesticks();
            case 333:
                return Spirals();
            case 334:
                return DeathDisks();
            case 335:
                return SpiralTrain();
            case 336:
                return Pinchers();
            case 337:
                return BrokenWeapons();
            case 338:
                return DarthSpinny();
            case 339:
                return Screenclear();
            case 340:
                return SpinningScatter();
            case 341:
                return GreySlowFast();
            case 342:
                return GreyFastSlow();
            case 343:
                return GreyFastSlowFast();
            case 344:
                return GreyBounce();
            case 345:
                return GreyBoxStep();
            case 346:
                return SwordsDance();
            case 347:
                return SwordsDance2();
            case 348:
                return SwordsDance3();
            case 349:
                return DarthMauled();
            case 350: //DOUBLE HELIX
                return DoubleHelix();
            case 351:
                return DoubleHelixEasy();
            case 352:
                return FirestickEasy();
            case 353:
                return FirestickTrain();
            case 354:
                return FirestickEasiest();
            case 355:
                return Ixmelix_PowerupSpawn();
            case 356:
                return theLegendaryBees();
            case 357:
                return EasiestPokers();
            case 358:
                return EasiestAtoms();
            case 359:
                return EasiestConcentricRings();
            case 360:
                return Ixmelix_Callescort();
            case 361:
                return Ixmelix_CallescortHard();
            case 362:
                return ExtraBossPixel();
            case 363:
                return EasySpray();
            case 364:
                return PokerPassRandomness();
            case 365:
                return EasyStreamers();
            case 366:
                return DarthMauledEZ();
            case 367:
                return ShipAssault();
            default:
                return null;
        }     
      
    }

    /// <summary>
    /// Pattern ids share the 300-based numbering with wave ids but form a separate table, so 300
    /// here is a pattern and launchWave's 300 is a wave. Each case forwards only the arguments its
    /// pattern takes. For example, 328 passes opt1 and drops opt2, detail1 and detail2, and 350
    /// ignores pos and dir entirely.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1, float detail2)
    {
        switch (type)
        {
            case 300:
                return Ixmelix_GreyBeeStar(pos, dir, count, opt1, opt2, detail1);
            case 301:
                return Ixmelix_GreyStopAndGo(pos, dir, count, opt1);
            case 302:
                return Ixmelix_DynamicShooterCircle(pos, dir, count, detail1);
            case 303:
                return Ixmelix_CoveredShooters(pos, dir, count, opt1);
            case 304:
                return Ixmelix_WavePixel(pos, dir, count, opt1);
            case 305:
                return Ixmelix_ThreeTriangle(pos, dir, count, opt1, detail1);
            case 306:
                return Ixmelix_BlueSquare(pos, dir, count, opt1, opt2);
            case 307:
                return Ixmelix_MagentaSquare(pos, dir, count, opt1, opt2);
            case 308:
                return Ixmelix_YellowSquare(pos, dir, count, opt1, opt2);
            case 309:
                return Ixmelix_GreySquare(pos, dir, count, opt1,opt2,detail1);
            case 310:
                return Ixmelix_RandomSquare(pos, dir, count, opt1, opt2);
            case 311:
                return Ixmelix_Shome(pos, dir, count, opt1, opt2);
            case 312:
                return Ixmelix_whip(pos, dir, count, opt1, opt2, detail1, detail2);
            case 313:
                return Ixmelix_whipHard(pos, dir, count, opt1, opt2, detail1, detail2);
            case 314:
                return Ixmelix_whipHalfR(pos, dir, count, opt1, opt2, detail1, detail2);
            case 315:
                return Ixmelix_BeeStar(pos, dir, count, opt1, opt2, detail1);
            case 316:
                return Dstopnshoot(pos, dir, count, opt1, opt2, detail1, detail2);
            case 317:
                return Dstopnbloop(pos, dir, count, opt1, opt2, detail1, detail2);
            case 318:
                return DmovingDia(pos, dir, count, opt1, opt2);
            case 319:
                return DcurvingMines(pos, dir, count, opt1, opt2);
            case 320:
                return Dsnake(pos, dir, count, opt1, opt2);
            case 321:
                return Dorbit(pos, dir, count, opt1, opt2);
            case 322:
                return DgreyOrbit(pos, dir, count, opt1, opt2);
            case 323:
                return DgreyOrbit3(pos, dir, count, opt1, opt2);
            case 324:
                return DburstOrbit(pos, dir, count, opt1, opt2);
            case 325:
                return DdoubleShootOrbit(pos, dir, count, opt1, opt2);
            case 326:
                return DgreyStarOrbit(pos, dir, count, opt1, opt2);
            case 327:
                return DstarOrbit(pos, dir, count, opt1, opt2,detail1);
            case 328:
                return DdividerBars(pos, dir, count, opt1);
            case 329:
                return DdividerVertical(pos, dir, count, opt1);
            case 330:
                return DStarOrbitMines(pos, dir, count, opt1, opt2);
            case 331:
                return Dwheel(pos, dir, count, opt1, opt2);
            case 332:
                return DallGreyOrbit(pos, dir, count, opt1,opt2);
            case 333:
                return DgreyShotgun(pos, dir, count, opt1);
            case 334:
                return DdoubleShootOrbitMines(pos, dir, count, opt1, opt2);
            case 335:
                return DavidGonnaGetYou(pos, dir, count, opt1, opt2);
            case 336:
                return DpowerupShotgun(pos, dir, count, opt1, opt2);
            case 337:
                return DavidGonnaBombYou(pos, dir, count, opt1, opt2);
            case 338:
                return DBounce(pos, dir, count, opt1, opt2);
            case 339:
                return Minesorbitplayer(pos, dir, count, opt1, detail1);
            case 340:
                return David_Pokers(pos, dir, count, opt1, detail1, detail2);
            case 341:
                return Ixmelix_xCubed(pos, dir, count, opt1, opt2);
            case 342:
                return randboxGreySnake(pos, dir, count, opt1);
            case 343:
                return DarthSpinning(pos, dir, count, opt1);
            case 344:
                return PowerupOrbitPattern(pos, dir, count, opt1);
            case 345:
                return Skipper(pos, dir, count, opt1);
            case 346:
                return Ixmelix_Escort(pos, dir, count, opt1, detail1);
            case 347:
                return Ixmelix_EscortHard(pos, dir, count, opt1, detail1);
            case 348:
                return DVolley(pos, dir, count, opt1, detail1);
            case 349:
                return Ixmelix_Pokesquare(pos, dir, count, opt1, opt2, detail1);
            case 350:
                return ShieldedPokers(count, opt1, detail1, detail2);
            case 351:
                return IxmelixGonnaGetYouStreamer(pos, dir, count, opt1, opt2);
            case 352:
                return DarthSpinningEZ(pos, dir, count, opt1);
            case 353:
                return DarthSpinning2(pos, dir, count, opt1);
            case 354:
                return Ixmelix_homingShip(pos, dir, count, opt1, opt2);
            case 355:
                return Ixmelix_homingShip2(pos, dir, count, opt1, opt2);
            default:
                return null;
        }
    }


    /// <summary>
    /// The overloads from here down pad omitted arguments with zero and forward to the
    /// eight-argument form, so a pattern that reads an omitted option sees 0. Where two overloads
    /// share a shape, C# picks by argument type. An integer literal in the sixth position binds to
    /// opt2 and a float literal binds to detail1, and in the fifth position an int goes to opt1
    /// while a float goes to detail1.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1)
    {
        return placePattern(type, pos, dir, count, opt1, opt2, detail1, 0f);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1, float detail2)
    {
        return placePattern(type, pos, dir, count, opt1, 0, detail1, detail2);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1)
    {
        return placePattern(type, pos, dir, count, opt1, 0, detail1, 0f);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2)
    {
        return placePattern(type, pos, dir, count, opt1, opt2, 0f, 0f);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1)
    {
        return placePattern(type, pos, dir, count, 0, 0, detail1, 0f);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1, float detail2)
    {
        return placePattern(type, pos, dir, count, 0, 0, detail1, detail2);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1)
    {
        return placePattern(type, pos, dir, count, opt1, 0, 0f, 0f);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count)
    {
        return placePattern(type, pos, dir, count, 0, 0, 0f, 0f);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir)
    {
        // Unlike the other overloads, this form does not take a count from the caller and uses 1.
        return placePattern(type, pos, dir, 1, 0, 0, 0f, 0f);
    }









    //215 and 200
    static IEnumerator Ixmelix_GreyStarBees() {
        // Mirrored pair: the placement at x 10.9 heads left and the one at x -10.9 heads right.
        // Their option (4 vs 3) and last argument (3.5 vs 3) differ, so the two sides are not
        // identical.
        pix.placePattern(300, new Vector3(10.9f, 0f, 0f), -Vector2.right, 1, 4, 0, 3.5f);
        pix.placePattern(300, new Vector3(-10.9f, 0f, 0f), Vector2.right, 1, 3, 0, 3f);

        //Primed Sniper
        Enemy e = pix.lonePix.spawn(0, new Vector3(0, 7, 0), -Vector2.up, 4, 0);
        // The sniper starts at the top centre (0, 7) facing down. Throughout this file,
        // configuration calls such as setMVs come before activate on each spawned enemy.
        e.setMVs(new float[] { 5.5f });
        e.activate();

        // nextWave is called before the yield break, so this wave hands control to wm with 5f as
        // soon as the coroutine first runs. It does not wait for its own enemies.
        wm.nextWave(5f);
        yield break;
    }

    //203 and 210
    static IEnumerator Ixmelix_GreyStone() {

        // Integer Range excludes its maximum, so option is 0 to 3 and count1 and count2 are each 3
        // to 5. Exactly one of the four ifs below matches.
        int option = UnityEngine.Random.Range(0, 4);
        int count1 = UnityEngine.Random.Range(3, 6);
        int count2 = UnityEngine.Random.Range(3, 6);
        if (option == 0) {
            pix.placePattern(301, new Vector2(0f, 0f), -Vector2.right * 5f, count1, 1);
            yield return new WaitForSeconds(1.5f);
            // The second group moves the opposite way with an extra trailing 1 and starts 1.5
            // seconds after the first.
            pix.placePattern(301, new Vector2(0f, 0f), Vector2.right * 5f, count2, 1, 1);
        }
        if (option == 1) {
            // Puts the two groups 2 units either side of the centre horizontally; option 2 does
            // the same vertically by 1.9.
            pix.placePattern(301, new Vector2(2f, 0f), -Vector2.right * 5f, count1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(301, new Vector2(-2f, 0f), Vector2.right * 5f, count2, 1, 1);
        }
        if (option == 2) {
            pix.placePattern(301, new Vector2(0f, 1.9f), -Vector2.right * 5f, count1, 1);
            yield return new WaitForSeconds(1.5f);
            pix.placePattern(301, new Vector2(0f, -1.9f), Vector2.right * 5f, count2, 1, 1);
        }
        if (option == 3) {
            // Option 3 places a single group with a doubled count, 6 to 10, and has no second
            // group and no delay.
            pix.placePattern(301, new Vector2(0f, 0f), -Vector2.right * 5f, count1 * 2, 1);
        }

        // option2 picks an edge: 0 is the right edge (x 9), 1 the left, 2 the top (y 6) and 3 the
        // bottom. The other coordinate is random, from -6 to 6 or from -9 to 9 inclusive.
        int option2 = UnityEngine.Random.Range(0, 4);

        int xPos;
        int yPos;
        if (option2 == 0) {
            xPos = 9;
            yPos = UnityEngine.Random.Range(-6, 7);
        }
        else if (option2 == 1) {
            xPos = -9;
            yPos = UnityEngine.Random.Range(-6, 7);
        }
        else if (option2 == 2) {
            yPos = 6;
            xPos = UnityEngine.Random.Range(-9, 10);
        }
        else {
            yPos = -6;
            xPos = UnityEngine.Random.Range(-9, 10);
        }
        Vector2 randompos = new Vector2(xPos, yPos);

        // Both lone enemies are spawned with a zero direction and the same MV value of 5.
        Enemy e = pix.lonePix.spawn(0, randompos, Vector2.zero, 4);
        e.setMVs(new float[] { 5f });
        e.activate();

        // Negating the position mirrors it through the origin, e.g. (9, 2) gives (-9, -2) and (3,
        // 6) gives (-3, -6), so the pair always sits on opposite edges.
        e = pix.lonePix.spawn(0, -randompos, Vector2.zero, 4);
        e.setMVs(new float[] { 5f });
        e.activate();


        // This is the last step. The 1.5-second wait in options 0 to 2 is the only time the wave
        // spends before handing off, and option 3 spends none.
        wm.nextWave(3.5f);
    }
    
	//205
	static IEnumerator Ixmelix_ShootCircle(){
		// Two 24-count placements at opposite corners (8, 8) and (-8, -8), heading left and right
		// respectively. Their last argument is 4 and -4, so the second mirrors the first.
		pix.placePattern (302, new Vector3 (8, 8, 0), -Vector2.right, 24, 0, 0, 4);
		pix.placePattern (302, new Vector3 (-8, -8, 0), Vector2.right, 24, 0, 0, -4);

        wm.nextWave(10f);
		yield break;
	}

    //208D and 218D
    static IEnumerator Ixmelix_Evil_PixelDiagonal() {
        int Xtype = UnityEngine.Random.Range(1, 5);

        //Turned off this unpredictability in favor of something more effective (a more reliable environment for the player to learn how to play, for non-randomly-spawned enemies to be more engineered)
        Xtype = 3;

        // Branches 1 and 2 spawn the same enemies and differ only in which diagonal pair of 303
        // patterns comes first. Every velocity here is scaled by 0.8, so (2, 0) becomes (1.6, 0)
        // and (0, 1.6) becomes (0, 1.28), and every enemy gets setBulSpdAll(1.5).
        if(Xtype == 1) {
            pix.placePattern(303, new Vector3(7f, -5f, 0f), new Vector3(-2f, 1.6f, 0f), 1, 300);
            pix.placePattern(303, new Vector3(-7f, 5f, 0f), -new Vector3(-2f, 1.6f, 0f), 1, 300);
            // One random offset in [-1.5, 1.5] is shared by all four edge spawns and negated on
            // the opposite side, so the left/right and bottom/top pairs are point-symmetric about
            // the origin.
            float yrand = UnityEngine.Random.Range(-1.5f, 1.5f);
            Enemy e = pix.lonePix.spawn(2, new Vector3(-DungeonMaster.xBound, yrand, 0f), new Vector3(2f, 0f, 0f) * 0.8f, 1, 103);
            e.setBulSpdAll(1.5f);
            e.activate();
            e = pix.lonePix.spawn(2, new Vector3(DungeonMaster.xBound, -yrand, 0f), new Vector3(-2f, 0f, 0f) * 0.8f, 1, 103);
            e.setBulSpdAll(1.5f);
            e.activate();

            e = pix.lonePix.spawn(2, new Vector3(yrand, -DungeonMaster.yBound, 0f), new Vector3(0f, 1.6f, 0f) * 0.8f, 1, 103);
            e.setBulSpdAll(1.5f);
            e.activate();
            e = pix.lonePix.spawn(2, new Vector3(-yrand, DungeonMaster.yBound, 0f), new Vector3(0f, -1.6f, 0f) * 0.8f, 1, 103);
            e.setBulSpdAll(1.5f);
            e.activate();

            yield return new WaitForSeconds(2f);

            pix.placePattern(303, new Vector3(-7f, -5f, 0f), new Vector3(2f, 1.6f, 0f), 1, 300);
            pix.placePattern(303, new Vector3(7f, 5f, 0f), new Vector3(-2f, -1.6f, 0f), 1, 300);
            yield return new WaitForSeconds(2f);

            // After the second 2-second wait, four enemies start one unit beyond the bottom centre
            // and the top centre and fan out diagonally, forming an X. For example, (-2, 1.6) *
            // 0.8 = (-1.6, 1.28).
            e = pix.lonePix.spawn(2, new Vector3(0, -DungeonMaster.yBound - 1, 0f), new Vector3(-2f, 1.6f, 0f) * 0.8f, 1, 300);
            e.setBulSpdAll(1.5f);
            e.activate();
            e = pix.lonePix.spawn(2, new Vector3(0, -DungeonMaster.yBound - 1, 0f), new Vector3(2f, 1.6f, 0f) * 0.8f, 1, 300);
            e.setBulSpdAll(1.5f);
            e.activate();
            e = pix.lonePix.spawn(2, new Vector3(0, DungeonMaster.yBound + 1, 0f), new Vector3(-2f, -1.6f, 0f) * 0.8f, 1, 300);
            e.setBulSpdAll(1.5f);
            e.activate();
            e = pix.lonePix.spawn(2, new Vector3(0, DungeonMaster.yBound + 1, 0f), new Vector3(2f, -1.6f, 0f) * 0.8f, 1, 300);
            e.setBulSpdAll(1.5f);
            e.activate();
        }

        // Same enemies as branch 1 with the diagonal order swapped: the bottom-left and top-right
        // patterns come first, and bottom-right and top-left follow after 2 seconds.
        if (Xtype == 2) {
            pix.placePattern(303, new Vector3(-7f, -5f, 0f), new Vector3(2f, 1.6f, 0f), 1, 300);
            pix.placePattern(303, new Vector3(7f, 5f, 0f), new Vector3(-2f, -1.6f, 0f), 1, 300);
            float yrand = UnityEngine.Random.Range(-1.5f, 1.5f);
            Enemy e = pix.lonePix.spawn(2, new Vector3(-DungeonMaster.xBound, yrand, 0f), new Vector3(2f, 0f, 0f) * 0.8f, 1, 103);
            e.setBulSpdAll(1.5f);
            e.activate();
            e = pix.lonePix.spawn(2, new Vector3(DungeonMaster.xBound, -yrand, 0f), new Vector3(-2f, 0f, 0f) * 0.8f, 1, 103);
            e.setBulSpdAll(1.5f);
            e.activate();

            e = pix.lonePix.spawn(2, new Vector3(yrand, -DungeonMaster.yBound, 0f), new Vector3(0f, 1.6f, 0f) * 0.8f, 1, 103);
            e.setBulSpdAll(1.5f);
            e.activate();
            e = pix.lonePix.spawn(2, new Vector3(-yrand, DungeonMaster.yBound, 0f), new Vector3(0f, -1.6f, 0f) * 0.8f, 1, 103);
            e.setBulSpdAll(1.5f);
            e.activate();
            
            yield return new WaitForSeconds(2f);

            pix.placePattern(303, new Vector3(7f, -5f, 0f), new Vector3(-2f, 1.6f, 0f), 1, 300);
            pix.placePattern(303, new Vector3(-7f, 5f, 0f), -new Vector3(-2f, 1.6f, 0f), 1, 300);
            yield return new WaitForSeconds(2f);
            e = pix.lonePix.spawn(2, new Vector3(0, -DungeonMaster.yBound - 1, 0f), new Vector3(-2f, 1.6f, 0f) * 0.8f, 1, 300);
            e.setBulSpdAll(1.5f);
            e.activate();
            e = pix.lonePix.spawn(2, new Vector3(0, -DungeonMaster.yBound - 1, 0f), new Vector3(2f, 1.6f, 0f) * 0.8f, 1, 300);
            e.setBulSpdAll(1.5f);
            e.activate();
            e = pix.lonePix.spawn(2, new Vector3(0, DungeonMaster.yBound + 1, 0f), new Vector3(-2f, -1.6f, 0f) * 0.8f, 1, 300);
            e.setBulSpdAll(1.5f);
            e.activate();
            e = pix.lonePix.spawn(2, new Vector3(0, DungeonMaster.yBound + 1, 0f), new Vector3(2f, -1.6f, 0f) * 0.8f, 1, 300);
            e.setBulSpdAll(1.5f);
            e.activate();
        }

        if(Xtype == 3) {
            // A vertical pair of patterns starts at y ±5 and moves toward the centre. It is
            // followed by four corner enemies with velocity (±9, ±5) * 0.2, i.e. (±1.8, ±1.0),
            // aimed inward, and these get no setBulSpdAll call.
            pix.placePattern(303, new Vector3(0, -5f, 0f), new Vector3(0f, 1.6f, 0f), 1, 300);
            pix.placePattern(303, new Vector3(0, 5f, 0f), new Vector3(0f, -1.6f, 0f), 1, 300);
            float yrand = UnityEngine.Random.Range(-1.5f, 1.5f);
            // yrand shifts each corner spawn vertically by up to 1.5 units, with opposite signs at
            // the bottom and the top. With yrand = 1, the bottom pair starts at -yBound - 1 and
            // the top pair at yBound + 1.
            Enemy e = pix.lonePix.spawn(2, new Vector3(DungeonMaster.xBound, -DungeonMaster.yBound - yrand, 0f), new Vector3(-9f, 5f, 0f) * 0.2f, 1, 103);
            e.activate();
            e = pix.lonePix.spawn(2, new Vector3(-DungeonMaster.xBound, -DungeonMaster.yBound - yrand, 0f), new Vector3(9f, 5f, 0f) * 0.2f, 1, 103);
            e.activate();

            e = pix.lonePix.spawn(2, new Vector3(DungeonMaster.xBound, DungeonMaster.yBound + yrand, 0f), new Vector3(-9f, -5f, 0f) * 0.2f, 1, 103);
            e.activate();
            e = pix.lonePix.spawn(2, new Vector3(-DungeonMaster.xBound, DungeonMaster.yBound + yrand, 0f), new Vector3(9f, -5f, 0f) * 0.2f, 1, 103);
            e.activate();
            yield return new WaitForSeconds(2f);
            // Two seconds later a horizontal pair of patterns follows from x ±9, heading toward
            // the centre.
            pix.placePattern(303, new Vector3(9, 0f, 0f), new Vector3(-2f, 0f, 0f), 1, 300);
            pix.placePattern(303, new Vector3(-9, 0f, 0f), new Vector3(2f, 0f, 0f), 1, 300);
        }

        if(Xtype == 4) {
            // Reverses branch 3's order, with the horizontal pair first and the vertical pair 2
            // seconds later, and spawns no single enemies.
            pix.placePattern(303, new Vector3(9, 0f, 0f), new Vector3(-2f, 0f, 0f), 1, 300);
            pix.placePattern(303, new Vector3(-9, 0f, 0f), new Vector3(2f, 0f, 0f), 1, 300);
            yield return new WaitForSeconds(2f);
            pix.placePattern(303, new Vector3(0, -5f, 0f), new Vector3(0f, 1.6f, 0f), 1, 300);
            pix.placePattern(303, new Vector3(0, 5f, 0f), new Vector3(0f, -1.6f, 0f), 1, 300);
        }






        // Runs after whichever branch ran. Branches 1 and 2 spend 4 seconds before handing off,
        // and branches 3 and 4 spend 2.
        wm.nextWave(5f);
    }

    //216 proto and chaos
    static IEnumerator Ixmelix_RipplePixel() {
        // Range(1, 3) gives 1 or 2 rounds, each followed by a 3-second wait, so the wave lasts 3
        // or 6 seconds before nextWave.
        int numRounds = UnityEngine.Random.Range(1, 3);

        for(int a = 0; a < numRounds; a++) { 
            int side = UnityEngine.Random.Range(1, 5);

            if(side == 1) {
                pix.placePattern(304, new Vector3(7f, -5f, 0f), new Vector3(-2f, 1.6f, 0f), 1, 300);
            }
            else {
                pix.placePattern(304, new Vector3(7f, -5f, 0f), new Vector3(-2f, 1.6f, 0f), 1, 300);
            }

            yield return new WaitForSeconds(3f);
        }





        wm.nextWave(3f);
    }

    //210D
    static IEnumerator Ixmelix_DeathTriangles() {

        // accel is passed as the last argument, after the count and 300, to all four corner
        // placements.
        float accel = 0.22f;

        // Four 305 patterns are placed at once at the corners (±7, ±5), each with a direction (±1,
        // ±0.8) that points toward the centre.
        pix.placePattern(305, new Vector3(7f, -5f, 0f), new Vector3(-1f, 0.8f, 0f), 1, 300, accel);
        pix.placePattern(305, new Vector3(-7f, 5f, 0f), new Vector3(1f, -0.8f, 0f), 1, 300, accel);

        pix.placePattern(305, new Vector3(-7f, -5f, 0f), new Vector3(1f, 0.8f, 0f), 1, 300, accel);
        pix.placePattern(305, new Vector3(7f, 5f, 0f), new Vector3(-1f, -0.8f, 0f), 1, 300, accel);

        // inv flips the vertical layout: a draw of 0 gives 1 and a draw of 1 gives -1. With inv =
        // 1 the right enemy starts at (8, -6) moving up at speed 2 and the left one at (-8, 6)
        // moving down; inv = -1 swaps both.
        int sideChoice2 = UnityEngine.Random.Range(0, 2);
        int inv = 1;
        if(sideChoice2 == 0) { inv = 1; }
        if(sideChoice2 == 1) { inv = -1; }

        yield return new WaitForSeconds(2f);

        // Each of the three volleys draws a fresh enemy type from 1 to 4, shared by both spawns in
        // that volley. The volleys are 2 seconds apart, and the side chosen above stays fixed for
        // all three.
        int choice = UnityEngine.Random.Range(1, 5);
        Enemy e = pix.lonePix.spawn(choice, new Vector3(8f, -6 * inv, 0f), Vector2.up * 2f * inv, 1);
        e.activate();
        e = pix.lonePix.spawn(choice, new Vector3(-8f, 6 * inv, 0f), -Vector2.up * 2f * inv, 1);
        e.activate();

        yield return new WaitForSeconds(2f);

        int choice2 = UnityEngine.Random.Range(1, 5);
        e = pix.lonePix.spawn(choice2, new Vector3(8f, -6 * inv, 0f), Vector2.up * 2f * inv, 1);
        e.activate();
        e = pix.lonePix.spawn(choice2, new Vector3(-8f, 6 * inv, 0f), -Vector2.up * 2f * inv, 1);
        e.activate();

        yield return new WaitForSeconds(2f);

        int choice3 = UnityEngine.Random.Range(1, 5);
        e = pix.lonePix.spawn(choice3, new Vector3(8f, -6 * inv, 0f), Vector2.up * 2f * inv, 1);
        e.activate();
        e = pix.lonePix.spawn(choice3, new Vector3(-8f, 6 * inv, 0f), -Vector2.up * 2f * inv, 1);
        e.activate();
        

        // Hands off after 6 seconds of waits in total, three 2-second pauses.
        wm.nextWave(4f);
        yield break;
    }
}
