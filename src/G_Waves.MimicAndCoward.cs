/*
 * Scripts several boss and hard-wave behaviours as coroutines of the partial G_Waves class, run
 * through wm or dm.ePool. A mimic mirrors each player through the origin, and helpMimic
 * periodically swaps a mimic's core with a player's core, trading position, attached pixels,
 * friendliness and neighbor links. The coward boss launches extra waves in timed rounds, flees
 * from or approaches the first player, and wraps across screen edges, while bossColle waits for
 * its death. The static flag isCoward is raised by Coward and cleared by Coward, cowMove or
 * bossColle. Clearing it stops cowMove on its next pass and ends Coward after its current round.
 * The HardWave routines spawn four shooters on the screen edges and move them in timed phases.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public partial class G_Waves : MonoBehaviour
{
	//Modular Mimic move
	public static IEnumerator moveMimic(Enemy mim, Enemy mim2, Enemy play1, Enemy play2)
	{
		// With no second player, one mimic sits at the point reflection of the first player
		// through the origin: a player at (3, -2) puts it at (-3, 2), with z forced to 0. The loop
		// stops once that mimic is fated or isMimic is cleared.
		if (dm.getPlayer(1)==null)
		{
			while (!mim.p.fated && isMimic)
			{
				if (mim.isActive)
				{
					if (dm.getPlayer()!=null)
					mim.box.globalPos = new Vector3(-dm.getPlayer().e.box.globalPos.x,-dm.getPlayer().e.box.globalPos.y,0);
				}
				
				// Yielding null repositions the mimic once per frame.
				yield return null;
			}
		}
		else
		{
			// In two-player mode the loop runs until both mimics are fated. Each mimic mirrors its
			// own player, but only while that player is active and the mimic's box has no parent.
			while (!(mim.p.fated && mim2.p.fated) && isMimic)
			{
					if (dm.getPlayer(0).e.isActive && mim.box.parent == null)
					{
						mim.box.globalPos = new Vector3(-dm.getPlayer(0).e.box.globalPos.x,-dm.getPlayer(0).e.box.globalPos.y,0);
					}
					if (dm.getPlayer(1).e.isActive && mim2.box.parent == null)
					{
						mim2.box.globalPos = new Vector3(-dm.getPlayer(1).e.box.globalPos.x,-dm.getPlayer(1).e.box.globalPos.y,0);
					}
					
				yield return null;
			}
		}
	}
	
	/// <summary>
	/// Pairs one mimic with player n. Every ten seconds it launches a random extra wave, and if
	/// both sides still have attached pixels it swaps the two cores. It ends when the mimic is
	/// fated, inactive or parented to another box.
	/// </summary>
	public static IEnumerator helpMimic(Enemy mimi, int n)
	{
		// Pool of wave IDs drawn from at random each cycle.
		List<int> wavesToCall = new List<int>();
		wavesToCall.Add(100);
		wavesToCall.Add(101);
		wavesToCall.Add(104);
		wavesToCall.Add(112);
		wavesToCall.Add(132);
		wavesToCall.Add(134);
		wavesToCall.Add(135);
		wavesToCall.Add(139);
		wavesToCall.Add(141);
		wavesToCall.Add(142);

		while (true)
		{
			// dm.bgod.clear(false) is skipped in solo play, here and at each later clear.
			if (!dm.solo)
			dm.bgod.clear(false);

			// Random.Range with int bounds excludes the maximum, so index 0 to Count - 1 is drawn
			// and any of the ten IDs can come up.
			wm.launchWave (wavesToCall[Random.Range (0, wavesToCall.Count)]);

			yield return new WaitForSeconds(10);

			// Checked after the wait, so a mimic that is killed, deactivated or attached during
			// the wave stops the cycle before any swap.
			if (mimi.p.fated || !mimi.isActive || mimi.box.parent!=null)
				break;

			DungeonMaster.dm.playBossSound(17);

			// A swap needs attached pixels on both sides, getmyPals above zero for mimic and
			// player. Otherwise this round only plays the sound and the next wave follows.
			if (mimi != null && mimi.p != null && dm.getPlayer(n) != null && dm.getPlayer(n).e != null && mimi.p.getmyPals() > 0 && dm.getPlayer(n).e.p.getmyPals() > 0)
			{
				// Both cores become invincible and the mimic gets noCollection for the length of
				// the swap. All three flags are cleared at the end.
				mimi.p.noCollection = true;
				mimi.p.invincible = true;
				dm.getPlayer(n).e.p.invincible = true;
				
				if (!dm.solo)
				dm.bgod.clear(false);

				// One frame passes between the two clears before the positions are read.
				yield return null;
				
				if (!dm.solo)
				dm.bgod.clear(false);

				//Swapping my Head
				Vector3 posmim = mimi.box.globalPos;
				Vector3 posPl = dm.getPlayer(n).e.box.globalPos;
				
				// The mimic is parked at (8+n, 5+n), e.g. (9, 6) for n = 1. The player then takes
				// the mimic's old position, and the mimic takes the player's.
				mimi.box.globalPos = new Vector3(8+n, 5+n, 0);
				mimi.p.root = mimi.p;
				mimi.p.root = mimi.p;
				dm.getPlayer(n).e.box.globalPos = posmim;
				mimi.p.root = mimi.p;
				mimi.box.globalPos = posPl;

				// Indices cover a 21 by 21 grid of pixel IDs, from (10, 10) at i = j = 0 down to
				// (-10, -10) at i = j = 20. i = j = 10 gives ID (0, 0), the core itself, which is
				// skipped so each core stays on its own box. Every other mimic pixel is reparented
				// to the player's box and every other player pixel to the mimic's box.
				for (int i = 0; i < 21; i++)
				{
					for (int j = 0; j < 21; j++)
					{
						//y axis is flipped for some reason, so in order to match correctly we subtract 10 from each value
						if (mimi.p.getPixelAtID(10-j, 10-i) != null)
						{
							if (i!=10 || j!=10)
							{
								mimi.p.getPixelAtID(10-j, 10-i).me.box.parent = dm.getPlayer(n).e.box;
							}
						}
						
						if(dm.getPlayer(n).e.p.getPixelAtID(10-j, 10-i) != null)
						{
							if (i!=10 || j!=10)
							{
								dm.getPlayer(n).e.p.getPixelAtID(10-j, 10-i).me.box.parent = mimi.box;
							}
						}
					}
				}
				
				// A second pass over the same IDs, run after all reparenting, makes the mimic's
				// pixels friendly and roots them at the player's core. The player's pixels become
				// unfriendly and are rooted at the mimic's core.
				for (int i = 0; i < 21; i++)
				{
					for (int j = 0; j < 21; j++)
					{
						//y axis is flipped for some reason, so in order to match correctly we subtract 10 from each value
						if (mimi.p.getPixelAtID(10-j, 10-i) != null)
						{
							if (i!=10 || j!=10)
							{
								mimi.p.getPixelAtID(10-j, 10-i).me.setFriendly();
								mimi.p.getPixelAtID(10-j, 10-i).me.p.root = dm.getPlayer(n).e.p;
							}
						}
						
						if(dm.getPlayer(n).e.p.getPixelAtID(10-j, 10-i) != null)
						{
							if (i!=10 || j!=10)
							{
								dm.getPlayer(n).e.p.getPixelAtID(10-j, 10-i).me.setUnfriendly();
								dm.getPlayer(n).e.p.getPixelAtID(10-j, 10-i).me.p.root = mimi.p;
							}
						}
					}
				}
				
				// Both core boxes are detached from any parent before the neighbor links are
				// exchanged.
				mimi.box.parent = null;
				mimi.p.root = mimi.p;
				dm.getPlayer(n).e.p.root = null;
				dm.getPlayer(n).e.box.parent = null;
				
				// Each core's four original neighbors are saved here, because the cores' own
				// neighbor slots are overwritten last, after the back-links below are rewritten.
				Pixel[] pixsmim = new Pixel[4];
				Pixel[] pixsplay = new Pixel[4];
				
				
				//We grab all our detachable neighbors
				pixsmim[0] = mimi.p.getNeighbor(0);
				pixsmim[1] = mimi.p.getNeighbor(1);
				pixsmim[2] = mimi.p.getNeighbor(2);
				pixsmim[3] = mimi.p.getNeighbor(3);
				
				pixsplay[0] = dm.getPlayer(n).e.p.getNeighbor(0);
				pixsplay[1] = dm.getPlayer(n).e.p.getNeighbor(1);
				pixsplay[2] = dm.getPlayer(n).e.p.getNeighbor(2);
				pixsplay[3] = dm.getPlayer(n).e.p.getNeighbor(3);
				
				mimi.p.root = mimi.p;
				dm.getPlayer(n).e.p.root = dm.getPlayer(n).e.p;
				
				
				// Any neighbor of the mimic core that points back at it, in any of its four slots,
				// is redirected to the player's core. This must run before the setNeighbor calls
				// further down, since getNeighbor on the mimic still returns its original
				// neighbors at this point.
				if (mimi.p.getNeighbor(0) != null)
				{
					if (mimi.p.getNeighbor(0).getNeighbor(0) == mimi.p)
					{
						mimi.p.getNeighbor(0).setNeighbor(0, dm.getPlayer(n).e.p);
					}
					
					if (mimi.p.getNeighbor(0).getNeighbor(1) == mimi.p)
					{
						mimi.p.getNeighbor(0).setNeighbor(1, dm.getPlayer(n).e.p);
					}
					
					if (mimi.p.getNeighbor(0).getNeighbor(2) == mimi.p)
					{
						mimi.p.getNeighbor(0).setNeighbor(2, dm.getPlayer(n).e.p);
					}
					
					if (mimi.p.getNeighbor(0).getNeighbor(3) == mimi.p)
					{
						mimi.p.getNeighbor(0).setNeighbor(3, dm.getPlayer(n).e.p);
					}
				}
				
				if (mimi.p.getNeighbor(1) != null)
				{
					if (mimi.p.getNeighbor(1).getNeighbor(0) == mimi.p)
					{
						mimi.p.getNeighbor(1).setNeighbor(0, dm.getPlayer(n).e.p);
					}
					
					if (mimi.p.getNeighbor(1).getNeighbor(1) == mimi.p)
					{
						mimi.p.getNeighbor(1).setNeighbor(1, dm.getPlayer(n).e.p);
					}
					
					if (mimi.p.getNeighbor(1).getNeighbor(2) == mimi.p)
					{
						mimi.p.getNeighbor(1).setNeighbor(2, dm.getPlayer(n).e.p);
					}
					
					if (mimi.p.getNeighbor(1).getNeighbor(3) == mimi.p)
					{
						mimi.p.getNeighbor(1).setNeighbor(3, dm.getPlayer(n).e.p);
					}
				}
				
				if (mimi.p.getNeighbor(2) != null)
				{
					if (mimi.p.getNeighbor(2).getNeighbor(0) == mimi.p)
					{
						mimi.p.getNeighbor(2).setNeighbor(0, dm.getPlayer(n).e.p);
					}
					
					if (mimi.p.getNeighbor(2).getNeighbor(1) == mimi.p)
					{
						mimi.p.getNeighbor(2).setNeighbor(1, dm.getPlayer(n).e.p);
					}
					
					if (mimi.p.getNeighbor(2).getNeighbor(2) == mimi.p)
					{
						mimi.p.getNeighbor(2).setNeighbor(2, dm.getPlayer(n).e.p);
					}
					
					if (mimi.p.getNeighbor(2).getNeighbor(3) == mimi.p)
					{
						mimi.p.getNeighbor(2).setNeighbor(3, dm.getPlayer(n).e.p);
					}
				}
				
				if (mimi.p.getNeighbor(3) != null)
				{
					if (mimi.p.getNeighbor(3).getNeighbor(0) == mimi.p)
					{
						mimi.p.getNeighbor(3).setNeighbor(0, dm.getPlayer(n).e.p);
					}
					
					if (mimi.p.getNeighbor(3).getNeighbor(1) == mimi.p)
					{
						mimi.p.getNeighbor(3).setNeighbor(1, dm.getPlayer(n).e.p);
					}
					
					if (mimi.p.getNeighbor(3).getNeighbor(2) == mimi.p)
					{
						mimi.p.getNeighbor(3).setNeighbor(2, dm.getPlayer(n).e.p);
					}
					
					if (mimi.p.getNeighbor(3).getNeighbor(3) == mimi.p)
					{
						mimi.p.getNeighbor(3).setNeighbor(3, dm.getPlayer(n).e.p);
					}
				}
				
				//PLAYER
				
				
				if (dm.getPlayer(n).e.p.getNeighbor(0) != null)
				{
					// The same back-link redirection for the player's core: neighbors that pointed
					// at it now point at the mimic's core.
					if (dm.getPlayer(n).e.p.getNeighbor(0).getNeighbor(0) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(0).setNeighbor(0, mimi.p);
					}
					
					if (dm.getPlayer(n).e.p.getNeighbor(0).getNeighbor(1) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(0).setNeighbor(1, mimi.p);
					}
					
					if (dm.getPlayer(n).e.p.getNeighbor(0).getNeighbor(2) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(0).setNeighbor(2, mimi.p);
					}
					
					if (dm.getPlayer(n).e.p.getNeighbor(0).getNeighbor(3) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(0).setNeighbor(3, mimi.p);
					}
				}
				
				if (dm.getPlayer(n).e.p.getNeighbor(1) != null)
				{
					if (dm.getPlayer(n).e.p.getNeighbor(1).getNeighbor(0) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(1).setNeighbor(0, mimi.p);
					}
					
					if (dm.getPlayer(n).e.p.getNeighbor(1).getNeighbor(1) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(1).setNeighbor(1, mimi.p);
					}
					
					if (dm.getPlayer(n).e.p.getNeighbor(1).getNeighbor(2) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(1).setNeighbor(2, mimi.p);
					}
					
					if (dm.getPlayer(n).e.p.getNeighbor(1).getNeighbor(3) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(1).setNeighbor(3, mimi.p);
					}
				}
				
				if (dm.getPlayer(n).e.p.getNeighbor(2) != null)
				{
					if (dm.getPlayer(n).e.p.getNeighbor(2).getNeighbor(0) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(2).setNeighbor(0, mimi.p);
					}
					
					if (dm.getPlayer(n).e.p.getNeighbor(2).getNeighbor(1) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(2).setNeighbor(1, mimi.p);
					}
					
					if (dm.getPlayer(n).e.p.getNeighbor(2).getNeighbor(2) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(2).setNeighbor(2, mimi.p);
					}
					
					if (dm.getPlayer(n).e.p.getNeighbor(2).getNeighbor(3) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(2).setNeighbor(3, mimi.p);
					}
				}
				
				if (dm.getPlayer(n).e.p.getNeighbor(3) != null)
				{
					if (dm.getPlayer(n).e.p.getNeighbor(3).getNeighbor(0) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(3).setNeighbor(0, mimi.p);
					}
					
					if (dm.getPlayer(n).e.p.getNeighbor(3).getNeighbor(1) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(3).setNeighbor(1, mimi.p);
					}
					
					if (dm.getPlayer(n).e.p.getNeighbor(3).getNeighbor(2) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(3).setNeighbor(2, mimi.p);
					}
					
					if (dm.getPlayer(n).e.p.getNeighbor(3).getNeighbor(3) == dm.getPlayer(n).e.p)
					{
						dm.getPlayer(n).e.p.getNeighbor(3).setNeighbor(3, mimi.p);
					}
				}
				
				// Each core takes the other's saved neighbors, which completes the exchange of the
				// two attachment graphs.
				mimi.p.setNeighbor(0, pixsplay[0]);
				mimi.p.setNeighbor(1, pixsplay[1]);
				mimi.p.setNeighbor(2, pixsplay[2]);
				mimi.p.setNeighbor(3, pixsplay[3]);
				
				dm.getPlayer(n).e.p.setNeighbor(0, pixsmim[0]);
				dm.getPlayer(n).e.p.setNeighbor(1, pixsmim[1]);
				dm.getPlayer(n).e.p.setNeighbor(2, pixsmim[2]);
				dm.getPlayer(n).e.p.setNeighbor(3, pixsmim[3]);
				
				mimi.p.root = mimi.p;
				dm.getPlayer(n).e.p.root = dm.getPlayer(n).e.p;
				
				
				dm.switchMimicColors();
				
				mimi.p.invincible = false;
				dm.getPlayer(n).e.p.invincible = false;
				
				// Only the mimic had noCollection set, so only the mimic's flag is cleared.
				mimi.p.noCollection = false;
				
				if (!dm.solo)
				dm.bgod.clear(false);
			}
		}
		
		yield return null;
	}
	
	//Wave 125 Cowardly Lion
	static IEnumerator Coward(Vector2 pos, Vector2 dir,int x, int y, float time)
	{
		// isCoward is raised first, so cowMove, started below, enters its loop.
		isCoward = true;
		
		// The boss core is a lone pixel of type 5, spawned at (9, 0) with zero direction.
		Enemy cow = lonePix.spawn(5, new Vector2(9,0), new Vector2(0,0), 0, 0);
		
		
		int[] addWaves = {100,101,131,134,136,138,142,210,214,314,317,321,350,354,700};
		Vector2[][] data = new Vector2[][]{new Vector2[]{new Vector2(1,0),new Vector2(1,0),new Vector2(1,0)},new Vector2[]{new Vector2(1,0),new Vector2(-2,0),new Vector2(1,0)},new Vector2[]{new Vector2(1,0),new Vector2(1,0),new Vector2(1,0)}};

		// One frame passes between spawning the core and building the boss body around it from the
		// 3 by 3 data grid.
		yield return null;

		pix.spawnBoss(Vector2.zero, Vector2.zero, data, cow.p, 100);

		cow.activate();
		// bossColle watches for death and cowMove steers the boss. Both run on wm, not on the
		// boss.
		wm.StartCoroutine(bossColle(cow));
		wm.StartCoroutine (cowMove (cow.p));

		cowCount = 0;

		yield return new WaitForSeconds(1);

		// Rounds continue while cyanHoming returns false and the core is not fated.
		while (!cow.cyanHoming())
		{
			if (!cow.p.fated)
			{
				// Random.Range(0, 10) with int bounds excludes 10, so only the first ten of the
				// fifteen listed IDs can be launched.
				wm.launchWave(addWaves[Random.Range(0,10)]);
		
				cowCount++;
				DungeonMaster.dm.playBossSound(4);

				// Starts one CowLightning per player, and each one fires its own four bolts.
				for (int i = 0; i < dm.numOfPlayers(); i++) {
					dm.ePool.StartCoroutine (CowLightning (cow.p, i));
				}

				// The color mode cycles 2, 3, 4, 1 as cowCount goes 1, 2, 3, 4, and repeats from
				// there.
				dm.setColorMode(cowCount % 4 + 1);
				
				
				// A round lasts 180 waits of 0.05 seconds, about nine seconds, with a check at
				// each step. Losing all attached pixels unfreezes time, clears isCoward and ends
				// the round early.
				for (int i = 0; i < 180; i++)
				{
					yield return new WaitForSeconds(0.05f);
					if (cow.p.getmyPals()<=0)
					{
						dm.unfreezeTime();
						isCoward = false;
						break;
					};
				}
			

				// cowMove or bossColle may also have cleared isCoward during the round. Either way
				// time is unfrozen and the boss loop ends.
				if (!isCoward)
				{
					dm.unfreezeTime();
					break;
				}
				
				yield return null;
			}
			else
			{
				isCoward = false;
				break;
			}
		}

		// Cleared on every exit path, so cowMove stops on its next pass.
		isCoward = false;

		yield return null;
	}

	/// <summary>
	/// Fires four bolts from the core to the corners (±xBound, ±yBound) with fixed timing
	/// arguments. It ends at its first step, so all four are fired when the coroutine is started.
	/// </summary>
	static IEnumerator CowLightning(Pixel root, int playerNum)
	{
		dm.ePool.lightningToPt(root.me.box.globalPos, new Vector2(DungeonMaster.xBound, DungeonMaster.yBound), 0.2f, 0.12f, 0.001f);
		dm.ePool.lightningToPt(root.me.box.globalPos, new Vector2(-DungeonMaster.xBound, DungeonMaster.yBound), 0.2f, 0.12f, 0.001f);
		dm.ePool.lightningToPt(root.me.box.globalPos, new Vector2(DungeonMaster.xBound, -DungeonMaster.yBound), 0.2f, 0.12f, 0.001f);
		dm.ePool.lightningToPt(root.me.box.globalPos, new Vector2(-DungeonMaster.xBound, -DungeonMaster.yBound), 0.2f, 0.12f, 0.001f);

		yield break;
	}

	/// <summary>
	/// Steers the coward core relative to the first player. It stops when isCoward is cleared, the
	/// core is fated or there is no player.
	/// </summary>
	static IEnumerator cowMove(Pixel cow)
	{
		while (isCoward && !cow.fated)
		{
			if (dm.getPlayer() == null)
			{
				break;
			}
			// Distance bands use squared length. Under 20 (about 4.47 units) the boss flees at
			// speed 5, and over 55 (about 7.42 units) it approaches at speed 1. In between it gets
			// a random acceleration with both components between 0 and 3.
			Vector3 direction = (dm.getPlayer().e.box.globalPos - cow.me.box.globalPos).normalized;
			if ((dm.getPlayer().e.box.globalPos - cow.me.box.globalPos).sqrMagnitude < 20)
			{
				cow.me.setLinear(-5f * direction, Vector2.zero);
				// The flee branch yields one extra frame.
				yield return null;
			}
			else if ((dm.getPlayer().e.box.globalPos - cow.me.box.globalPos).sqrMagnitude > 55)
			{
				cow.me.setLinear(direction, Vector2.zero);
			}
			else
			{
				cow.me.setA(new Vector2(Random.Range(0f, 3f), Random.Range(0f, 3f)));
			}

			// Passing x = ±9.5 moves the core to the opposite side, pulled 0.5 inward: x = 9.7
			// becomes -9.2. It also gets a random whole y from -5 to 5.
			if (cow.me.box.globalPos.x > 9.5f || cow.me.box.globalPos.x < -9.5f)
			{
				cow.me.box.globalPos = new Vector3(-(cow.me.box.globalPos.x > 0 ? cow.me.box.globalPos.x - 0.5f : cow.me.box.globalPos.x + 0.5f), Random.Range(-5, 6), cow.me.box.globalPos.z);
				DungeonMaster.dm.playBossSound(5);
			}

			if (cow.me.box.globalPos.y > 5.5f || cow.me.box.globalPos.y < -5.5f)
			{
				// The same wrap applies vertically past y = ±5.5: y = -5.8 becomes 5.3, and x is a
				// random whole value from -8 to 8.
				cow.me.box.globalPos = new Vector3(Random.Range(-8, 9), -(cow.me.box.globalPos.y > 0 ? cow.me.box.globalPos.y - 0.5f : cow.me.box.globalPos.y + 0.5f), cow.me.box.globalPos.z);
				DungeonMaster.dm.playBossSound(5);
			}
			
			// Two yields make each pass run every second frame.
			yield return null;
			yield return null;
		}

		isCoward = false;

		yield return null;
	}

	/// <summary>
	/// Polls each frame until the boss is fated, then clears isCoward and unfreezes time unless in
	/// the colosseum. StopAllCoroutines here acts only on coroutines running on the boss itself, so
	/// routines started on wm end through their own checks.
	/// </summary>
	public static IEnumerator bossColle(Enemy boss)
	{
		while(!boss.p.fated)
		{
			yield return null;
		}

		isCoward = false;

		if (!dm.inColosseum)
			dm.unfreezeTime();
		
		boss.StopAllCoroutines();
	}

	static IEnumerator HardWave1(Vector2 pos, Vector2 dir, int x, int y, float time)
	{
		// One random offset is mirrored across the four spawns: left at y = rand, right at y =
		// -rand, top at x = rand, bottom at x = -rand.
		float rand = Random.Range(-1f,1f);
		Enemy e1 = lonePix.spawn(1,new Vector3(-9.5f,rand,0),Vector2.up,0,813);
		e1.setFireRateAll(0.1f);
		e1.activate();
		
		Enemy e2 = lonePix.spawn(1,new Vector3(9.5f,-rand,0),Vector2.up,0,813);
		e2.setFireRateAll(0.1f);
		e2.activate();
		
		Enemy e3 = lonePix.spawn(1,new Vector3(rand,5,0),Vector2.up,0,813);
		e3.setFireRateAll(0.1f);
		e3.activate();
		
		Enemy e4 = lonePix.spawn(1,new Vector3(-rand,-5,0),Vector2.up,0,813);
		e4.setFireRateAll(0.1f);
		e4.activate();
		
		// Inward speeds are 3 horizontally and 2 vertically.
		e1.setLinear(3*Vector2.right,Vector2.zero);
		e2.setLinear(3*-Vector2.right,Vector2.zero);
		e3.setLinear(2*-Vector2.up,Vector2.zero);
		e4.setLinear(2*Vector2.up,Vector2.zero);
				
		// Runs until every enemy is within one unit of the centre on its axis. An enemy still
		// outside keeps its velocity and gains a unit acceleration inward, and one that has
		// arrived is halted. Losing any of the four ends the approach early.
		while ( (e1.box.globalPos.x<-1 || e2.box.globalPos.x>1 || e3.box.globalPos.y>1 || e4.box.globalPos.y<-1) )
		{
			if(e1.isActive && e2.isActive && e3.isActive && e4.isActive)
			{
				if(e1.box.globalPos.x<-1)
				{
					e1.setLinear(e1.getV(),Vector2.right);
				}
				else	{e1.setLinear(Vector2.zero,Vector2.zero);}
				
				if(e2.box.globalPos.x>1)
				{
					e2.setLinear(e2.getV(),-Vector2.right);
				}
				else	{e2.setLinear(Vector2.zero,Vector2.zero);}
				
				if(e3.box.globalPos.y>1)
				{
					e3.setLinear(e3.getV(),-Vector2.up);
				}
				else	{e3.setLinear(Vector2.zero,Vector2.zero);}
				
				if(e4.box.globalPos.y<-1)
				{
					e4.setLinear(e4.getV(),Vector2.up);
				}
				else	{e4.setLinear(Vector2.zero,Vector2.zero);}
	
			// While all four are active, each iteration takes two frames.
			yield return null;
			}
			else break;
			
		yield return null;
		}
			
			
		// All four stop and hold for four seconds, then resume faster in the same inward
		// direction, so each crosses the centre toward the opposite edge.
		e1.setLinear(Vector2.zero,Vector2.zero);
		e2.setLinear(Vector2.zero,Vector2.zero);
		e3.setLinear(Vector2.zero,Vector2.zero);
		e4.setLinear(Vector2.zero,Vector2.zero);
		yield return new WaitForSeconds(4);
		
		e1.setLinear(4*Vector2.right,Vector2.zero);
		e2.setLinear(4*-Vector2.right,Vector2.zero);
		e3.setLinear(3*-Vector2.up,Vector2.zero);
		e4.setLinear(3*Vector2.up,Vector2.zero);

		yield return null;
	}
	
	/// <summary>
	/// Four type-1 shooters enter from random points on each edge at speed 1 for 1.5 seconds, about
	/// 1.5 units. They hold for 7 seconds firing at rate 0.5, then retreat the way they came.
	/// </summary>
	static IEnumerator HardWave2(Vector2 pos, Vector2 dir, int x, int y, float time)
	{
		
		// This Vector3 has no z argument, so z defaults to 0, as for the other three.
		Enemy e1 = lonePix.spawn(1,new Vector3(-9.5f,Random.Range(-3f,3f)),Vector2.up,0,810);
		e1.setFireRateAll(0.5f);
		e1.activate();
		
		Enemy e2 = lonePix.spawn(1,new Vector3(9.5f,Random.Range(-3f,3f),0),Vector2.up,0,810);
		e2.setFireRateAll(0.5f);
		e2.activate();
		
		Enemy e3 = lonePix.spawn(1,new Vector3(Random.Range(-3f,3f),5.5f,0),Vector2.up,0,810);
		e3.setFireRateAll(0.5f);
		e3.activate();
		
		Enemy e4 = lonePix.spawn(1,new Vector3(Random.Range(-3f,3f),-5.5f,0),Vector2.up,0,810);
		e4.setFireRateAll(0.5f);
		e4.activate();
		
		e1.setLinear(Vector2.right,Vector2.zero);
		e2.setLinear(-Vector2.right,Vector2.zero);
		e3.setLinear(-Vector2.up,Vector2.zero);
		e4.setLinear(Vector2.up,Vector2.zero);
	
		yield return new WaitForSeconds(1.5f);
		
		e1.setLinear(Vector2.zero,Vector2.zero);
		e2.setLinear(Vector2.zero,Vector2.zero);
		e3.setLinear(Vector2.zero,Vector2.zero);
		e4.setLinear(Vector2.zero,Vector2.zero);
		
		yield return new WaitForSeconds(7);
		
		e1.setLinear(-Vector2.right,Vector2.zero);
		e2.setLinear(Vector2.right,Vector2.zero);
		e3.setLinear(Vector2.up,Vector2.zero);
		e4.setLinear(-Vector2.up,Vector2.zero);
	}
	
	/// <summary>
	/// Four type-6 shooters enter from the edges at speed 2. After 1.5 seconds, roughly 3 units,
	/// the routine ends without changing their motion.
	/// </summary>
	static IEnumerator HardWave3(Vector2 pos, Vector2 dir, int x, int y, float time)
	{
		
		Enemy e1 = lonePix.spawn(6,new Vector3(-9.5f,Random.Range(-4.5f,4.5f)),Vector2.up,0,803);
		e1.setFireRateAll(1);
		e1.activate();
		
		Enemy e2 = lonePix.spawn(6,new Vector3(9.5f,Random.Range(-4.5f,4.5f),0),Vector2.up,0,803);
		e2.setFireRateAll(1);
		e2.activate();
		
		Enemy e3 = lonePix.spawn(6,new Vector3(Random.Range(-7f,7f),5.5f,0),Vector2.up,0,803);
		e3.setFireRateAll(1);
		e3.activate();
		
		Enemy e4 = lonePix.spawn(6,new Vector3(Random.Range(-7f,7f),-5.5f,0),Vector2.up,0,803);
		e4.setFireRateAll(1);
		e4.activate();
		
		e1.setLinear(2*Vector2.right,Vector2.zero);
		e2.setLinear(2*-Vector2.right,Vector2.zero);
		e3.setLinear(2*-Vector2.up,Vector2.zero);
		e4.setLinear(2*Vector2.up,Vector2.zero);
	
		yield return new WaitForSeconds(1.5f);
		
	}		
	
		
}
