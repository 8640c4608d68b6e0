/*
 * Static coroutines of A_Waves, each of which builds one enemy formation. Each one gets an Enemy
 * from lonePix.spawn, then sets it up through calls such as setMVs, setLinear, setBulSpdAll,
 * setFireRateAll, targetEnemy or weapon spawner props, and then calls activate. Most end with
 * yield break in the step they start, so all their enemies appear at once. Fireworkpow, Gray1 and
 * snake instead yield WaitForSeconds between spawns, and those delays only happen when Unity runs
 * them as coroutines. Orbiting enemies rely on a previously spawned enemy assigned to targetEnemy.
 */
using UnityEngine;
using System.Collections;

public partial class A_Waves : MonoBehaviour
{
    /// <summary>
    /// Spawns count pairs of enemies from one randomly chosen start, one pair per second, each pair
    /// faster than the one before. The pos and dir used are the ones set by the side branches
    /// below.
    /// </summary>
    static IEnumerator Fireworkpow(Vector2 pos, Vector2 dir, int count, int weap)
    {
        // Integer Random.Range excludes its upper bound, so side is 0 to 7 and exactly one branch
        // runs. Sides 0 to 3 start at (±9,0) or (0,±5) heading toward the origin along an axis.
        // Sides 4 to 7 start at (±8,±5) heading diagonally toward it.
        int side = Random.Range(0, 8);
        if (side == 0)
        {
            pos = new Vector2(-9, 0);
            dir = Vector2.right;
        }
        else if (side == 1)
        {
            pos = new Vector2(9, 0);
            dir = -Vector2.right;
        }
        else if (side == 2)
        {
            pos = new Vector2(0, -5);
            dir = Vector2.up;
        }
        else if (side == 3)
        {
            pos = new Vector2(0, 5);
            dir = -Vector2.up;
        }
        else if (side == 4)
        {
            pos = new Vector2(-8, -5);
            // Diagonal directions are sums of two unit vectors, so their length is about 1.41 and
            // dir * spd below is that much longer than on the axis sides.
            dir = Vector2.right + Vector2.up;
        }
        else if (side == 5)
        {
            pos = new Vector2(8, -5);
            dir = -Vector2.right + Vector2.up;
        }
        else if (side == 6)
        {
            pos = new Vector2(8, 5);
            dir = -Vector2.right - Vector2.up;
        }
        else if (side == 7)
        {
            pos = new Vector2(-8, 5);
            dir = Vector2.right - Vector2.up;
        }
        // The two enemies spawned each step get identical settings except that one receives perp
        // and the other -perp as the second setLinear argument.
        Vector2 perp = Pixel.perpen(dir);

        // i runs from 1 to count, so for count 3 spd is 0.5, 1 and 1.5; a count of 0 or less
        // spawns nothing.
        for (int i=1; i < count + 1; i++)
        {
            float spd = i / 2f;
            Debug.Log(spd);
            Enemy e;

            e = lonePix.spawn(6, pos, dir, 1, weap);
            e.setLinear(dir * spd, perp);
            e.setBulSpdAll(2.5f);

            e.activate();

            e = lonePix.spawn(6, pos, dir, 1, weap);
            e.setLinear(dir * spd, -perp);
            e.setBulSpdAll(2.5f);

            e.activate();

            // The wait follows both enemies of a step, so the last pair appears about count - 1
            // seconds after the first.
            yield return new WaitForSeconds(1f);

            
        }
        
    }

