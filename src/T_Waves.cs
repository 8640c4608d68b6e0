/*
 * Turns numeric wave codes in the 900s into coroutine enumerators that spawn enemy patterns and
 * then hand control back to the wave sequencer. launchWave picks a spawner for a wave code. When
 * the caller advances it, the spawner calls pix.placePattern once or several times with a pattern
 * code, a spawn position, a travel direction and option values, then calls wm.nextWave with a
 * number. The placePattern overloads on this class do a second, separate lookup from pattern code
 * to per-pattern coroutine, filling omitted options with zeros. Both static fields pix and wm are
 * shared by every spawner and must be set before any returned enumerator is advanced, or the first
 * dereference throws.
 */
using UnityEngine;
using System.Collections;

public partial class T_Waves : MonoBehaviour {
    /// <summary>
    /// Shared pattern placer; every spawner below sends its placements through this one instance.
    /// </summary>
    public static PixelPatterns pix;
    /// <summary>
    /// Shared sequencer; each spawner ends by passing it a number through nextWave.
    /// </summary>
    public static WaveMaster wm;
    public static PixelMaker lonePix;

    //Codes here start with 9 so they do not overlap with other wave codes

    //Wave Methods------------------------------------------------

    public static IEnumerator launchWave(int id) { //Useable wave codes

        // Wave codes map one-to-one onto spawners, except that 916, 941 and 942 reach the same
        // rolling spawner with degree 1, 2 and 3. The switch only builds the iterator and places
        // nothing itself, because a C# iterator body runs only when MoveNext is first called, for
        // example by StartCoroutine.
        switch(id) {
            case 900: return Tanner_spTestPixel();
            case 901: return Caldevia_spNinja();
            case 902: return Caldevia_spBees();
            case 903: return Tanner_spOrbs();
            case 904: return Caldevia_spBombs();
            case 905: return Caldevia_spFlood();
            case 906: return Caldevia_spCircleRain();
            // Code 907, like 915 and any unlisted id, yields null instead of an enumerator, so a
            // caller must check for null before starting it.
            case 907: return null;
            case 908: return Caldevia_spStarStrips();
            case 909: return Tanner_spSwimPixel();
            case 910: return Caldevia_spVoidWeaver();
            case 911: return Tanner_spShooters();
            case 912: return Tanner_spOrbsWTrail();
            case 913: return Tanner_spGiantOrbs();
            case 914: return Tanner_spBigRollerEasy();
            case 915: return null;
            case 916: return Tanner_spBasicLilRoller(1);
            case 917: return Tanner_spSwingers();
            case 918: return Tanner_spBigRollerMed();
            case 919: return Tanner_spBigRollerHard();
            case 920: return Caldevia_spRotissimo();
            case 921: return Tanner_spBigRollerGod();
            case 922: return Tanner_spTwistedLilRollerEasy();
            case 923: return Tanner_spTwistedLilRollerMed();
            case 924: return Tanner_spTwistedLilRollerHard();
            case 925: return Caldevia_spShotgunners();
            case 926: return Caldevia_spSpirals();
            case 927: return Caldevia_spDancers();
            case 928: return Caldevia_spSideSquares();
            case 929: return Caldevia_spDiamondDouble();
            case 930: return Caldevia_spBulletTunnel();
            case 931: return Caldevia_spDiamondDoubleHard();
            case 932: return Caldevia_spEasyVees();
            case 933: return Caldevia_spSnakeWorks();
            case 934: return Caldevia_spSteadyDiamond();
            case 935: return Tanner_spTheCornerStore();
            case 936: return Tanner_spTheCornerStoreHard();
            case 937: return Caldevia_spBombsHard();
            case 938: return Caldevia_spHardFlood();
            case 939: return Tanner_spHardVees();
            case 940: return Tanner_spHardDancers();
            case 941: return Tanner_spBasicLilRoller(2);
            case 942: return Tanner_spBasicLilRoller(3);
            case 943: return Tanner_spTwistedLilRollerGod();
            case 944: return Tanner_spTwistedLilRollerBig();

            // Ids outside the listed cases, including ones below 900, fall through to null.
            default: return null;
        }

    }

    /// <summary>
    /// Master overload that every shorter overload funnels into. It selects a pattern coroutine by
    /// type and forwards only the arguments that pattern's method takes; the rest are dropped.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2,float detail1,float detail2) { //Pattern Control

