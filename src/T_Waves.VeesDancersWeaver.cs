/*
 * Spawns three hard enemy waves as coroutines on T_Waves. Each wave is built from lonePix.spawn
 * calls, followed by setup calls and then activate(). Tanner_HardVees places a three-pixel V at
 * one of eight screen-edge sectors and ends in the same step. Tanner_HardDancers releases a dozen
 * or so dancers a quarter second apart, each with a random entry side, weapon and route, plus
 * small rotators linked to it. Tanner_VoidWeaver builds a three-segment boss: each segment block
 * gets a pixel grid through pix.spawnBoss, and all three are fed the same randomly chosen pattern
 * numbers. Every enemy is configured before its activate() call, and the weaver sets wm.bossCount
 * only after all its segments exist.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public partial class T_Waves : MonoBehaviour {

    /// <summary>
    /// Spawns one V formation in the chosen sector and ends without waiting, so all three pixels
    /// appear when the coroutine is first stepped. By heading, sectors run clockwise from the top:
    /// 1 top, 2 top right, 3 right, 4 bottom right, 5 bottom, 6 bottom left, 7 left, 8 top left.
    /// </summary>
    public static IEnumerator Tanner_HardVees(int sector) {
        // With int arguments Unity's Random.Range excludes the max, so this yields 2. The same
        // speed goes to all three pixels, so the V keeps its spacing while it moves.
        float speed = Random.Range(2, 3);
        float bullSpeed = 1;
        float fireRate = 2;
        // Wing pixel type, 6 or 7, rolled once so both wings match.
        int pixType = Random.Range(6, 8);
        Vector2 pos;
        Vector2 dir;
        float angle;

        Enemy e;
        switch (sector){
            case 1:
                // Top edge: x from -7 to 6, heading straight down.
                pos = new Vector2((float)Random.Range(-7, 7), 7);
                dir = -Vector2.up;
                // angle is the heading. The weapons below aim at angle + 180, which points
                // straight back along the path.
                angle = Pixel.getAngle(dir);
                //spawn tail
                e = lonePix.spawn(6, pos, dir, 903, 105);
                // The piece called the tail is spawned at pos, which is the front point of the V.
                // It is the only piece given weapons, bullet speed and fire rate. Its two spawners
                // are set identically except for a mirrored first value of 5 and -5, and both aim
                // opposite the heading.
                e.weapons[0].setSpawnerProps(5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.weapons[1].setSpawnerProps(-5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.setBulSpdAll(bullSpeed);
                e.setFireRateAll(fireRate);
                // setMVs takes the movement values as an array; for this wave it is only the
                // speed.
                e.setMVs(new float[] {speed});
                e.activate();
                //spawn other pixels
                e = lonePix.spawn(pixType, new Vector2(pos.x + 0.75f, pos.y + 0.9f), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
                e = lonePix.spawn(pixType, new Vector2(pos.x - 0.75f, pos.y + 0.9f), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
            break;
            case 2:
                // Off the top-right corner, with x 9–11 and y 6–7, moving diagonally toward the
                // lower left.
                pos = new Vector2((float)Random.Range(9, 12), (float)Random.Range(6, 8));
                dir = new Vector2(-1, -1);
                angle = Pixel.getAngle(dir);
                //spawn tail
                e = lonePix.spawn(6, pos, dir, 903, 105);
                e.weapons[0].setSpawnerProps(5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.weapons[1].setSpawnerProps(-5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.setBulSpdAll(bullSpeed);
                e.setFireRateAll(fireRate);
                e.setMVs(new float[] {speed});
                e.activate();
                //spawn other pixels
                e = lonePix.spawn(pixType, new Vector2(pos.x + 1, pos.y), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
                e = lonePix.spawn(pixType, new Vector2(pos.x, pos.y + 1), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
            break;
            case 3:
                // Right edge, with y from -4 to 3, heading left. The wings trail 0.9 to the right
                // and sit 0.75 above and below.
                pos = new Vector2(9, (float)Random.Range(-4, 4));
                dir = -Vector2.right;
                angle = Pixel.getAngle(dir);
                //spawn tail
                e = lonePix.spawn(6, pos, dir, 903, 105);
                e.weapons[0].setSpawnerProps(5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.weapons[1].setSpawnerProps(-5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.setBulSpdAll(bullSpeed);
                e.setFireRateAll(fireRate);
                e.setMVs(new float[] {speed});
                e.activate();
                //spawn other pixels
                e = lonePix.spawn(pixType, new Vector2(pos.x + 0.9f, pos.y - 0.75f), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
                e = lonePix.spawn(pixType, new Vector2(pos.x + 0.9f, pos.y + 0.75f), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
            break;
            case 4:
                // Bottom-right corner, moving toward the upper left; the wings at +x and -y stay
                // behind the tail.
                pos = new Vector2((float)Random.Range(9, 12), (float)Random.Range(-6, -8));
                dir = new Vector2(-1, 1);
                angle = Pixel.getAngle(dir);
                //spawn tail
                e = lonePix.spawn(6, pos, dir, 903, 105);
                e.weapons[0].setSpawnerProps(5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.weapons[1].setSpawnerProps(-5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.setBulSpdAll(bullSpeed);
                e.setFireRateAll(fireRate);
                e.setMVs(new float[] {speed});
                e.activate();
                //spawn other pixels
                e = lonePix.spawn(pixType, new Vector2(pos.x + 1, pos.y), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
                e = lonePix.spawn(pixType, new Vector2(pos.x, pos.y - 1), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
            break;
            case 5:
                // Mirror of sector 1 on the bottom edge: heading up, with the wings 0.9 below.
                pos = new Vector2((float)Random.Range(-7, 7), -7);
                dir = Vector2.up;
                angle = Pixel.getAngle(dir);
                //spawn tail
                e = lonePix.spawn(6, pos, dir, 903, 105);
                e.weapons[0].setSpawnerProps(5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.weapons[1].setSpawnerProps(-5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.setBulSpdAll(bullSpeed);
                e.setFireRateAll(fireRate);
                e.setMVs(new float[] {speed});
                e.activate();
                //spawn other pixels
                e = lonePix.spawn(pixType, new Vector2(pos.x + 0.75f, pos.y - 0.9f), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
                e = lonePix.spawn(pixType, new Vector2(pos.x - 0.75f, pos.y - 0.9f), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
            break;
            case 6:
                // Bottom-left corner, moving toward the upper right; the wings are at -x and -y.
                pos = new Vector2((float)Random.Range(-9, -12), (float)Random.Range(-6, -8));
                dir = new Vector2(1, 1);
                angle = Pixel.getAngle(dir);
                //spawn tail
                e = lonePix.spawn(6, pos, dir, 903, 105);
                e.weapons[0].setSpawnerProps(5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.weapons[1].setSpawnerProps(-5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.setBulSpdAll(bullSpeed);
                e.setFireRateAll(fireRate);
                e.setMVs(new float[] {speed});
                e.activate();
                //spawn other pixels
                e = lonePix.spawn(pixType, new Vector2(pos.x - 1, pos.y), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
                e = lonePix.spawn(pixType, new Vector2(pos.x, pos.y - 1), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
            break;
            case 7:
                // Left edge, heading right, with the wings 0.9 to the left.
                pos = new Vector2(-9, (float)Random.Range(-4, 4));
                dir = Vector2.right;
                angle = Pixel.getAngle(dir);
                //spawn tail
                e = lonePix.spawn(6, pos, dir, 903, 105);
                e.weapons[0].setSpawnerProps(5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.weapons[1].setSpawnerProps(-5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.setBulSpdAll(bullSpeed);
                e.setFireRateAll(fireRate);
                e.setMVs(new float[] {speed});
                e.activate();
                //spawn other pixels
                e = lonePix.spawn(pixType, new Vector2(pos.x - 0.9f, pos.y - 0.75f), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
                e = lonePix.spawn(pixType, new Vector2(pos.x - 0.9f, pos.y + 0.75f), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
            break;
            case 8:
                // Top-left corner, moving toward the lower right; the wings are at -x and +y.
                pos = new Vector2((float)Random.Range(-9, -12), (float)Random.Range(6, 8));
                dir = new Vector2(1, -1);
                angle = Pixel.getAngle(dir);
                //spawn tail
                e = lonePix.spawn(6, pos, dir, 903, 105);
                e.weapons[0].setSpawnerProps(5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.weapons[1].setSpawnerProps(-5, 0, angle + 180, 0.2f, 1, 20, 0.2f);
                e.setBulSpdAll(bullSpeed);
                e.setFireRateAll(fireRate);
                e.setMVs(new float[] {speed});
                e.activate();
                //spawn other pixels
                e = lonePix.spawn(pixType, new Vector2(pos.x - 1, pos.y), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
                e = lonePix.spawn(pixType, new Vector2(pos.x, pos.y + 1), dir, 903, 7);
                e.setMVs(new float[] {speed});
                e.activate();
            break;
        }
        // A sector outside 1–8 matches no case and reaches here with nothing spawned.
        yield break;
    }

    /// <summary>
    /// Releases a stream of dancers, one every 0.25 seconds. The eight zone points are rolled once
    /// per call and shared, so every dancer in the wave builds its route from the same eight spots.
    /// </summary>
    static IEnumerator Tanner_HardDancers(){

        int pixType = 0;
        Vector2 pixPos = Vector2.zero;
        int pixWeap = 0;
        // This rolls 11 to 13, and the loop runs i from 0 up to this value inclusive, so 12 to 14
        // dancers spawn.
        int randNumOfDancers = Random.Range(11,14);
        // bulletSpeed and fireRate are overwritten by the weapon roll for every dancer, because
        // that roll always lands on 1, 2 or 3.
        float bulletSpeed = 3f;
        float fireRate = 0.5f;
        int getSide = 0;
        float pixSpeed = 0;
        int numOfPoints = 0; 
        // Holds route coordinates as x,y pairs. The largest fill, for four points, writes indices
        // 0 to 9, which fits in 11 slots. The array is reused across dancers, and each dancer
        // overwrites every slot it later reads.
        float[] curDancePoint = new float[11];
        Vector2 curZone = Vector2.zero;
        //Dance points
        //Dance Zone Left Top
        Vector2 zone1 = new Vector2(Random.Range(-8,-4), Random.Range(0,4));
        //Dance Zone Middle Left Top
        Vector2 zone2 = new Vector2(Random.Range(-4,0), Random.Range(0,4));
        //Dance Zone Middle Right Top
        Vector2 zone3 = new Vector2(Random.Range(0,4), Random.Range(0,4));
        //Dance Zone Right Top
        Vector2 zone4 = new Vector2(Random.Range(0,8), Random.Range(0,4));
        //Dance Zone Left Bottom
        Vector2 zone5 = new Vector2(Random.Range(-8,-4), Random.Range(0,-4));
        //Dance Zone Middle Left Bottom
        Vector2 zone6 = new Vector2(Random.Range(-4,0), Random.Range(0,-4));
        //Dance Zone Middle Right Bottom
        Vector2 zone7 = new Vector2(Random.Range(0,4), Random.Range(0,-4));
        //Dance Zone Right Bottom
        Vector2 zone8 = new Vector2(Random.Range(4,8), Random.Range(0,-4));
       

        // Each pass builds, arms and releases one dancer with its rotators.
        for (int i = 0; i <= randNumOfDancers; i++) {

            //Pixel Spawn Side
            getSide = Random.Range(1,5);

            // getSide is 1–4, so exactly one of these four sets pixPos. The top and bottom use x
            // from -8 to 7; the sides use y from -4 to 3.
            if (getSide == 1) {
                //Top Of the Screen

                pixPos = new Vector2(Random.Range(-8, 8), 6);

            }
            if (getSide == 2) {
                //Right side of the Screen

                pixPos = new Vector2(9, Random.Range(-4, 4));
            }
            if (getSide == 3) {
                //Bottom Of the Screen

                pixPos = new Vector2(Random.Range(-8, 8), -6);

            }
            if (getSide == 4) {
                //Left side Of the Screen

                pixPos = new Vector2(-9, Random.Range(-4, 4));
            }

            //NumofDancePoints
            numOfPoints = Random.Range(2,5);
            //Based on how many points they have and how long it takes for them to travel to the next one based on their speed
            pixSpeed = numOfPoints * 1.15f;

            //Generating their Dance Points

            for(int j = 0; j <= (numOfPoints * 2); j++) {
                //OutputVariableIntoArraySlot
                //Chooses a Random Zone
                int genRandZone = Random.Range(1,9);
                //Equates its then into the curZone Variable 
                if (genRandZone == 1) {
                    // genRandZone is 1–8, so one branch always matches and curZone is always one
                    // of the shared zone points.
                    curZone = zone1;
                }
                if (genRandZone == 2) {
                    curZone = zone2;
                }
                if (genRandZone == 3) {
                    curZone = zone3;
                }
                if (genRandZone == 4) {
                    curZone = zone4;
                }
                if (genRandZone == 5) {
                    curZone = zone5;
                }
                if (genRandZone == 6) {
                    curZone = zone6;
                }
                if (genRandZone == 7) {
                    curZone = zone7;
                }
                if (genRandZone == 8) {
                    curZone = zone8;
                }

                //Output curZone into array index
                curDancePoint[j] = curZone.x;
                // j is also advanced here, so each pass fills one x,y pair and the loop steps by
                // two. It runs while j <= numOfPoints*2, which writes numOfPoints+1 pairs. For 3
                // points, j takes 0, 2, 4 and 6 and fills indices 0–7, but only 0–5 are passed on.
                j = j + 1;
                curDancePoint[j] = curZone.y;

            }

            // Rolls 0–9. Values 8 and 9 give type 7 (two in ten); the rest give type 6.
            int genPixType = Random.Range(0,10);

            if (genPixType > 7) {
                pixType = 7;
            }
            if (genPixType <= 7) {
                pixType = 6;
            }

            //Pixel Weapon Type
            int genWeaponType = Random.Range(1,4);

            // genWeaponType is 1–3, and each value pairs weapon 917, 918 or 919 with its own
            // settings. As the weapon number rises, bullet speed rises 2, 3, 4 while fireRate
            // falls 3.5, 1.5, 0.8.
            if(genWeaponType == 1) {
                pixWeap = 917;
                bulletSpeed = 2;
                fireRate = 3.5f;
            }

            if (genWeaponType == 2) {
                pixWeap = 918;
                bulletSpeed = 3;
                fireRate = 1.5f;
            }

            if (genWeaponType == 3) {
                pixWeap = 919;
                bulletSpeed = 4;
                fireRate = 0.8f;
            }

            // Every dancer spawns facing left with 11 and the rolled weapon, whichever side it
            // enters from.
            Enemy tE = lonePix.spawn(pixType, pixPos, -Vector2.right, 11, pixWeap);

            tE.setFireRateAll(fireRate);
            tE.setBulSpdAll(bulletSpeed);

            // The movement array is: point count, speed (1.15 per point, so 2.3, 3.45 or 4.6), the
            // spawn point mirrored through the origin, then count x,y pairs from curDancePoint.
            // For 2 points from (9, 3) it is {2, 2.3, -9, -3, x0, y0, x1, y1}. The three branches
            // differ only in how many pairs they pass.
            if (numOfPoints == 2) {

                tE.setMVs(new float[] { numOfPoints, pixSpeed, -pixPos.x, -pixPos.y,
                    curDancePoint[0], curDancePoint[1],
                    curDancePoint[2], curDancePoint[3]
                });

            }

            if (numOfPoints == 3) {

                tE.setMVs(new float[] { numOfPoints, pixSpeed, -pixPos.x, -pixPos.y,
                    curDancePoint[0], curDancePoint[1],
                    curDancePoint[2], curDancePoint[3],
                    curDancePoint[4], curDancePoint[5]
                });

            }

            if (numOfPoints == 4) {

                tE.setMVs(new float[] { numOfPoints, pixSpeed, -pixPos.x, -pixPos.y,
                    curDancePoint[0], curDancePoint[1],
                    curDancePoint[2], curDancePoint[3],
                    curDancePoint[4], curDancePoint[5],
                    curDancePoint[6], curDancePoint[7]
                });

            }
            
            // The dancer is fully set up and activated before any rotator exists, and each rotator
            // below then stores it in targetEnemy.
            tE.activate();

            // Shared by every rotator of this dancer as the last movement value.
            float rotSpeed = 15;

            // Rolls 1–5. Values 1–3 spawn a pair at ±0.75 in x; values 4 and 5 spawn a trio, one
            // to the right and two to the left, above and below.
            int numOfRotators = Random.Range(1,6);

            Enemy e;

            if (numOfRotators == 1){

                 // Rotators use the four-argument spawn with a zero direction. All of them get the
                 // movement values {0.5, 25, 0, rotSpeed} and point at tE through targetEnemy.
                 // This pair uses type 2.
                 e = lonePix.spawn(2, new Vector2(pixPos.x + 0.75f, pixPos.y), Vector2.zero, 7);
                    e.setMVs(new float[] {0.5f, 25, 0, rotSpeed});
                    e.targetEnemy = tE;
                    e.activate();

                e = lonePix.spawn(2, new Vector2(pixPos.x - 0.75f, pixPos.y), Vector2.zero, 7);
                    e.setMVs(new float[] {0.5f, 25, 0, rotSpeed});
                    e.targetEnemy = tE;
                    e.activate();

            }

            if (numOfRotators == 2) {

                // Values 2 and 3 both spawn the same pair of type 0.
                e = lonePix.spawn(0, new Vector2(pixPos.x + 0.75f, pixPos.y), Vector2.zero, 7);
                e.setMVs(new float[] { 0.5f, 25, 0, rotSpeed });
                e.targetEnemy = tE;
                e.activate();

                e = lonePix.spawn(0, new Vector2(pixPos.x - 0.75f, pixPos.y), Vector2.zero, 7);
                e.setMVs(new float[] { 0.5f, 25, 0, rotSpeed });
                e.targetEnemy = tE;
                e.activate();

            }

            if (numOfRotators == 3) {

                e = lonePix.spawn(0, new Vector2(pixPos.x + 0.75f, pixPos.y), Vector2.zero, 7);
                e.setMVs(new float[] { 0.5f, 25, 0, rotSpeed });
                e.targetEnemy = tE;
                e.activate();

                e = lonePix.spawn(0, new Vector2(pixPos.x - 0.75f, pixPos.y), Vector2.zero, 7);
                e.setMVs(new float[] { 0.5f, 25, 0, rotSpeed });
                e.targetEnemy = tE;
                e.activate();

            }

            if (numOfRotators == 4) {

                // Trio of types 0, 3, 0: one at +0.75 in x, and two at -0.5 in x and ±0.75 in y.
                e = lonePix.spawn(0, new Vector2(pixPos.x + 0.75f, pixPos.y), Vector2.zero, 7);
                e.setMVs(new float[] { 0.5f, 25, 0, rotSpeed });
                e.targetEnemy = tE;
                e.activate();

                e = lonePix.spawn(3, new Vector2(pixPos.x - 0.5f, pixPos.y + 0.75f), Vector2.zero, 7);
                e.setMVs(new float[] { 0.5f, 25, 0, rotSpeed });
                e.targetEnemy = tE;
                e.activate();

                e = lonePix.spawn(0, new Vector2(pixPos.x - 0.5f, pixPos.y - 0.75f), Vector2.zero, 7);
                e.setMVs(new float[] { 0.5f, 25, 0, rotSpeed });
                e.targetEnemy = tE;
                e.activate();

            }

            if (numOfRotators == 5) {

                // Trio of types 7, 3, 7, with the right one only 0.5 out.
                e = lonePix.spawn(7, new Vector2(pixPos.x + 0.5f, pixPos.y), Vector2.zero, 7);
                e.setMVs(new float[] { 0.5f, 25, 0, rotSpeed });
                e.targetEnemy = tE;
                e.activate();

                e = lonePix.spawn(3, new Vector2(pixPos.x - 0.5f, pixPos.y + 0.75f), Vector2.zero, 7);
                e.setMVs(new float[] { 0.5f, 25, 0, rotSpeed });
                e.targetEnemy = tE;
                e.activate();

                e = lonePix.spawn(7, new Vector2(pixPos.x - 0.5f, pixPos.y - 0.75f), Vector2.zero, 7);
                e.setMVs(new float[] { 0.5f, 25, 0, rotSpeed });
                e.targetEnemy = tE;
                e.activate();

            }

            // Spacing between dancers. With 12 to 14 dancers, the wave takes 3 to 3.5 seconds to
            // release.
            yield return new WaitForSeconds(0.25f);

        }

        // Ends after the last dancer's wait.
        yield break;
        
    }

    /// <summary>
    /// Builds a boss from three segment blocks stacked below the screen at x -6. Each block is a
    /// type 5 pixel facing up that receives its own pixel grid through pix.spawnBoss. All three
    /// segments get the same move speed and the same three rolled patterns, so their movement data
    /// is identical apart from one trailing value on the head.
    /// </summary>
    static IEnumerator Tanner_VoidWeaver() {

        //get Block ready as we need this to always be this specific Block
        int randomSpawnPos = Random.Range(1, 5);
        //Set the direction
        Vector2 dir = Vector2.up;
        //Set the start Position
        Vector2 pos = new Vector2(-6, -8);

        //MINIGAMES
        int[][] possiblespawnpat = new int[][] {
        //spawn top left, vertical smoothstep scrolls
            new int[] {1, 9, 3, 5},
        //spawn top left, horizontal smoothstep scrolls
            new int[] {2, 10, 7, 4},

        //spawn top right, vertical smoothstep scrolls
            new int[] {8, 5, 2, 10},
        //spawn top right, horizontal smoothstep scrolls
            new int[] {7, 4, 3, 10},

        //spawn bot left, vertical smoothstep scrolls
            new int[] {6, 4, 1, 9},
        //spawn bot left, horizontal smoothstep scrolls
            new int[] {3, 10, 8, 5},

        //spawn bot right, vertical smoothstep scrolls
            new int[] {1, 9, 2, 4},
        //spawn bot right, horizontal smoothstep scrolls
            new int[] {6, 9, 2, 4},

        //middle right, vertical smoothstep scrolls
            new int[] {8, 10, 3, 5},
        //middle right, horizontal smoothstep scrolls
            new int[] {7, 9, 4, 3},

        //middle left, vertical smoothstep scrolls
            new int[] {6, 5, 1, 4},
        //middle left, horizontal smoothstep scrolls
            new int[] {2, 10, 7, 5},

        //middle top, vertical smoothstep scrolls
            new int[] {2, 4, 7, 10},
        //middle top, horizontal smoothstep scrolls
            new int[] {6, 10, 3, 5},

        //middle bot, vertical smoothstep scrolls
            new int[] {1, 9, 7, 5},
        //middle bot, horizontal smoothstep scrolls
            new int[] {8, 4, 2, 10}
        };
        // Three independent rolls over the 16 patterns, which may repeat. Each chosen pattern
        // contributes its four numbers, in order, to the movement arrays.
        int randthing = Random.Range(0, possiblespawnpat.Length);
        int randthing1 = Random.Range(0, possiblespawnpat.Length);
        int randthing2 = Random.Range(0, possiblespawnpat.Length);


        //SPEED
        //Set the Move Speed
        int moveSpeed = 2;

        //FRONT BLOCK
        Vector2 blank = new Vector2(-1, 0);
        // Head block at (-6, -8). Its movement array is moveSpeed, then the 12 pattern numbers,
        // then a trailing 1, for 14 values. The body and tail get the same first 13 values without
        // the 1.
        Enemy VWHead = lonePix.spawn(5, pos, dir, 910, 0);
        VWHead.setMVs(new float[] { moveSpeed,
        possiblespawnpat[randthing][0],
        possiblespawnpat[randthing][1],
        possiblespawnpat[randthing][2],
        possiblespawnpat[randthing][3],

        possiblespawnpat[randthing1][0],
        possiblespawnpat[randthing1][1],
        possiblespawnpat[randthing1][2],
        possiblespawnpat[randthing1][3],

        possiblespawnpat[randthing2][0],
        possiblespawnpat[randthing2][1],
        possiblespawnpat[randthing2][2],
        possiblespawnpat[randthing2][3],
        1 });
        // The head's grid as rows of cells. Rows differ in length, and blank is (-1, 0).
        Vector2[][] data = new Vector2[][] {			new Vector2[] {blank, blank, blank, 		new Vector2(6, 131),	blank},
            new Vector2[] {blank, blank, new Vector2(6, 0), 		new Vector2(0, 131),	new Vector2(6, 0)}, 
            new Vector2[] {blank, new Vector2(6, 0), new Vector2(6, 0), 	new Vector2(1, 131),	new Vector2(6, 0), new Vector2(6, 0)}, //3
            new Vector2[] {blank, new Vector2(6, 0), new Vector2(1, 131), 	new Vector2(1, 131),	new Vector2(1, 131),	new Vector2(6, 0)}, 
            new Vector2[] {new Vector2(6, 0), new Vector2(6, 0), new Vector2(1, 0), new Vector2(-2, 0), new Vector2(1, 0), new Vector2(6, 0), new Vector2(6, 0)}, 
            new Vector2[] {new Vector2(6, 0), new Vector2(6, 0), new Vector2(1, 0), blank, new Vector2(1, 0), new Vector2(6, 0), new Vector2(6, 0)}, 
            new Vector2[] {blank, new Vector2(1, 132), new Vector2(1, 0), blank, new Vector2(1, 0), new Vector2(1, 133)}, 
            new Vector2[] {blank, new Vector2(1, 132), blank, blank, blank, new Vector2(1, 133)} };
        // Attaches the grid to the head through VWHead.p before the head is activated. The body
        // and tail repeat the same order: spawn, setMVs, spawnBoss, activate.
        pix.spawnBoss(pos, new Vector2(0, -1), data, VWHead.p, 100);
        VWHead.activate();

        //BODY BLOCK
        pos = new Vector2(-6, -9.5f);

        // Body block, 1.5 below the head, with the same type, facing, 910 and movement data.
        Enemy VWBody = lonePix.spawn(5, pos, dir, 910, 0);
        VWBody.setMVs(new float[] { moveSpeed,
        possiblespawnpat[randthing][0],
        possiblespawnpat[randthing][1],
        possiblespawnpat[randthing][2],
        possiblespawnpat[randthing][3],

        possiblespawnpat[randthing1][0],
        possiblespawnpat[randthing1][1],
        possiblespawnpat[randthing1][2],
        possiblespawnpat[randthing1][3],

        possiblespawnpat[randthing2][0],
        possiblespawnpat[randthing2][1],
        possiblespawnpat[randthing2][2],
        possiblespawnpat[randthing2][3]});
        // The body's grid, ten rows, built with the same blank cell.
        data = new Vector2[][] {							new Vector2[] {blank, blank, blank, blank, blank, 	new Vector2(1, 0)},
            new Vector2[] {blank, blank, blank, blank, new Vector2(1, 0), new Vector2(1, 0), new Vector2(1, 0)},
            new Vector2[] {blank, blank, blank, new Vector2(6, 0), 	new Vector2(1, 0), new Vector2(-2, 0), new Vector2(1, 0), new Vector2(6, 0)}, //3
            new Vector2[] {blank, blank, new Vector2(6, 0), 		new Vector2(1, 129), 	new Vector2(0, 0), blank, new Vector2(0, 0), 	new Vector2(1, 130), 	new Vector2(6, 0)}, //4
            new Vector2[] {blank, blank, new Vector2(6, 0), 		new Vector2(1, 0),     new Vector2(0, 0),  blank,   new Vector2(0, 0),  	new Vector2(1, 0), 	new Vector2(6, 0), 		blank},
            new Vector2[] {blank, blank, new Vector2(6, 0), 		new Vector2(1, 0),     blank,      blank,   		blank, 		new Vector2(1, 0), 	new Vector2(6, 0), 		blank},
            new Vector2[] {blank, new Vector2(6, 0), new Vector2(1, 129), 	blank,  		blank,      blank,      	blank, 			blank, 		new Vector2(1, 130), new Vector2(6, 0)}, //7
            new Vector2[] {blank, new Vector2(6, 0), blank,      blank,  	blank,      blank,      	blank, 		blank, 		blank, 		new Vector2(6, 0), 		blank},
            new Vector2[] {blank, new Vector2(6, 0), new Vector2(6, 0), blank,  		blank,      blank,      	blank, 			blank, 		new Vector2(6, 0), new Vector2(6, 0), 	blank},
            new Vector2[] {blank, blank, new Vector2(1, 128), blank,  	blank,      blank,      	blank, 		new Vector2(1, 128), blank, 	blank, 		blank} //10



        };
        // Attaches the body grid through VWBody.p, then activates the body.
        pix.spawnBoss(pos, new Vector2(0, -1), data, VWBody.p, 100);
        VWBody.activate();

        //TAIL BLOCK
        pos = new Vector2(-6, -11.25f);

        // Tail block at y -11.25, 1.75 below the body.
        Enemy VWTail = lonePix.spawn(5, pos, dir, 910, 0);
        VWTail.setMVs(new float[] { moveSpeed,
        possiblespawnpat[randthing][0],
        possiblespawnpat[randthing][1],
        possiblespawnpat[randthing][2],
        possiblespawnpat[randthing][3],

        possiblespawnpat[randthing1][0],
        possiblespawnpat[randthing1][1],
        possiblespawnpat[randthing1][2],
        possiblespawnpat[randthing1][3],

        possiblespawnpat[randthing2][0],
        possiblespawnpat[randthing2][1],
        possiblespawnpat[randthing2][2],
        possiblespawnpat[randthing2][3]});
        // The tail's grid, fifteen rows.
        data = new Vector2[][] {								new Vector2[] {blank, blank, blank, 			new Vector2(0, 0), 	blank, blank},
            new Vector2[] {blank, blank, new Vector2(0, 0), 		new Vector2(6, 0), 	new Vector2(0, 0)},
            new Vector2[] {blank, blank, new Vector2(7, 0), 		new Vector2(0, 0), 	new Vector2(7, 0)}, //3
            new Vector2[] {blank, blank, new Vector2(6, 0), 		new Vector2(-2, 0), 	new Vector2(6, 0)}, //4
            new Vector2[] {blank, blank, new Vector2(7, 0), 		new Vector2(0, 0), 	new Vector2(7, 0)},
            new Vector2[] {blank, new Vector2(6, 0), new Vector2(6, 0),	new Vector2(0, 0), 	new Vector2(6, 0),	new Vector2(6, 0)},
            new Vector2[] {blank, blank, new Vector2(7, 0), 		new Vector2(0, 0), new Vector2(7, 0)}, //7
            new Vector2[] {blank, blank, new Vector2(6, 912),		 new Vector2(0, 0), 	new Vector2(6, 912)},
            new Vector2[] {blank, blank, blank, 			new Vector2(0, 0)},
            new Vector2[] {blank, blank, new Vector2(6, 0), 		new Vector2(0, 0), 	new Vector2(6, 0)}, //10
            new Vector2[] {blank, blank, blank,			new Vector2(0, 0)},
            new Vector2[] {blank, blank, new Vector2(6, 0), 		new Vector2(0, 0), 	new Vector2(6, 0)},
            new Vector2[] {blank, blank, blank, 			new Vector2(0, 0)},
            new Vector2[] {blank, blank, new Vector2(6, 912),		 new Vector2(0, 0), 	new Vector2(6, 912)},
            new Vector2[] {blank, blank, blank, 			new Vector2(0, 0)}

        };
        // Attaches the tail grid through VWTail.p, then activates the tail.
        pix.spawnBoss(pos, new Vector2(0, -1), data, VWTail.p, 100);
        VWTail.activate();

        // Set only after all three segments have been spawned and activated; the coroutine then
        // ends in the same step.
        wm.bossCount = 1;
        yield break;
    }
}