    /// <summary>
    /// Spawns count pairs of enemies at pos and its point mirror -pos, half a second apart. At the
    /// middle iteration it also adds four enemies with move 4.
    /// </summary>
    static IEnumerator Gray1(Vector2 pos, Vector2 dir, int count)
    {
        
        for (int i = 0; i < count; i++)
        {
            Enemy e;

            // Integer division picks the middle iteration: count 5 and count 4 both give i == 2,
            // and count 1 gives i == 0. The extra four are spawned before that iteration's regular
            // pair.
            if (i == count / 2)
            {
                // The four points are pos, -pos, Pixel.perpen(-pos) and the negation of that
                // result, each with move 4 and the single MV value 4.
                Vector2 newpos = new Vector2(pos.x, pos.y);

                e = lonePix.spawn(0, newpos, dir, 4);
                e.setMVs(new float[] { 4 });
                e.activate();

                newpos = new Vector2(-pos.x, -pos.y);
                e = lonePix.spawn(0, newpos, dir, 4);
                e.setMVs(new float[] { 4 });
                e.activate();

                newpos = Pixel.perpen(newpos);
                e = lonePix.spawn(0, newpos, dir, 4);
                e.setMVs(new float[] { 4 });
                e.activate();

                newpos = -newpos;
                e = lonePix.spawn(0, newpos, dir, 4);
                e.setMVs(new float[] { 4 });
                e.activate();

            }

            

            // These move 16 settings are the same ones orbitplayer uses.
            e = lonePix.spawn(0, pos, dir, 16);
            e.setMVs(new float[] { 2f, 10f, 0, 3.8f});
            e.activate();

            e = lonePix.spawn(0, -pos, dir, 16);
            e.setMVs(new float[] { 2f, 10f, 0, 3.8f});
            e.activate();



            // The wait follows every iteration including the last, so the coroutine ends half a
            // second after the final pair.
            yield return new WaitForSeconds(.5f);
        }
    }

     /// <summary>
     /// Spawns one move 18 enemy whose first two MV values are the components of dir, and finishes
     /// in the same step it starts.
     /// </summary>
     static IEnumerator Bounce(Vector2 pos, Vector2 dir, int count, int weap)
    {

        Enemy e;
        e = lonePix.spawn(6, pos, dir, 18, weap);
        e.setMVs(new float[] { dir.x, dir.y, 3f, 25});
        e.activate();
        yield break;

    }

    /// <summary>
    /// Spawns count enemies at the same spot in one frame, always with weapon set 1. Fire rate and
    /// bullet speed are set before activate.
    /// </summary>
    static IEnumerator Curvy(Vector2 pos, Vector2 dir, int count)
    {

        for (int i=0; i < count; i++) { 
        Enemy e;
        e = lonePix.spawn(6, pos, dir, 17, 1);
        e.setMVs(new float[] { dir.x, dir.y, 50f, .5f});
        e.setBulSpdAll(2f);
        e.setFireRateAll(.5f);
        e.activate();
        }
        yield break;

    }

    /// <summary>
    /// Spawns a single move 16 enemy with the same MV values Gray1 gives its pairs.
    /// </summary>
    static IEnumerator orbitplayer(Vector2 pos, Vector2 dir, int count, int weap)
    {

       
        Enemy e;
        e = lonePix.spawn(6, pos, dir, 16, weap);
        e.setMVs(new float[] { 2f, 10f, 0, 3.8f });            
        e.activate();

        yield break;
    }

    /// <summary>
    /// Spawns one move 15 enemy on weapon set 107. Its slot 0 weapon gets a bullet lifetime of 0.8
    /// and new spawner props, and the enemy gets fire rate 0.02 and bullet speed 0. Apart from the
    /// move value this matches boxSnake.
    /// </summary>
    static IEnumerator triboxSnake(Vector2 pos, Vector2 dir, int count, int weap)
    {
        int move = 15;

        Enemy e;

        // Weapon set 107 must fill slot 0, because weapons[0] is used here without a null check.
        // Every setting is made before activate.
        e = lonePix.spawn(6, pos, dir, move, 107);
        e.weapons[0].modelBullet.lifeTime = .8f;
        e.weapons[0].setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0);
        e.setFireRateAll(0.02f);
        e.setBulSpdAll(0f);
        // count is not a loop bound here; it goes into the MV list as the fourth value.
        e.setMVs(new float[] { dir.x, dir.y, 2f, count, 3.8f });
        e.activate();

