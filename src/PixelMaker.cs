/*
 * Builds a configured Enemy from a numeric type code. All three shorter overloads fill in defaults
 * and call the six-argument spawn. That method gets the object from egod.spawnEnemy, then sets the
 * pixel type, name, stats and effects for each case, and finally stamps dm.curWave on the result.
 * Cases -3 and -2 build player-side objects, and -2 also registers the new player with dm.
 */
using UnityEngine;

public class PixelMaker : MonoBehaviour
{
    public DungeonMaster dm;
    public EnemyGod egod;

    public Enemy spawn( int type, Vector3 pos, Vector2 dir, int move, int weapon, float opt )
    {
        Enemy ret = null;

        // Type 3 is spawned as type 1 and type 4 as type 2
        if ( type == 3 ) { type = 1; }
        if ( type == 4 ) { type = 2; }

		// spawn stuff
        switch ( type )
        {
			
			case -3:
				ret = egod.spawnEnemy( 0, 0, -2, true, pos, dir, opt );
				ret.p.root = ret.p;
				ret.p.type = -2;
				ret.transform.name = "PLAYA";
				break;
			case -2:
				ret = egod.spawnEnemy( -1, 0, -2, true, pos, dir, opt );
				PlayerMovement _pm = ret.pm;
				// pid is read before Add, so the first player gets 0 and the second gets 1. The
				// same index picks the trail from dm.playerTrails, so that list needs an entry for
				// every player added.
				int pid = dm.players.Count;
				_pm.pid = pid;
				dm.players.Add(_pm);
                _pm.e = ret;
				ret.p.root = ret.p;
                ret.gameObject.name = "Player" + pid;
				_pm.trail = dm.playerTrails[pid];
				// Parenting the trail and zeroing its local position keeps it at the player's
				// origin as the player moves.
				_pm.trail.t.parent = ret.transform;
				_pm.trail.t.localPosition  = Vector3.zero;
				_pm.trail.show();
				ret.p.type = -2;
				ret.isActive = true;
				break;
                
			
            case 0:
                ret = egod.spawnEnemy( move, 0, 0, false, pos, dir, opt );
                ret.setStats( 1, 0 );
                ret.p.type = 0;
                ret.transform.name = "Grey." + move;
                break;
            case 1:
                ret = egod.spawnEnemy( move, weapon, 1, false, pos, dir, opt );
                ret.setStats(5, 0);
                ret.p.type = type;
				// With move 2 and weapon 1, the name is "w", then the getLW() value, then
				// "_Tank.2.1".
				ret.transform.name = "w" + dm.wm.getLW() + "_Tank." + move + "." + weapon;
				ret.p.StartCoroutine(ret.p.tankEffects());
                break;
            case 2:
                ret = egod.spawnEnemy( move, weapon, 2, false, pos, dir, opt );
                ret.p.type = type;
                dm.ePool.attachExplodiness(ret.p, true);
				ret.transform.name = "w" + dm.wm.getLW() + "_Speed." + move + "." + weapon;
                break;
            case 5:
                ret = egod.spawnEnemy( move, 0, 5, false, pos, dir, opt );
                ret.p.type = type;
				ret.p.root = ret.p;
				ret.p.StartCoroutine(ret.p.cyanEffects());
				ret.transform.name = "Cyan." + move;
				// setBoss and upBoss run together, so each cyan spawn is both marked on its pixel
				// and counted by the wave manager.
				ret.p.setBoss();
				dm.wm.upBoss();
                break;
            case 6:
                ret = egod.spawnEnemy( move, weapon, 6, false, pos, dir, opt );
				ret.p.type = type;
				ret.transform.name = "w" + dm.wm.getLW() + "_Shooter." + move + "." + weapon;
                break;
			case 7:
				// The weapon argument is ignored here: 3 is always passed, and fireWeaps is then
				// switched off.
				ret = egod.spawnEnemy( move, 3, 7, false, pos, dir, opt );
				ret.fireWeaps = false;
				ret.p.type = type;
				ret.p.boomPix();
				ret.transform.name = "w" + dm.wm.getLW() + "_Bomb." + move;
				break;
			case 8:
				// Passes 6 as the third spawnEnemy argument like the shooter cases, but calls
				// boomPix and uses a plain "spawn." name.
				ret = egod.spawnEnemy( move, weapon, 6, false, pos, dir, opt );
				ret.p.type = type;
				ret.p.boomPix();
				ret.transform.name = "spawn." + move + "." + weapon;
				break;
			case 61:
                ret = egod.spawnEnemy( move, weapon, 6, false, pos, dir, opt );
				ret.p.type = type;
				ret.transform.name = "DGreen." + move+"."+weapon;
                break;
			case 62:
                ret = egod.spawnEnemy( move, weapon, 6, false, pos, dir, opt );
				ret.p.type = type;
				ret.transform.name = "SGreen." + move+"."+weapon;
                break;
			case 63:
                ret = egod.spawnEnemy( move, weapon, 6, false, pos, dir, opt );
				ret.p.type = type;
				ret.transform.name = "Laser." + move+"."+weapon;
                break;	
			
			// hp enabled variants!
			case 100:
                // Same as case 1 except that setStats gets 50 instead of 5.
                ret = egod.spawnEnemy( move, weapon, 1, false, pos, dir, opt );
                ret.setStats(50, 0);
                ret.p.type = type;
				ret.transform.name = "w" + dm.wm.getLW() + "_Tank." + move + "." + weapon;
				ret.p.StartCoroutine(ret.p.tankEffects());
                break;
            case 101:
                // Passes 6 to spawnEnemy like a shooter, but takes the tank name, tank effects and
                // setStats(2, 0).
                ret = egod.spawnEnemy( move, weapon, 6, false, pos, dir, opt );
				ret.setStats(2, 0);
				ret.p.type = type;
				ret.transform.name = "w" + dm.wm.getLW() + "_Tank." + move + "." + weapon;
				ret.p.StartCoroutine(ret.p.tankEffects());
                break;
            default:
                break;
        }
		
		ret.wave = dm.curWave;
        return ret;
    }
        
    
    /// <summary>
    /// A call with exactly four arguments binds to the four-parameter overload, because it needs no
    /// defaults, and both paths give weapon 0 and opt 0.
    /// </summary>
    public Enemy spawn( int type, Vector3 pos, Vector2 dir, int move = 1, int weap = 0 )
    {
        return spawn( type, pos, dir, move, weap, 0 );
    }
    
    public Enemy spawn( int type, Vector3 pos, Vector2 dir, int move )
    {
        return spawn( type, pos, dir, move, 0, 0 );
    }
    
    public Enemy spawn( int type, Vector3 pos, Vector2 dir )
    {
        return spawn( type, pos, dir, 1, 0, 0 );
    }
}