        switch(type) {
            case 900: return Tanner_testPixel();
            // count is forwarded only for 901; every other case ignores it.
            case 901: return Tanner_Ninja(pos,dir,count,opt1,opt2);
            case 902: return Tanner_SideVeeBees(pos, dir);
            case 903: return Tanner_Orbs(pos, dir,opt1,opt2);
            case 904: return Tanner_Bombs();
            case 905: return Tanner_Flood(opt1);
            case 906: return Tanner_CircleRain();
            case 907: return Tanner_TopVeeBees(pos, dir);
            case 908: return Tanner_StarStrips(pos, dir);
            case 909: return Tanner_swimPixel(pos,dir,opt1,detail1);
            case 910: return Tanner_VoidWeaver();
            case 911: return Tanner_Shooters(pos,dir);
            case 912: return Tanner_OrbsWTrails(pos,dir,opt1,opt2);
            case 913: return Tanner_GiantOrbs(pos,dir,opt1);
            case 914: return Tanner_BigRoller(pos,dir,opt1,opt2,detail1,detail2);
            case 915: return Tanner_BonusSwingers(pos,dir,opt1,opt2,detail1);
            case 916: return Tanner_LilRoller(pos,dir,opt1,opt2);
            case 917: return Tanner_Swingers(pos,dir,opt1,opt2,detail1);
            // 920 and 938 are listed but return null, the same as the default case.
            case 920: return null;
            case 925: return Tanner_Shotgunners(pos,dir,detail1);
            case 926: return Tanner_Spirals();
            case 927: return Tanner_Dancers();
            case 928: return Tanner_sideSquares();
            case 929: return Tanner_diamondDouble(pos,dir,opt1);
            case 930: return Tanner_bulletTunnel(pos,dir,detail1);
            case 931: return Tanner_diamondDoubleHard(pos,dir,opt1);
            case 932: return Tanner_easyVees(opt1);
            case 933: return Tanner_snakeWorks(opt1);
            case 934: return Tanner_steadyDiamond();

            // 935 and 936 forward opt1 as their third argument, while 930 forwards detail1
            // instead.
            case 935: return Tanner_bulletTunnelV2(pos,dir,opt1);
            case 936: return Tanner_bulletTunnelV2Hard(pos,dir,opt1);

            case 937: return Tanner_BombsHard();
            case 938: return null;
            case 939: return Tanner_HardVees(opt1);
            case 940: return Tanner_HardDancers();

            // Codes 998 and 999 both take pos, dir, opt1, opt2 and detail1.
            case 998: return Tanner_SingleWave(pos, dir, opt1, opt2, detail1);//for testing
            case 999: return Tanner_Single(pos, dir, opt1, opt2, detail1);

            default: return null;
        }

    }

    //.///USE THESE METHODS DIRECTLY//.///convienence methods for all the variables required
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2, float detail1) {
        // Every convenience overload fills the values it omits with 0 or 0f, and only the
        // three-argument form changes count, setting it to 1.
        return placePattern( type,  pos,  dir,  count,  opt1,  opt2,  detail1,  0f);
    }

    /// <summary>
    /// Overloads differ only by int versus float at the same positions, so C# picks one by the
    /// literal types. A call ending (…, 0, 2, 1) binds here as opt1 = 2, opt2 = 1, not opt1 = 2,
    /// detail1 = 1f, because an int argument matches int exactly; write 1f to reach the float
    /// forms.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1, float detail2) {
        return placePattern( type,  pos,  dir,  count, opt1,  0,  detail1,  detail2);
    }

    /// <summary>
    /// Gives opt2 = 0 and detail2 = 0f, keeping opt1 and detail1.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, float detail1) {
        return placePattern( type,  pos,  dir,  count,  opt1,  0,  detail1,  0f);
    }

    /// <summary>
    /// Both detail values come through as 0f.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1, int opt2) {
        return placePattern( type,  pos,  dir,  count,  opt1,  opt2,  0f,  0f);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1) {
        return placePattern( type,  pos,  dir,  count,  0,  0,  detail1,  0f);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, float detail1, float detail2) {
        return placePattern( type,  pos,  dir,  count,  0,  0,  detail1,  detail2);
    }

    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count, int opt1) {
        return placePattern( type,  pos,  dir,  count,  opt1,  0,  0f,  0f);
    }

    /// <summary>
    /// Count is passed through, but all options become zero.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir, int count) {
        return placePattern(type,  pos,  dir,  count,  0,  0,  0f,  0f);
    }

    /// <summary>
    /// Count defaults to 1 here, while the four-argument form above passes count through as given.
    /// </summary>
    public static IEnumerator placePattern(int type, Vector2 pos, Vector2 dir) {
        return placePattern(type,  pos,  dir,  1,  0,  0,  0f,  0f);
    }

    //./////CODE STARTS HERE
    private static IEnumerator Tanner_spTestPixel() {
        // Places pattern 900 at the origin with a zero direction vector and count 0.
        pix.placePattern(900, new Vector2(0, 0), new Vector2(0, 0), 0); //Pixel, 900
        wm.nextWave(3);
        // Every spawner finishes its work before its first yield and ends with yield break, so a
        // single MoveNext does everything and reports completion.
        yield break;
    }

    /// <summary>
    /// Launches one big roller (pattern 914) with opt1 = 2 from one of eight edge points chosen at
    /// random.
    /// </summary>
    private static IEnumerator Tanner_spBigRollerMed() {
        // Integer Random.Range excludes its upper bound, so RandPos is 1 through 8 and each branch
        // below has a one-in-eight chance.
        int RandPos = Random.Range(1, 9);
        // Writes the chosen spawn slot to the console.
        Debug.Log(RandPos);

        // Slots go clockwise from the top: 1 top (0,11) heading down, 2 upper right, 3 right, 4
        // lower right, 5 bottom (0,-12), 6 lower left, 7 left, 8 upper left. Diagonal slots aim
        // with vectors such as (-2,-1) and pass detail2 = 1f, while straight entries pass 1.5f.
        // Slots 1, 2, 5 and 8 pass detail1 = 101, and slots 3, 4, 6 and 7 pass 901.
        if(RandPos == 1) {
            pix.placePattern(914, new Vector2(0, 11), -Vector2.up, 0, 2, 1, 101, 1.5f);
        } else if(RandPos == 2) {
            pix.placePattern(914, new Vector2(13, 7), new Vector2(-2, -1), 0, 2, 1, 101, 1f);
        } else if(RandPos == 3) {
            pix.placePattern(914, new Vector2(13, 0), -Vector2.right, 0, 2, 1, 901, 1.5f);
        } else if(RandPos == 4) {
            pix.placePattern(914, new Vector2(13, -7), new Vector2(-2, 1), 0, 2, 1, 901, 1f);
        } else if(RandPos == 5) {
            pix.placePattern(914, new Vector2(0, -12), Vector2.up, 0, 2, 1, 101, 1.5f);
        } else if(RandPos == 6) {
            pix.placePattern(914, new Vector2(-13, -7), new Vector2(2, 1), 0, 2, 1, 901, 1f);
        } else if(RandPos == 7) {
            pix.placePattern(914, new Vector2(-13, 0), Vector2.right, 0, 2, 1, 901, 1.5f);
        } else if(RandPos == 8) {
            pix.placePattern(914, new Vector2(-13, 7), new Vector2(2, -1), 0, 2, 1, 101, 1f);
        }

        // Passes 10 to the sequencer once the roller is placed.
        wm.nextWave(10);
        yield break;
    }

    /// <summary>
    /// Same eight spawn slots, directions and details as the medium version, with opt1 = 1 and no
    /// console log.
    /// </summary>
    private static IEnumerator Tanner_spBigRollerEasy() {
        int RandPos = Random.Range(1, 9);
        if(RandPos == 1) {
            pix.placePattern(914, new Vector2(0, 11), -Vector2.up, 0, 1, 1, 101, 1.5f);
        } else if(RandPos == 2) {
            pix.placePattern(914, new Vector2(13, 7), new Vector2(-2, -1), 0, 1, 1, 101, 1f);
        } else if(RandPos == 3) {
            pix.placePattern(914, new Vector2(13, 0), -Vector2.right, 0, 1, 1, 901, 1.5f);
        } else if(RandPos == 4) {
            pix.placePattern(914, new Vector2(13, -7), new Vector2(-2, 1), 0, 1, 1, 901, 1f);
        } else if(RandPos == 5) {
            pix.placePattern(914, new Vector2(0, -12), Vector2.up, 0, 1, 1, 101, 1.5f);
        } else if(RandPos == 6) {
            pix.placePattern(914, new Vector2(-13, -7), new Vector2(2, 1), 0, 1, 1, 901, 1f);
        } else if(RandPos == 7) {
            pix.placePattern(914, new Vector2(-13, 0), Vector2.right, 0, 1, 1, 901, 1.5f);
        } else if(RandPos == 8) {
            pix.placePattern(914, new Vector2(-13, 7), new Vector2(2, -1), 0, 1, 1, 101, 1f);
        }

        wm.nextWave(10);
        yield break;
    }

    /// <summary>
    /// Same eight slots again with opt1 = 3; the three versions differ only in that option.
    /// </summary>
    private static IEnumerator Tanner_spBigRollerHard() {
        int RandPos = Random.Range(1, 9);
        if(RandPos == 1) {
            pix.placePattern(914, new Vector2(0, 11), -Vector2.up, 0, 3, 1, 101, 1.5f);
        } else if(RandPos == 2) {
            pix.placePattern(914, new Vector2(13, 7), new Vector2(-2, -1), 0, 3, 1, 101, 1f);
        } else if(RandPos == 3) {
            pix.placePattern(914, new Vector2(13, 0), -Vector2.right, 0, 3, 1, 901, 1.5f);
        } else if(RandPos == 4) {
            pix.placePattern(914, new Vector2(13, -7), new Vector2(-2, 1), 0, 3, 1, 901, 1f);
        } else if(RandPos == 5) {
            pix.placePattern(914, new Vector2(0, -12), Vector2.up, 0, 3, 1, 101, 1.5f);
        } else if(RandPos == 6) {
            pix.placePattern(914, new Vector2(-13, -7), new Vector2(2, 1), 0, 3, 1, 901, 1f);
        } else if(RandPos == 7) {
            pix.placePattern(914, new Vector2(-13, 0), Vector2.right, 0, 3, 1, 901, 1.5f);
        } else if(RandPos == 8) {
            pix.placePattern(914, new Vector2(-13, 7), new Vector2(2, -1), 0, 3, 1, 101, 1f);
        }

        wm.nextWave(10);
        yield break;
    }

    /// <summary>
    /// Uses opt1 = 4 and moves several spawn points outward: the top is at y = 12 rather than 11,
    /// and the side slots are at x = ±13.5 rather than ±13.
    /// </summary>
    private static IEnumerator Tanner_spBigRollerGod() {
        int RandPos = Random.Range(1, 9);
        Debug.Log(RandPos);
        if(RandPos == 1) {
            pix.placePattern(914, new Vector2(0, 12), -Vector2.up, 0, 4, 1, 101, 1.5f);
        } else if(RandPos == 2) {
            pix.placePattern(914, new Vector2(13, 7), new Vector2(-2, -1), 0, 4, 1, 101, 1f);
        } else if(RandPos == 3) {
            pix.placePattern(914, new Vector2(13.5f, 0), -Vector2.right, 0, 4, 1, 901, 1.5f);
        } else if(RandPos == 4) {
            pix.placePattern(914, new Vector2(13, -7), new Vector2(-2, 1), 0, 4, 1, 901, 1f);
        } else if(RandPos == 5) {
            pix.placePattern(914, new Vector2(0, -12), Vector2.up, 0, 4, 1, 101, 1.5f);
        } else if(RandPos == 6) {
            pix.placePattern(914, new Vector2(-13, -7), new Vector2(2, 1), 0, 4, 1, 901, 1f);
        } else if(RandPos == 7) {
            pix.placePattern(914, new Vector2(-13.5f, 0), Vector2.right, 0, 4, 1, 901, 1.5f);
        } else if(RandPos == 8) {
            pix.placePattern(914, new Vector2(-13, 7), new Vector2(2, -1), 0, 4, 1, 101, 1f);
        }

        // Passes 12, where the other big-roller spawners pass 10.
        wm.nextWave(12);
        yield break;
    }

    /// <summary>
    /// Places pattern 915 from the left edge heading right, with opt1 and opt2 both 1 through the
    /// six-argument call.
    /// </summary>
    private static IEnumerator Tanner_spMedRoller() {
        pix.placePattern(915, new Vector2(-8,0), new Vector2(1, 0), 0, 1, 1); //Medium Roller
        wm.nextWave(10);
        yield break;
    }

    /// <summary>
    /// Degree picks a layout table and genRandPos picks a row. Degree 1 places one or two opposed
    /// rollers with opt1 = 0, degree 2 places one or two with opt1 of 0 or -1, and degree 3 always
    /// places one with opt1 = -1. Any other degree places nothing but still reaches the final
    /// nextWave call.
    /// </summary>
    private static IEnumerator Tanner_spBasicLilRoller(int degree) {
        // Integer range 1 to 4 inclusive, so each row has a one-in-four chance.
        int genRandPos = Random.Range(1, 5);

        // Horizontal entries start at x = ±10 with a random y, and vertical ones at y = ±7 with a
        // random x. Unity's float Random.Range includes both ends, so the offset lies in [-4, 4].
        if(degree == 1) { //Lil Roller
            if(genRandPos == 1) {
                pix.placePattern(916, new Vector2(-10, Random.Range(-4f, 4f)), Vector2.right, 0, 0, 1);
            }
            // The repeated test is a separate block, so row 1 places a second roller from the
            // right edge. Row 1 therefore yields two rollers moving in opposite directions at
            // independent heights, and row 3 does the same with the sides swapped.
            if(genRandPos == 1) {
                pix.placePattern(916, new Vector2(10, Random.Range(-4f, 4f)), -Vector2.right, 0, 0, 1);
            }

            if(genRandPos == 2) {
                pix.placePattern(916, new Vector2(Random.Range(-4f, 4f), -7), Vector2.up, 0, 0, 0);
            }

            if(genRandPos == 3) {
                pix.placePattern(916, new Vector2(10, Random.Range(-4f, 4f)), -Vector2.right, 0, 0, 0);
            }
            if(genRandPos == 3) {
                pix.placePattern(916, new Vector2(-10, Random.Range(-4f, 4f)), Vector2.right, 0, 0, 1);
            }

            if(genRandPos == 4) {
                pix.placePattern(916, new Vector2(Random.Range(-4f, 4f), 7), -Vector2.up, 0, 0, 0);
            }
        } else if(degree == 2) { //Lil Rollers
            if(genRandPos == 1) {
                pix.placePattern(916, new Vector2(-10, Random.Range(-4f, 4f)), Vector2.right, 0, 0, 0);
            }
            if(genRandPos == 2) {
                pix.placePattern(916, new Vector2(10, Random.Range(-4f, 4f)), -Vector2.right, 0, 0, 1);
            }

            if(genRandPos == 2) {
                // opt1 = -1 is the only option value that differs from the degree 1 table.
                pix.placePattern(916, new Vector2(Random.Range(-4f, 4f), -7), Vector2.up, 0, -1, 0);
            }
            if(genRandPos == 3) {
                pix.placePattern(916, new Vector2(Random.Range(-4f, 4f), -7), Vector2.up, 0, 0, 0);
            }

            if(genRandPos == 4) {
                pix.placePattern(916, new Vector2(-10, Random.Range(-4f, 4f)), Vector2.right, 0, 0, 0);
            }
            if(genRandPos == 4) {
                pix.placePattern(916, new Vector2(Random.Range(-4f, 4f), -7), Vector2.up, 0, -1, 1);
            }
            // Degrees 2 and 3 call wm.nextWave twice, first with 2 and then with 1.5f from the
            // shared line at the end; degree 1 reaches only the 1.5f call.
            wm.nextWave(2);
        } else if(degree == 3) { //Middle Roller
            if(genRandPos == 1) {
                pix.placePattern(916, new Vector2(-10, Random.Range(-4f, 4f)), Vector2.right, 0, -1, 1);
            }
            if(genRandPos == 2) {
                pix.placePattern(916, new Vector2(Random.Range(-4f, 4f), -7), Vector2.up, 0, -1, 0);
            }
            if(genRandPos == 3) {
                pix.placePattern(916, new Vector2(Random.Range(-4f, 4f), 7), -Vector2.up, 0, -1, 1);
            }
            if(genRandPos == 4) {
                pix.placePattern(916, new Vector2(10, Random.Range(-4f, 4f)), -Vector2.right, 0, -1, 0);
            }
            wm.nextWave(2);
        }
        // Reached for every degree, including values outside 1 to 3.
        wm.nextWave(1.5f);
        yield break;
    }

    /// <summary>
    /// Places eight rollers in a fixed crossing layout and varies only which of them get opt1 = 2
    /// instead of 1.
    /// </summary>
    private static IEnumerator Tanner_spTwistedLilRollerMed() {
        // The integer range gives 1 through 6. Rows 4 and 6 place identical rollers, so that
        // layout has a two-in-six chance and each other layout one-in-six.
        int genRandPattern = Random.Range(1, 7);
        // Writes the chosen layout number to the console.
        Debug.Log(genRandPattern);

        // The first four rollers form a pinwheel: (8,7) down, (10,-5) left, (-8,-7) up, (-10,5)
        // right. The second four enter near the axes, offset by one unit so opposing pairs pass
        // side by side.
        if(genRandPattern == 1) {
            pix.placePattern(916, new Vector2(8, 7), -Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, -5), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(-8, -7), Vector2.up, 0, 2, 0);
            pix.placePattern(916, new Vector2(-10, 5), Vector2.right, 0, 1, 0);

            // In each group of four, only the first roller passes opt2 = 1; the rest pass 0.
            pix.placePattern(916, new Vector2(-10, 1), Vector2.right, 0, 2, 1);
            pix.placePattern(916, new Vector2(10, -1), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(1, 10), -Vector2.up, 0, 2, 0);
            pix.placePattern(916, new Vector2(-1, -10), Vector2.up, 0, 1, 0);
        }
        if(genRandPattern == 2) {
            pix.placePattern(916, new Vector2(8, 7), -Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, -5), -Vector2.right, 0, 2, 0);
            pix.placePattern(916, new Vector2(-8, -7), Vector2.up, 0, 1, 0);
            pix.placePattern(916, new Vector2(-10, 5), Vector2.right, 0, 1, 0);

            pix.placePattern(916, new Vector2(-10, 1), Vector2.right, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, -1), -Vector2.right, 0, 2, 0);
            pix.placePattern(916, new Vector2(1, 10), -Vector2.up, 0, 1, 0);
            pix.placePattern(916, new Vector2(-1, -10), Vector2.up, 0, 2, 0);
        }
        if(genRandPattern == 3) {
            pix.placePattern(916, new Vector2(8, 7), -Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, -5), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(-8, -7), Vector2.up, 0, 1, 0);
            pix.placePattern(916, new Vector2(-10, 5), Vector2.right, 0, 2, 0);

            pix.placePattern(916, new Vector2(-10, 1), Vector2.right, 0, 2, 1);
            pix.placePattern(916, new Vector2(10, -1), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(1, 10), -Vector2.up, 0, 2, 0);
            pix.placePattern(916, new Vector2(-1, -10), Vector2.up, 0, 1, 0);
        }
        // Layout 4 upgrades only the two axis rollers at (-10,1) and (1,10), the smallest set of
        // opt1 = 2 values in the table.
        if(genRandPattern == 4) {
            pix.placePattern(916, new Vector2(8, 7), -Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, -5), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(-8, -7), Vector2.up, 0, 1, 0);
            pix.placePattern(916, new Vector2(-10, 5), Vector2.right, 0, 1, 0);

            pix.placePattern(916, new Vector2(-10, 1), Vector2.right, 0, 2, 1);
            pix.placePattern(916, new Vector2(10, -1), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(1, 10), -Vector2.up, 0, 2, 0);
            pix.placePattern(916, new Vector2(-1, -10), Vector2.up, 0, 1, 0);
        }
        if(genRandPattern == 5) {
            pix.placePattern(916, new Vector2(8, 7), -Vector2.up, 0, 2, 1);
            pix.placePattern(916, new Vector2(10, -5), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(-8, -7), Vector2.up, 0, 1, 0);
            pix.placePattern(916, new Vector2(-10, 5), Vector2.right, 0, 2, 0);

            pix.placePattern(916, new Vector2(-10, 1), Vector2.right, 0, 2, 1);
            pix.placePattern(916, new Vector2(10, -1), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(1, 10), -Vector2.up, 0, 2, 0);
            pix.placePattern(916, new Vector2(-1, -10), Vector2.up, 0, 1, 0);
        }
        if(genRandPattern == 6) {
            pix.placePattern(916, new Vector2(8, 7), -Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, -5), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(-8, -7), Vector2.up, 0, 1, 0);
            pix.placePattern(916, new Vector2(-10, 5), Vector2.right, 0, 1, 0);

            pix.placePattern(916, new Vector2(-10, 1), Vector2.right, 0, 2, 1);
            pix.placePattern(916, new Vector2(10, -1), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(1, 10), -Vector2.up, 0, 2, 0);
            pix.placePattern(916, new Vector2(-1, -10), Vector2.up, 0, 1, 0);
        }

        // Passes 11 once all eight rollers are placed.
        wm.nextWave(11);
        yield break;
    }

    /// <summary>
    /// Every roller here uses opt1 = 1, and each layout places six rollers.
    /// </summary>
    private static IEnumerator Tanner_spTwistedLilRollerEasy() {
        int genRandPattern = Random.Range(1, 7);
        // Rows 1 through 4 share the same four pinwheel rollers and add one opposed pair that
        // differs per row.
        if(genRandPattern == 1) {
            pix.placePattern(916, new Vector2(8, 7), -Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, -5), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(-8, -7), Vector2.up, 0, 1, 0);
            pix.placePattern(916, new Vector2(-10, 5), Vector2.right, 0, 1, 0);

            // The pair travels along y = 1 and y = -1 in opposite directions, two units apart, so
            // they pass without sharing a path. Row 2 swaps those heights.
            pix.placePattern(916, new Vector2(-10, 1), Vector2.right, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, -1), -Vector2.right, 0, 1, 0);
        }
        if(genRandPattern == 2) {
            pix.placePattern(916, new Vector2(8, 7), -Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, -5), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(-8, -7), Vector2.up, 0, 1, 0);
            pix.placePattern(916, new Vector2(-10, 5), Vector2.right, 0, 1, 0);

            pix.placePattern(916, new Vector2(-10, -1), Vector2.right, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, 1), -Vector2.right, 0, 1, 0);
        }
        if(genRandPattern == 3) {
            pix.placePattern(916, new Vector2(8, 7), -Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, -5), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(-8, -7), Vector2.up, 0, 1, 0);
            pix.placePattern(916, new Vector2(-10, 5), Vector2.right, 0, 1, 0);

            pix.placePattern(916, new Vector2(-1, -8), Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(1, 8), -Vector2.up, 0, 1, 0);
        }
        if(genRandPattern == 4) {
            pix.placePattern(916, new Vector2(8, 7), -Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, -5), -Vector2.right, 0, 1, 0);
            pix.placePattern(916, new Vector2(-8, -7), Vector2.up, 0, 1, 0);
            pix.placePattern(916, new Vector2(-10, 5), Vector2.right, 0, 1, 0);

            pix.placePattern(916, new Vector2(1, -8), Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(-1, 8), -Vector2.up, 0, 1, 0);
        }
        // Rows 5 and 6 drop the full pinwheel and instead place three opposed pairs, each offset
        // by one unit from its partner, with opt2 = 1 on the first roller of every pair.
        if(genRandPattern == 5) {
            pix.placePattern(916, new Vector2(8, 7), -Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(-8, -7), Vector2.up, 0, 1, 0);

            pix.placePattern(916, new Vector2(1, -10), Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(-1, 10), -Vector2.up, 0, 1, 0);

            pix.placePattern(916, new Vector2(-10, 1), Vector2.right, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, -1), -Vector2.right, 0, 1, 0);
        }
        // Like row 5, except the first pair comes from the sides at y = ±5 rather than from the
        // corners.
        if(genRandPattern == 6) {
            pix.placePattern(916, new Vector2(10, 5), -Vector2.right, 0, 1, 1);
            pix.placePattern(916, new Vector2(-10, -5), Vector2.right, 0, 1, 0);

            pix.placePattern(916, new Vector2(1, -10), Vector2.up, 0, 1, 1);
            pix.placePattern(916, new Vector2(-1, 10), -Vector2.up, 0, 1, 0);

            pix.placePattern(916, new Vector2(-10, 1), Vector2.right, 0, 1, 1);
            pix.placePattern(916, new Vector2(10, -1), -Vector2.right, 0, 1, 0);
        }

        // Passes 10, one less than the medium twisted spawner.
        wm.nextWave(10);
        yield break;
    }

}