        yield break;
    }

    /// <summary>
    /// Same setup as triboxSnake with move 15, except that the third and fourth MV values are fixed
    /// at 0.5 and 80 instead of 2 and count.
    /// </summary>
    static IEnumerator stepboxSnake(Vector2 pos, Vector2 dir, int count, int weap)
    {
        int move = 15;

        Enemy e;

        e = lonePix.spawn(6, pos, dir, move, 107);
        e.weapons[0].modelBullet.lifeTime = .8f;
        e.weapons[0].setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0);
        e.setFireRateAll(0.02f);
        e.setBulSpdAll(0f);
        e.setMVs(new float[] { dir.x, dir.y, .5f, 80, 3.8f});
        e.activate();

        
        yield break;
    }


    /// <summary>
    /// Same pattern as boxSnake with move 14 and weapon set 113, tuning slot 4 instead of slot 0.
    /// </summary>
    static IEnumerator randboxSnake(Vector2 pos, Vector2 dir, int count, int weap)
    {
        int move = 14;

        Enemy e;

        // Weapon set 113 must fill slot 4 for the lines below.
        e = lonePix.spawn(6, pos, dir, move, 113);
        e.weapons[4].modelBullet.lifeTime = .8f;
        e.weapons[4].setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0);
        e.setFireRateAll(0.02f);
        e.setBulSpdAll(0f);
        e.setMVs(new float[] { dir.x, dir.y, 2f, count, 3.8f });
        e.activate();


        yield break;
    }

    /// <summary>
    /// Base form of the snake spawners: move 13, weapon set 107 with slot 0 tuned, and MV values
    /// dir.x, dir.y, 2, count, 3.8.
    /// </summary>
    static IEnumerator boxSnake(Vector2 pos, Vector2 dir, int count, int weap)
    {
        int move = 13;

        Enemy e;

        e = lonePix.spawn(6, pos, dir, move, 107);
        e.weapons[0].modelBullet.lifeTime = .8f;
        e.weapons[0].setSpawnerProps(0, 0, 90, 0.3f, 1, 1, 0);
        e.setFireRateAll(0.02f);
        e.setBulSpdAll(0f);
        e.setMVs(new float[] { dir.x, dir.y, 2f, count, 3.8f });
        e.activate();


        yield break;
    }



    /// <summary>
    /// Spawns a center enemy p with move 1 and weapon set 111, then, depending on count, move 7
    /// orbiters that each point at p through targetEnemy. Any count other than 1 to 4 spawns only
    /// p.
    /// </summary>
    static IEnumerator orbitPat(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        Vector2 newpos = Vector2.zero;
        // p is activated before any orbiter is spawned, and each orbiter gets targetEnemy = p
        // before its own activate.
        Enemy p = lonePix.spawn(6, pos, dir, 1, 111);
        p.activate();
        float r;
        Enemy e;
        switch (count)
        {
            // Two orbiters one unit above and one unit below pos, both with first MV value r = 1.
            case 1:
                r = 1;
                newpos = new Vector2(pos.x, pos.y + 1);

                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 7f, 0, 3f});
                e.targetEnemy = p;
                e.activate();

                newpos = new Vector2(pos.x, pos.y - 1);

                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 7f, 0, 3f });
                e.targetEnemy = p;
                e.activate();

                break;
            // One orbiter one unit above pos with r = 1 and one two units above with r = 2. The
            // outer one has third MV value 1 where the inner has 0; case 3 repeats this layout
            // with 0 for both.
            case 2:
                r = 1;
                newpos = new Vector2(pos.x, pos.y + 1);
                
                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 7f, 0, 3f });
                e.targetEnemy = p;
                e.activate();

                
                r = 2;

                newpos = new Vector2(pos.x, pos.y + 2);

                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 7f, 1, 3f });
                e.targetEnemy = p;
                e.activate();
                break;

            case 3:
                r = 1;
                newpos = new Vector2(pos.x, pos.y + 1);

                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] {r, 7f, 0, 3f });
                e.targetEnemy = p;
                e.activate();

                r = 2;

                newpos = new Vector2(pos.x, pos.y + 2);

                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 7f, 0, 3f });
                e.targetEnemy = p;

                e.activate();
                break;
            // Three orbiters on the unit circle around pos at 120, 240 and 0 degrees; for example,
            // 120 degrees gives an offset of about (-0.5, 0.87). All three share r = 2 and second
            // MV value 15.
            case 4:

                r = 2;

                newpos = new Vector2(pos.x + Mathf.Cos(2 * 60 * Mathf.Deg2Rad), pos.y + Mathf.Sin(2 * 60 * Mathf.Deg2Rad));

                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 15f, 0f, 3f });
                e.targetEnemy = p;
                e.activate();

                newpos = new Vector2(pos.x + Mathf.Cos(4 * 60 * Mathf.Deg2Rad), pos.y + Mathf.Sin(4 * 60 * Mathf.Deg2Rad));
                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 15f, 0f, 3f});
                e.targetEnemy = p;
                e.activate();
                
                newpos = new Vector2(pos.x + Mathf.Cos(0), pos.y + Mathf.Sin(0));
                e = lonePix.spawn(6, newpos, dir, 7, weap);
                e.setMVs(new float[] { r, 15f, 0f, 3f});
                e.targetEnemy = p;
                e.activate();

                break;
        }

        yield break;
    }

    /// <summary>
    /// Places count enemies on a unit circle around pos and passes pos as their first two MV
    /// values. Only counts 2, 4 and 8 spawn anything.
    /// </summary>
    static IEnumerator invorbit(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        switch (count)
        {
            case 2:
                // Angles of 180 and 360 degrees give offsets of about (-1, 0) and (1, 0). The last
                // MV value is 0 here and 1 in the other two cases.
                for (int i = 1; i < count + 1; i++)
                {
                    Enemy e;
                    e = lonePix.spawn(6, new Vector2(pos.x + Mathf.Cos(180 * i * Mathf.Deg2Rad), pos.y + Mathf.Sin(180 * i * Mathf.Deg2Rad)), dir, 8, weap, 0);
                    e.setMVs(new float[] { pos.x, pos.y, 3f, 0, 2f, 3f, 0f });
                    e.activate();
                }
                break;
            case 4:
                // Multiples of 270 for i = 1 to 4 land on 270, 180, 90 and 0 degrees after
                // wrapping, so the offsets are (0,-1), (-1,0), (0,1) and (1,0).
                for (int i = 1; i < count + 1; i++)
                {
                    Enemy e;
                    e = lonePix.spawn(6, new Vector2(pos.x + Mathf.Cos(270 * i * Mathf.Deg2Rad), pos.y + Mathf.Sin(270 * i * Mathf.Deg2Rad)), dir, 8, weap, 0);
                    e.setMVs(new float[] { pos.x, pos.y, 3f, 0, 2f, 3f, 1f });
                    e.activate();
                }
                break;
            case 8:
                // Four iterations, each adding 270*i and 270*i + 45, cover 0 to 315 degrees in 45
                // degree steps: 270 and 315, 180 and 225, 90 and 135, then 0 and 45.
                for (int i = 1; i < count / 2 + 1; i++)
                {
                    Enemy e;
                    e = lonePix.spawn(6, new Vector2(pos.x + Mathf.Cos(270 * i * Mathf.Deg2Rad), pos.y + Mathf.Sin(270 * i * Mathf.Deg2Rad)), dir, 8, weap, 0);
                    e.setMVs(new float[] { pos.x, pos.y, 3f, 0, 2f, 3f, 1f });
                    e.activate();

                    e = lonePix.spawn(6, new Vector2(pos.x + Mathf.Cos((270 * i + 45) * Mathf.Deg2Rad), pos.y + Mathf.Sin((270 * i + 45) * Mathf.Deg2Rad)), dir, 8, weap, 0);
                    e.setMVs(new float[] { pos.x, pos.y, 3f, 0, 2f, 3f, 1f });
                    e.activate();
                }
                break;
        }

        yield break;
    }

    /// <summary>
    /// Spawns a move enemy on weapon set 107 with a fixed twelve value MV list and waits 0.8
    /// seconds. It then spawns a second enemy with first argument 7 and weapon set 0, at the same
    /// pos with the same move and MV list.
    /// </summary>
    static IEnumerator snake(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {

        

        Enemy e;
        e = lonePix.spawn(6, pos, dir, move, 107);
        // As in boxSnake, weapon set 107 must fill slot 0.
        e.weapons[0].modelBullet.lifeTime = .8f;
        e.weapons[0].setSpawnerProps(0,0,90,0.3f, 1,1,0);
        e.setFireRateAll(0.02f);
        e.setBulSpdAll(0f);
        e.setMVs(new float[] { 4f, 3, 4f, 4, 4, -4, 4, 0, -4, 0, -4, 4 });
        e.activate();
        // The first enemy is already active while this wait runs; the variable e is then reused
        // for the second enemy.
        yield return new WaitForSeconds(.8f);

        e = lonePix.spawn(7, pos, dir, move, 0);
        e.setMVs(new float[] { 4f, 3, 4f, 4, 4, -4, 4, 0, -4, 0, -4, 4 });
        e.activate();
    }

    static IEnumerator stopnshoot(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        
        
        Enemy e;
        // Uses move 12 and a sixth spawn argument of 5, and sets fire rate 1.5, bullet speed 2.5
        // and MV values 0, 0, 3, 5, 0.
        e = lonePix.spawn(6, pos, dir, 12, weap,5f);
        e.setFireRateAll(1.5f);
        e.setBulSpdAll(2.5f);
        e.setMVs(new float[] {  0, 0, 3, 5, 0 });
        e.activate();
        

        yield break;
    }

    /// <summary>
    /// Spawns p at pos, plus one orbiter at the fixed point (-9, 0) that targets p. Both get
    /// setLinear(dir * 2, Vector2.zero).
    /// </summary>
    static IEnumerator orbit(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {

        Enemy p;
        p = lonePix.spawn(6, pos, dir, 1, weap,5f);
        p.setLinear(dir * 2, Vector2.zero);
        p.activate();

        Enemy e;
        // Uses weapon set 1 and a sixth argument 0 rather than weap and 5. Its MV values match the
        // radius 1 orbiters of orbitPat, and it also receives bullet speed 3.
        e = lonePix.spawn(6, new Vector2(-9f, 0f), dir, 7, 1, 0);
        e.targetEnemy = p;
        e.setMVs(new float[] { 1f, 7f, 0, 3f});
        e.setLinear(dir * 2, Vector2.zero);
        e.setBulSpdAll(3f);
        e.activate();
        

        yield break;
    }

    /// <summary>
    /// Each iteration spawns five enemies, all with setLinear(dir * 2, Vector2.zero), fire rate 0.8
    /// and bullet speed 2. There is no wait between iterations, so count groups spawn stacked on
    /// the same points in one frame.
    /// </summary>
    static IEnumerator caltavel_Ecorkscrew(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {

        for (int i = 0; i < count; i+=1)
        {
            Enemy e;

            e = lonePix.spawn(6, pos, dir, move, weap);
            e.setFireRateAll(0.8f);

            e.setLinear(dir*2, Vector2.zero);
            e.setBulSpdAll(2f);
            e.activate();
            
            // angle goes through Deg2Rad below, so it is used as degrees. With angle 0, the ±45
            // points sit 0.5 away at about (0.35, ±0.35) and the ±135 points sit 1 away at about
            // (-0.71, ±0.71).
            float angle = Pixel.getAngle(dir);
           
            Vector3 newpos = (Vector3)pos + new Vector3(Mathf.Cos((angle+45)*Mathf.Deg2Rad), Mathf.Sin((angle+45) * Mathf.Deg2Rad), 0) * 0.5f;

            e = lonePix.spawn(6, newpos, dir, move, weap);
            e.setFireRateAll(0.8f);

            e.setLinear(dir*2, Vector2.zero);
            e.setBulSpdAll(2f);
            e.activate();

            newpos = (Vector3)pos + new Vector3(Mathf.Cos((angle - 45) * Mathf.Deg2Rad), Mathf.Sin((angle - 45) * Mathf.Deg2Rad), 0) * 0.5f;

            e = lonePix.spawn(6, newpos, dir, move, weap);
            e.setFireRateAll(0.8f);

            e.setLinear(dir*2, Vector2.zero);
            e.setBulSpdAll(2f);
            e.activate();

            newpos = (Vector3)pos + new Vector3(Mathf.Cos((angle + 135) * Mathf.Deg2Rad), Mathf.Sin((angle + 135) * Mathf.Deg2Rad), 0);

            e = lonePix.spawn(6, newpos, dir, move, weap);
            e.setFireRateAll(0.8f);

            e.setLinear(dir*2, Vector2.zero);
            e.setBulSpdAll(2f);
            e.activate();

            newpos = (Vector3)pos + new Vector3(Mathf.Cos((angle - 135) * Mathf.Deg2Rad), Mathf.Sin((angle - 135) * Mathf.Deg2Rad), 0);

            e = lonePix.spawn(6, newpos, dir, move, weap);
            e.setFireRateAll(0.8f);

            e.setLinear(dir*2, Vector2.zero);
            e.setBulSpdAll(2f);
            e.activate();

        }

        yield break;
    }

    /// <summary>
    /// Same five point layout as caltavel_Ecorkscrew, with bullet speed 3 and a different weapon
    /// set on the inner pair.
    /// </summary>
    static IEnumerator caltavel_corkscrew(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        
        for (int i = 0; i < count; i += 1)
        {
            Enemy e;

            e = lonePix.spawn(6, pos, dir, move, weap);
            e.setFireRateAll(0.8f);

            e.setLinear(dir * 2, Vector2.zero);
            e.setBulSpdAll(3f);
            e.activate();
            


            float angle = Pixel.getAngle(dir);
            Vector3 newpos = (Vector3)pos + new Vector3(Mathf.Cos((angle + 45) * Mathf.Deg2Rad), Mathf.Sin((angle + 45) * Mathf.Deg2Rad), 0) * 0.5f;

            // Unlike caltavel_Ecorkscrew, the inner pair uses weapon set 111 while the center and
            // outer pair use weap.
            e = lonePix.spawn(6, newpos, dir, move, 111);
            e.setFireRateAll(0.8f);

            e.setLinear(dir * 2, Vector2.zero);
            e.setBulSpdAll(3f);
            e.activate();

            newpos = (Vector3)pos + new Vector3(Mathf.Cos((angle - 45) * Mathf.Deg2Rad), Mathf.Sin((angle - 45) * Mathf.Deg2Rad), 0) * 0.5f;

            e = lonePix.spawn(6, newpos, dir, move, 111);
            e.setFireRateAll(0.8f);

            e.setLinear(dir * 2, Vector2.zero);
            e.setBulSpdAll(3f);
            e.activate();

            // The ±135 points have no 0.5 scale, so they sit twice as far from pos as the ±45
            // points.
            newpos = (Vector3)pos + new Vector3(Mathf.Cos((angle + 135) * Mathf.Deg2Rad), Mathf.Sin((angle + 135) * Mathf.Deg2Rad), 0) ;

            e = lonePix.spawn(6, newpos, dir, move, weap);
            e.setFireRateAll(0.8f);

            e.setLinear(dir * 2, Vector2.zero);
            e.setBulSpdAll(3f);
            e.activate();

            newpos = (Vector3)pos + new Vector3(Mathf.Cos((angle - 135) * Mathf.Deg2Rad), Mathf.Sin((angle - 135) * Mathf.Deg2Rad), 0);

            e = lonePix.spawn(6, newpos, dir, move, weap);
            e.setFireRateAll(0.8f);

            e.setLinear(dir * 2, Vector2.zero);
            e.setBulSpdAll(3f);
            e.activate();

           

        }

        yield break;
    }

    /// <summary>
    /// Each iteration spawns a plus of five enemies: a center one with first argument 0 and weapon
    /// set 0, and four with weap one unit left, up, right and down of pos. Each gets setLinear(dir,
    /// dir) and bullet speed 3, and there is no wait between iterations.
    /// </summary>
    static IEnumerator caltavel_squareacc(Vector2 pos, Vector2 dir, int count, int move, int weap)
    {
        for (int i = 0; i < count; i += 1)
        {
            Enemy e;

            e = lonePix.spawn(0, pos, dir, move, 0);

            e.setLinear(dir, dir);
            e.setBulSpdAll(3f);
            e.activate();

            Vector3 newpos = new Vector3(pos.x-1f, pos.y);

            e = lonePix.spawn(6, newpos, dir, move, weap);
            e.setLinear(dir, dir);
            e.setBulSpdAll(3f);
            e.activate();

            newpos = new Vector3(pos.x, pos.y+1);

            e = lonePix.spawn(6, newpos, dir, move, weap);
            e.setLinear(dir, dir);
            e.setBulSpdAll(3f);
            e.activate();

            newpos = new Vector3(pos.x+1, pos.y);
         
            e = lonePix.spawn(6, newpos, dir, move, weap);
            e.setLinear(dir, dir);
            e.setBulSpdAll(3f);
            e.activate();

            newpos = new Vector3(pos.x, pos.y-1f);
            
            e = lonePix.spawn(6, newpos, dir, move, weap);
            e.setLinear(dir, dir);
            e.setBulSpdAll(3f);
            e.activate();



        }

        yield break;
    }

    /// <summary>
    /// Spawns five enemies, each at its own random point on the DungeonMaster bounds. Their first
    /// two MV values are pos for the first enemy and pos shifted one unit right, left, up and down
    /// for the other four. The edge is drawn separately for each enemy, so they may start from
    /// different sides.
    /// </summary>
    static IEnumerator caltavel_EsqSnap(Vector2 pos, Vector2 dir, int count, int weap)
    {
       

        //center square

        int randside = Random.Range(0, 4);
        float randx, randy;
        // Integer Random.Range(0, 4) gives 0 to 3, so the final else handles only 3. Every branch
        // assigns both randx and randy, along the chosen edge.
        if (randside == 0)
        {
            //right
            randx = DungeonMaster.xBound;
            randy = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
        }
        else if(randside ==1)
        {
            //left

            randx = -DungeonMaster.xBound;
            randy = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
        }
        else if (randside == 2)
        {
            //up

            randy = DungeonMaster.yBound;
            randx = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
        }
        else
        {
            //down

            randy = -DungeonMaster.yBound;
            randx = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
        }
        Vector2 randompos = new Vector2(randx, randy);
        // The center enemy uses first argument 1 and move 5, passes no weapon argument and gets no
        // weapon tuning.
        Enemy e = lonePix.spawn(1, randompos, -Vector2.right, 5);
        e.setMVs(new float[] { pos.x, pos.y, 4, 3, 0 });
        e.activate();

        //right square

        randside = Random.Range(0, 4);

        if (randside == 0)
        {
            //right
            randx = DungeonMaster.xBound;
            randy = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
        }
        else if (randside == 1)
        {
            //left

            randx = -DungeonMaster.xBound;
            randy = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
        }
        else if (randside == 2)
        {
            //up

            randy = DungeonMaster.yBound;
            randx = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
        }
        else
        {
            //down

            randy = -DungeonMaster.yBound;
            randx = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
        }
        randompos = new Vector2(randx, randy);
        // setSpawnerProps below reads weapons[0] to weapons[3] directly, so weapon set 2 must fill
        // those four slots.
        e = lonePix.spawn(6, randompos, -Vector2.right, 10,2);
        e.setMVs(new float[] { pos.x + 1, pos.y, 4, 3, 0 });
        e.setFireRateAll(2f);
        e.setBulSpdAll(0.5f);
        // Lifetime 1.75 is set on each non-null slot among the first four, before the spawner
        // props are applied.
        for (int a=0; a < 4; a++)
        {
            if (e.weapons[a] != null)
                e.weapons[a].modelBullet.lifeTime = 1.75f;
        }
        // The third spawner argument steps by 90 across the four slots: 45, -45, -135 and -225.
        e.weapons[0].setSpawnerProps(30, 0, 45, 1, 3, 1, 0.2f);
        e.weapons[1].setSpawnerProps(30, 0, -45, 1, 3, 1, 0.2f);
        e.weapons[2].setSpawnerProps(30, 0, -135, 1, 3, 1, 0.2f);
        e.weapons[3].setSpawnerProps(30, 0, -225, 1, 3, 1, 0.2f);
        e.activate();

        //left square

        randside = Random.Range(0, 4);

        if (randside == 0)
        {
            //right
            randx = DungeonMaster.xBound;
            randy = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
        }
        else if (randside == 1)
        {
            //left

            randx = -DungeonMaster.xBound;
            randy = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
        }
        else if (randside == 2)
        {
            //up

            randy = DungeonMaster.yBound;
            randx = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
        }
        else
        {
            //down

            randy = -DungeonMaster.yBound;
            randx = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
        }
        randompos = new Vector2(randx, randy);
        e = lonePix.spawn(6, randompos, -Vector2.right, 10, 2);
        e.setMVs(new float[] { pos.x - 1f, pos.y, 4, 3, 0 });
        e.setFireRateAll(2f);
        e.setBulSpdAll(0.5f);
        for (int a = 0; a < 4; a++)
        {
            if (e.weapons[a] != null)
                e.weapons[a].modelBullet.lifeTime = 1.75f;
        }
        e.weapons[0].setSpawnerProps(30, 0, 45, 1, 3, 1, 0.2f);
        e.weapons[1].setSpawnerProps(30, 0, -45, 1, 3, 1, 0.2f);
        e.weapons[2].setSpawnerProps(30, 0, -135, 1, 3, 1, 0.2f);
        e.weapons[3].setSpawnerProps(30, 0, -225, 1, 3, 1, 0.2f);
        e.activate();

        //up square


        randside = Random.Range(0, 4);

        if (randside == 0)
        {
            //right
            randx = DungeonMaster.xBound;
            randy = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
        }
        else if (randside == 1)
        {
            //left

            randx = -DungeonMaster.xBound;
            randy = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
        }
        else if (randside == 2)
        {
            //up

            randy = DungeonMaster.yBound;
            randx = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
        }
        else
        {
            //down

            randy = -DungeonMaster.yBound;
            randx = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
        }
        randompos = new Vector2(randx, randy);
        // The up and down enemies face Vector2.right, while the center, right and left ones face
        // -Vector2.right.
        e = lonePix.spawn(6, randompos, Vector2.right, 10, 2);
        e.setMVs(new float[] { pos.x, pos.y + 1, 4, 3, 0 });
        e.setFireRateAll(2f);
        e.setBulSpdAll(0.5f);
        for (int a = 0; a < 4; a++)
        {
            if (e.weapons[a] != null)
                e.weapons[a].modelBullet.lifeTime = 1.75f;
        }
        e.weapons[0].setSpawnerProps(30, 0, 45, 1, 3, 1, 0.2f);
        e.weapons[1].setSpawnerProps(30, 0, -45, 1, 3, 1, 0.2f);
        e.weapons[2].setSpawnerProps(30, 0, -135, 1, 3, 1, 0.2f);
        e.weapons[3].setSpawnerProps(30, 0, -225, 1, 3, 1, 0.2f);
        e.activate();

        //down square

        randside = Random.Range(0, 4);

        if (randside == 0)
        {
            //right
            randx = DungeonMaster.xBound;
            randy = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
        }
        else if (randside == 1)
        {
            //left

            randx = -DungeonMaster.xBound;
            randy = Random.Range(-DungeonMaster.yBound, DungeonMaster.yBound + 1);
        }
        else if (randside == 2)
        {
            //up

            randy = DungeonMaster.yBound;
            randx = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
        }
        else
        {
            //down

            randy = -DungeonMaster.yBound;
            randx = Random.Range(-DungeonMaster.xBound, DungeonMaster.xBound + 1);
        }
        randompos = new Vector2(randx, randy);
        e = lonePix.spawn(6, randompos, Vector2.right, 10, 2);
        e.setMVs(new float[] { pos.x, pos.y -1, 4, 3, 0 });
        e.setFireRateAll(2f);
        e.setBulSpdAll(0.5f);
        for (int a = 0; a < 4; a++)
        {
            if (e.weapons[a] != null)
                e.weapons[a].modelBullet.lifeTime = 1.75f;
        }
        e.weapons[0].setSpawnerProps(30, 0, 45, 1, 3, 1, 0.2f);
        e.weapons[1].setSpawnerProps(30, 0, -45, 1, 3, 1, 0.2f);
        e.weapons[2].setSpawnerProps(30, 0, -135, 1, 3, 1, 0.2f);
        e.weapons[3].setSpawnerProps(30, 0, -225, 1, 3, 1, 0.2f);
        e.activate();


        yield break;

    }
}
