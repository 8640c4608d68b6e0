/*
 * Runs one scripted enemy wave as a Unity coroutine. Each enemy comes from lonePix.spawn, is set
 * up through setMVs (and sometimes targetEnemy or setBulSpdAll), and is then activated. Random
 * integers rolled at the start fix positions and speeds. Two independent coin flips, rand and
 * rand2, each pick one of two mirrored layouts. The first burst places a small group at the left
 * bound, a large formation past the top or bottom bound, and thirty-two escorts that all target
 * one formation member, f. A matching right-side group follows one second later, and four squads
 * follow a second after that.
 */
using System;
using System.Collections;
using System.Timers;
using UnityEngine;
using UnityEngine.UI;

public partial class Za_Waves : MonoBehaviour {

	//Wave 23 //
	private static IEnumerator Belvodex_Wave23()
	{
		// Vertical speed of the big formation and its escorts. Because it is an int, spd*35 below
		// is the integer 70. spd/slow becomes a float only because slow is a float.
		int spd = 2;
		// Horizontal speed of the side groups and base speed of the final squads. Their setMVs
		// speeds are derived from it: spd2*2 = 6, spd2*1.5f = 4.5 and spd2*1.75f = 5.25.
		int spd2 = 3;
		// Unity's integer Random.Range excludes its upper bound, so posx is -1, 0 or 1. It is the
		// shared x centre of the formation and of every escort offset.
		int posx = UnityEngine.Random.Range(-1, 2);
		// posx2 is an integer from -3 to 3. It is the x centre of the typ2 squads' target points
		// in the last phase.
		int posx2 = UnityEngine.Random.Range(-3, 4);
		// posx3 and posx4 sit three units either side of posx2, so the two typ squads get targets
		// flanking the typ2 squad. Example: posx2 = 2 gives posx3 = -1 and posx4 = 5; posx2 = -3
		// gives -6 and 0.
		int posx3 = posx2-3;
		int posx4 = posx2+3;
		// posy (-4 to 4) is used only by the left-side group in the first burst.
		int posy = UnityEngine.Random.Range(-4, 5);
		// posy2 (-4 to 4) is rolled now but used only by the right-side group after the first
		// one-second wait.
		int posy2 = UnityEngine.Random.Range(-4, 5);
		// The 0 here is never read. rand is either 0 or 1, so one of the two branches below always
		// reassigns posy3 before the last phase uses it.
		int posy3 = 0;
		// spread is 8, 9 or 10 and is passed as the first setMVs value of every formation member
		// in both layouts.
		int spread = UnityEngine.Random.Range(8, 11);
		int freq = 1;
		// wep is the fifth spawn argument of the formation members. weap is the fifth spawn
		// argument of the half of each typ2 squad that also gets setBulSpdAll.
		int wep = 1;
		int weap = 100;
		// The escort parameters radi, tim, rot and mov feed the escorts' spawn and setMVs calls.
		// rot-1 gives the alternate value 0 used by half of the escorts.
		int radi = 2;
		int tim = 25;
		int mov = 7;
		int rot = 1;
		// pause (3) is the fourth setMVs value of every enemy in the last phase, shared by all
		// four squads.
		int pause = 3;
		// typ (7) and typ2 (6) are the first spawn arguments of the last phase's flanking squads
		// and central squad, respectively.
		int typ = 7;
		int typ2 = 6;
		// spdbull is an integer from 2 to 5. It is applied with setBulSpdAll only to the typ2
		// enemies spawned with weap, not to the ones spawned with 7 in that slot.
		int spdbull = UnityEngine.Random.Range(2, 6);
		// rand and rand2 are each 0 or 1 and are rolled independently. Each of the two if/else-if
		// chains therefore runs exactly one branch, and any of the four combinations of layouts
		// can occur.
		int rand = UnityEngine.Random.Range(0, 2);
		int rand2 = UnityEngine.Random.Range(0, 2);
		// Dividing the int spd by this float gives 2 / 2.6 ≈ 0.769, the third setMVs value of
		// every formation member.
		float slow = 2.6f;
		// e is overwritten by every plain spawn. f holds the one formation member that the escorts
		// point at, g holds each escort in turn, and h holds each enemy of the last phase.
		Enemy e;
		Enemy f;
		Enemy g;
		Enemy h;
		// Left-side group: a type-0 enemy at x = -DungeonMaster.xBound and y = posy, with vector
		// Vector2.right*spd2 = (3, 0). As everywhere in this method, setMVs is applied before
		// activate.
		e = lonePix.spawn(0, new UnityEngine.Vector2(-DungeonMaster.xBound,posy),Vector2.right*spd2,4,0,0);
		e.setMVs(new float[] {5,0.25f});
		e.activate();
		// -Vector2.right*(-spd2) cancels the two negations and equals (3, 0), the same vector as
		// the type-0 enemy above. This type-6 companion sits 0.5 below -xBound on x at the same y.
		e = lonePix.spawn(6, new UnityEngine.Vector2(-DungeonMaster.xBound-0.5f,posy),(-Vector2.right*(-spd2)),4,1,1);
		e.setMVs(new float[] {5,0.25f});
		e.activate();
		// The other two type-6 companions sit 0.5 above and below posy on the same x as the type-0
		// enemy. The four enemies form a small cluster with identical setMVs {5, 0.25} and the
		// same trailing spawn arguments (4, 1, 1).
		e = lonePix.spawn(6, new UnityEngine.Vector2(-DungeonMaster.xBound,posy+0.5f),(-Vector2.right*(-spd2)),4,1,1);
		e.setMVs(new float[] {5,0.25f});
		e.activate();
		e = lonePix.spawn(6, new UnityEngine.Vector2(-DungeonMaster.xBound,posy-0.5f),(-Vector2.right*(-spd2)),4,1,1);
		e.setMVs(new float[] {5,0.25f});
		e.activate();
		// Layout 0: the formation is placed at and above DungeonMaster.yBound with vector
		// -Vector2.up*spd = (0, -2). The escorts are placed further above it. The rand == 1 branch
		// mirrors this below -yBound.
		if (rand==0)
		{
			// posy3 is chosen here from -4 to 0, and by the other branch from 0 to 4. The side of
			// the field used for the last phase's target y values therefore follows this first
			// coin flip, not rand2.
			posy3 = UnityEngine.Random.Range(-4, 1);
			// The formation is built row by row. Rows step up by 0.25 from yBound, and x offsets
			// from posx are multiples of 0.25. Every member uses the same type 6, vector, trailing
			// args (2, wep) and setMVs {spread, freq, ≈0.769}, so the rows can only differ in
			// starting point.
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.5f,DungeonMaster.yBound),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.25f,DungeonMaster.yBound),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.25f,DungeonMaster.yBound),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.5f,DungeonMaster.yBound),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// Second row, 0.25 above yBound: members at ±0.75 and ±1.25 from posx, with a gap in
			// the middle.
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+1.25f,DungeonMaster.yBound+0.25f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.75f,DungeonMaster.yBound+0.25f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.75f,DungeonMaster.yBound+0.25f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-1.25f,DungeonMaster.yBound+0.25f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// Third row, 0.5 above yBound. It includes the centre member at posx, which is stored
			// in f instead of e.
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+1.25f,DungeonMaster.yBound+0.5f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.75f,DungeonMaster.yBound+0.5f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.5f,DungeonMaster.yBound+0.5f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.25f,DungeonMaster.yBound+0.5f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// f is the only formation member kept in its own variable. All thirty-two escorts in
			// this branch set targetEnemy to this object, and f is not reassigned afterwards in
			// this branch.
			f = lonePix.spawn(6, new UnityEngine.Vector2(posx,DungeonMaster.yBound+0.5f),-Vector2.up*spd,2,wep);
			f.setMVs(new float[] {spread,freq,spd/slow});
			f.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.25f,DungeonMaster.yBound+0.5f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.5f,DungeonMaster.yBound+0.5f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.75f,DungeonMaster.yBound+0.5f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-1.25f,DungeonMaster.yBound+0.5f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// Fourth row, 0.75 above yBound. It is the widest row in this layout, running from
			// posx+1.25 to posx-1.25 in 0.25 steps.
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+1.25f,DungeonMaster.yBound+0.75f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+1,DungeonMaster.yBound+0.75f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.75f,DungeonMaster.yBound+0.75f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.5f,DungeonMaster.yBound+0.75f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.25f,DungeonMaster.yBound+0.75f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx,DungeonMaster.yBound+0.75f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.25f,DungeonMaster.yBound+0.75f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.5f,DungeonMaster.yBound+0.75f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.75f,DungeonMaster.yBound+0.75f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-1,DungeonMaster.yBound+0.75f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-1.25f,DungeonMaster.yBound+0.75f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// Fifth row, at yBound+1. This row skips ±0.5 from posx.
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+1,DungeonMaster.yBound+1),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.75f,DungeonMaster.yBound+1),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.25f,DungeonMaster.yBound+1),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx,DungeonMaster.yBound+1),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.25f,DungeonMaster.yBound+1),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.75f,DungeonMaster.yBound+1),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-1,DungeonMaster.yBound+1),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// Sixth row, at yBound+1.25, running from posx+0.75 to posx-0.75 with no gaps.
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.75f,DungeonMaster.yBound+1.25f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.5f,DungeonMaster.yBound+1.25f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.25f,DungeonMaster.yBound+1.25f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx,DungeonMaster.yBound+1.25f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.25f,DungeonMaster.yBound+1.25f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.5f,DungeonMaster.yBound+1.25f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.75f,DungeonMaster.yBound+1.25f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// The top three rows taper to pairs: ±0.5 at +1.5, then ±0.75 at +1.75.
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.5f,DungeonMaster.yBound+1.5f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.5f,DungeonMaster.yBound+1.5f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.75f,DungeonMaster.yBound+1.75f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.75f,DungeonMaster.yBound+1.75f),-Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// First of four escort groups of eight. Each group uses the same eight offsets from
			// (posx, yBound): (0,+5), (±1.5,+4), (±3,+3), (±1.5,+2) and (0,+1). They all have
			// vector (0, -2), matching the formation's. setMVs here is {2, 25, 1, 70}, where 70
			// comes from spd*35 = 2*35.
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx,DungeonMaster.yBound+5),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			// targetEnemy is assigned before activate, so the escort has its reference to f from
			// the moment it is activated.
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx-1.5f,DungeonMaster.yBound+4),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx+1.5f,DungeonMaster.yBound+4),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx+3,DungeonMaster.yBound+3),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx-3,DungeonMaster.yBound+3),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx-1.5f,DungeonMaster.yBound+2),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx+1.5f,DungeonMaster.yBound+2),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx,DungeonMaster.yBound+1),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			// Second group: same type 8, points and spawn args, but the third setMVs value is
			// rot-1 = 0 instead of 1.
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx,DungeonMaster.yBound+5),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx-1.5f,DungeonMaster.yBound+4),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx+1.5f,DungeonMaster.yBound+4),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx+3,DungeonMaster.yBound+3),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx-3,DungeonMaster.yBound+3),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx-1.5f,DungeonMaster.yBound+2),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx+1.5f,DungeonMaster.yBound+2),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx,DungeonMaster.yBound+1),-Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			// Third group uses type 7 and the four-argument spawn overload, with no fifth
			// argument. Its first setMVs value is radi/1.45f = 2/1.45 ≈ 1.379 instead of 2, and
			// its third value is rot-1 = 0.
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx,DungeonMaster.yBound+5),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx-1.5f,DungeonMaster.yBound+4),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx+1.5f,DungeonMaster.yBound+4),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx+3,DungeonMaster.yBound+3),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx-3,DungeonMaster.yBound+3),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx-1.5f,DungeonMaster.yBound+2),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx+1.5f,DungeonMaster.yBound+2),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx,DungeonMaster.yBound+1),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			// Fourth group: type 7 again at the same eight points, with first value ≈1.379 and
			// third value rot = 1. Across the four groups every combination of type (8 or 7) and
			// third value (1 or 0) appears once at each point.
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx,DungeonMaster.yBound+5),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx-1.5f,DungeonMaster.yBound+4),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx+1.5f,DungeonMaster.yBound+4),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx+3,DungeonMaster.yBound+3),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx-3,DungeonMaster.yBound+3),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx-1.5f,DungeonMaster.yBound+2),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx+1.5f,DungeonMaster.yBound+2),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx,DungeonMaster.yBound+1),-Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
		}
		else if (rand==1){
			// Layout 1 mirrors layout 0. posy3 is drawn from 0 to 4, the formation starts at
			// -DungeonMaster.yBound and extends further negative in 0.25 steps, and the vector is
			// Vector2.up*spd = (0, 2).
			posy3 = UnityEngine.Random.Range(0, 5);
			// The bottom rows here are not an exact mirror of layout 0's rows. This layout begins
			// with three members at ±0.25 and posx on the -yBound row, then grows wider row by
			// row.
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.25f,-DungeonMaster.yBound),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx,-DungeonMaster.yBound),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.25f,-DungeonMaster.yBound),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.5f,-DungeonMaster.yBound-0.25f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.25f,-DungeonMaster.yBound-0.25f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx,-DungeonMaster.yBound-0.25f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.25f,-DungeonMaster.yBound-0.25f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.5f,-DungeonMaster.yBound-0.25f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// Row at -yBound-0.5, running from posx+0.75 to posx-0.75 without gaps.
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.75f,-DungeonMaster.yBound-0.5f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.5f,-DungeonMaster.yBound-0.5f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.25f,-DungeonMaster.yBound-0.5f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx,-DungeonMaster.yBound-0.5f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.25f,-DungeonMaster.yBound-0.5f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.5f,-DungeonMaster.yBound-0.5f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.75f,-DungeonMaster.yBound-0.5f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// Row at -yBound-0.75. This row skips ±0.5 from posx.
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+1,-DungeonMaster.yBound-0.75f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.75f,-DungeonMaster.yBound-0.75f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.25f,-DungeonMaster.yBound-0.75f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx,-DungeonMaster.yBound-0.75f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.25f,-DungeonMaster.yBound-0.75f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.75f,-DungeonMaster.yBound-0.75f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-1,-DungeonMaster.yBound-0.75f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// Row at -yBound-1, the widest in this layout (posx+1 to posx-1). It contains the
			// centre member stored in f.
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+1,-DungeonMaster.yBound-1),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.75f,-DungeonMaster.yBound-1),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.5f,-DungeonMaster.yBound-1),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.25f,-DungeonMaster.yBound-1),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// In this branch f is the member at (posx, -yBound-1). As in layout 0, it becomes
			// targetEnemy for all thirty-two escorts below.
			f = lonePix.spawn(6, new UnityEngine.Vector2(posx,-DungeonMaster.yBound-1),Vector2.up*spd,2,wep);
			f.setMVs(new float[] {spread,freq,spd/slow});
			f.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.25f,-DungeonMaster.yBound-1),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.5f,-DungeonMaster.yBound-1),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.75f,-DungeonMaster.yBound-1),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-1,-DungeonMaster.yBound-1),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// Lower rows taper: five members at -1.25, then pairs at ±1, ±0.75 and ±0.5 for -1.5,
			// -1.75 and -2.
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.75f,-DungeonMaster.yBound-1.25f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.25f,-DungeonMaster.yBound-1.25f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx,-DungeonMaster.yBound-1.25f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.25f,-DungeonMaster.yBound-1.25f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.75f,-DungeonMaster.yBound-1.25f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+1,-DungeonMaster.yBound-1.5f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-1,-DungeonMaster.yBound-1.5f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.75f,-DungeonMaster.yBound-1.75f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.75f,-DungeonMaster.yBound-1.75f),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx+0.5f,-DungeonMaster.yBound-2),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			e = lonePix.spawn(6, new UnityEngine.Vector2(posx-0.5f,-DungeonMaster.yBound-2),Vector2.up*spd,2,wep);
			e.setMVs(new float[] {spread,freq,spd/slow});
			e.activate();
			// Escorts use the same eight x offsets as layout 0, with y offsets negated: -5, -4,
			// -3, -2 and -1 below -yBound. Their vector is (0, 2), and the four groups repeat the
			// same type/rot pattern as in layout 0.
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx,-DungeonMaster.yBound-5),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx-1.5f,-DungeonMaster.yBound-4),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx+1.5f,-DungeonMaster.yBound-4),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx+3,-DungeonMaster.yBound-3),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx-3,-DungeonMaster.yBound-3),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx-1.5f,-DungeonMaster.yBound-2),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx+1.5f,-DungeonMaster.yBound-2),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx,-DungeonMaster.yBound-1),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			// Second escort group here: type 8 with third setMVs value rot-1 = 0.
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx,-DungeonMaster.yBound-5),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx-1.5f,-DungeonMaster.yBound-4),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx+1.5f,-DungeonMaster.yBound-4),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx+3,-DungeonMaster.yBound-3),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx-3,-DungeonMaster.yBound-3),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx-1.5f,-DungeonMaster.yBound-2),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx+1.5f,-DungeonMaster.yBound-2),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(8, new UnityEngine.Vector2(posx,-DungeonMaster.yBound-1),Vector2.up*spd,mov,7);
			g.setMVs(new float[] {radi,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
            // Third escort group: type 7 through the four-argument spawn overload, first setMVs
            // value ≈1.379 and third value 0.
            g = lonePix.spawn(7, new UnityEngine.Vector2(posx,-DungeonMaster.yBound-5),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx-1.5f,-DungeonMaster.yBound-4),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx+1.5f,-DungeonMaster.yBound-4),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx+3,-DungeonMaster.yBound-3),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx-3,-DungeonMaster.yBound-3),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx-1.5f,-DungeonMaster.yBound-2),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx+1.5f,-DungeonMaster.yBound-2),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx,-DungeonMaster.yBound-1),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot-1,spd*35});
			g.targetEnemy=f;
			g.activate();
			// Fourth escort group: type 7 with third setMVs value rot = 1.
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx,-DungeonMaster.yBound-5),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx-1.5f,-DungeonMaster.yBound-4),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx+1.5f,-DungeonMaster.yBound-4),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx+3,-DungeonMaster.yBound-3),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx-3,-DungeonMaster.yBound-3),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx-1.5f,-DungeonMaster.yBound-2),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx+1.5f,-DungeonMaster.yBound-2),Vector2.up*spd,mov);
			g.setMVs(new float[] {radi/1.45f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
			g = lonePix.spawn(7, new UnityEngine.Vector2(posx,-DungeonMaster.yBound-1),Vector2.up*spd,mov);
			// This last escort's first setMVs value is radi/1.75f = 2/1.75 ≈ 1.143, while the
			// other seven in its group get ≈1.379.
			g.setMVs(new float[] {radi/1.75f,tim,rot,spd*35});
			g.targetEnemy=f;
			g.activate();
		}
		// Suspends the coroutine for one second of scaled game time. Everything spawned so far
		// keeps running while this method waits, so the right-side group appears one second after
		// the first burst.
		yield return new WaitForSeconds(1.000f);
		// Right-side group, mirroring the left one: type 0 at +DungeonMaster.xBound and y = posy2,
		// with vector -Vector2.right*spd2 = (-3, 0). The same setMVs {5, 0.25} and trailing args
		// are used.
		e = lonePix.spawn(0, new UnityEngine.Vector2(DungeonMaster.xBound,posy2),-Vector2.right*spd2,4,0,0);
		e.setMVs(new float[] {5,0.25f});
		e.activate();
		e = lonePix.spawn(6, new UnityEngine.Vector2(DungeonMaster.xBound+0.5f,posy2),(-Vector2.right*spd2),4,1,1);
		e.setMVs(new float[] {5,0.25f});
		e.activate();
		e = lonePix.spawn(6, new UnityEngine.Vector2(DungeonMaster.xBound,posy2+0.5f),(-Vector2.right*spd2),4,1,1);
		e.setMVs(new float[] {5,0.25f});
		e.activate();
		e = lonePix.spawn(6, new UnityEngine.Vector2(DungeonMaster.xBound,posy2-0.5f),(-Vector2.right*spd2),4,1,1);
		e.setMVs(new float[] {5,0.25f});
		e.activate();
		// Second one-second pause. The last phase begins about two seconds after the coroutine
		// started, assuming the caller lets it run without stopping it.
		yield return new WaitForSeconds(1.000f);
		// Final phase, layout 0: every squad member starts just below -yBound. Each member's
		// setMVs begins with an x,y pair built from posx2, posx3 or posx4 and posy3, then a speed,
		// pause and 1. Example: posx2 = 1 and posy3 = -2 give the first target pair (1, -2).
		if (rand2==0)
		{
			// typ2 squad, weap half: spawned at x 0 and y -yBound-1 with vector (0, 1)*spd2 = (0,
			// 3) and trailing args (5, weap, 0). The third setMVs value is spd2*2 = 6.
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2,posy3,spd2*2,pause,1});
			// setBulSpdAll(spdbull) is called between setMVs and activate. Only this weap half of
			// the typ2 squad receives it.
			h.setBulSpdAll(spdbull);
			h.activate();
			// The target pairs step through a small grid around (posx2, posy3). Offsets on x are
			// 0, ±0.25 or ±0.5, and offsets on y are 0, -0.25, -0.5 or -0.75.
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.25f,posy3,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.25f,posy3,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2,posy3-0.25f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.25f,posy3-0.25f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.25f,posy3-0.25f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.25f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.25f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.25f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.25f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			// The remaining eight members of this half are spawned at x = 6 instead of 0. Their
			// setMVs pairs sit on the -0.5 and -0.75 rows of the grid.
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.75f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.75f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.25f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.25f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.75f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.75f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			// Second half of the typ2 squad: same points, vector and setMVs pairs as the weap
			// half, but with 7 in the fifth spawn argument. These members get no setBulSpdAll
			// call, so spdbull does not apply to them.
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2,posy3,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.25f,posy3,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.25f,posy3,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2,posy3-0.25f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.25f,posy3-0.25f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.25f,posy3-0.25f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.25f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.25f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.25f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.25f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			// As in the weap half, the last eight members of this half are spawned at x = 6.
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.75f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.75f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.25f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.25f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.75f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,-DungeonMaster.yBound-1), new Vector2(0,1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.75f,spd2*2,pause,1});
			h.activate();
			// Left flanking squad: typ at (-xBound-1, -yBound-1) with vector (1, 1)*spd2 = (3, 3).
			// Its setMVs pairs use posx3 with the same fourteen-step offset grid as the central
			// squad, and speed spd2*1.5f = 4.5.
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3,posy3,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3-0.25f,posy3,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3+0.25f,posy3,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3,posy3-0.25f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3-0.25f,posy3-0.25f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3+0.25f,posy3-0.25f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3-0.5f,posy3-0.25f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3+0.5f,posy3-0.25f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3-0.25f,posy3-0.5f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3+0.25f,posy3-0.5f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3-0.5f,posy3-0.5f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3+0.5f,posy3-0.5f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3-0.5f,posy3-0.75f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,-DungeonMaster.yBound-1), new Vector2(1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3+0.5f,posy3-0.75f,spd2*1.5f,pause,1});
			h.activate();
			// Right flanking squad: typ at (xBound+1, -yBound-1) with vector (-1, 1)*spd2 = (-3,
			// 3). Its pairs use posx4 and its speed is spd2*1.75f = 5.25. With posx2 = 1, posx4 =
			// 4, so this squad's first pair is (4, posy3).
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4,posy3,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4-0.25f,posy3,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4+0.25f,posy3,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4,posy3-0.25f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4-0.25f,posy3-0.25f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4+0.25f,posy3-0.25f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4-0.5f,posy3-0.25f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4+0.5f,posy3-0.25f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4-0.25f,posy3-0.5f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4+0.25f,posy3-0.5f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4-0.5f,posy3-0.5f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4+0.5f,posy3-0.5f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4-0.5f,posy3-0.75f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,-DungeonMaster.yBound-1), new Vector2(-1,1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4+0.5f,posy3-0.75f,spd2*1.75f,pause,1});
			h.activate();
		}
		else if (rand2==1)
		{
			// Layout 1 of the final phase mirrors layout 0 on y. Every squad member starts at
			// yBound+1 with a vector pointing down: (0, -3) for the typ2 squad, and (±3, -3) from
			// the upper corners for the typ squads. The setMVs pairs still come from posy3 and
			// keep the same offsets.
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2,posy3,spd2*2,pause,1});
			// As in layout 0, only the weap half of the typ2 squad receives setBulSpdAll(spdbull).
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.25f,posy3,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.25f,posy3,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2,posy3-0.25f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.25f,posy3-0.25f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.25f,posy3-0.25f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.25f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.25f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.25f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.25f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			// The last eight weap-half members start at x = 6 instead of 0, just as in the other
			// layout.
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.75f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.75f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.25f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.25f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.5f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.75f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,weap,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.75f,spd2*2,pause,1});
			h.setBulSpdAll(spdbull);
			h.activate();
			// The half spawned with 7 in the fifth argument has the same points and targets as the
			// weap half but no bullet-speed call.
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2,posy3,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.25f,posy3,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.25f,posy3,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2,posy3-0.25f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.25f,posy3-0.25f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.25f,posy3-0.25f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.25f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.25f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.25f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.25f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(0,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.75f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.75f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.25f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.25f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.5f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2-0.5f,posy3-0.75f,spd2*2,pause,1});
			h.activate();
			h = lonePix.spawn(typ2, new UnityEngine.Vector2(6,DungeonMaster.yBound+1), new Vector2(0,-1)*spd2,5,7,0);
			h.setMVs(new float[] {posx2+0.5f,posy3-0.75f,spd2*2,pause,1});
			h.activate();
			// Left flanking squad from the upper-left corner (-xBound-1, yBound+1) with vector (3,
			// -3). It targets the grid around (posx3, posy3) at speed 4.5.
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3,posy3,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3-0.25f,posy3,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3+0.25f,posy3,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3,posy3-0.25f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3-0.25f,posy3-0.25f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3+0.25f,posy3-0.25f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3-0.5f,posy3-0.25f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3+0.5f,posy3-0.25f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3-0.25f,posy3-0.5f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3+0.25f,posy3-0.5f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3-0.5f,posy3-0.5f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3+0.5f,posy3-0.5f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3-0.5f,posy3-0.75f,spd2*1.5f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(-DungeonMaster.xBound-1,DungeonMaster.yBound+1), new Vector2(1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx3+0.5f,posy3-0.75f,spd2*1.5f,pause,1});
			h.activate();
			// Right flanking squad from the upper-right corner (xBound+1, yBound+1) with vector
			// (-3, -3). It targets the grid around (posx4, posy3) at speed 5.25.
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4,posy3,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4-0.25f,posy3,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4+0.25f,posy3,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4,posy3-0.25f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4-0.25f,posy3-0.25f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4+0.25f,posy3-0.25f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4-0.5f,posy3-0.25f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4+0.5f,posy3-0.25f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4-0.25f,posy3-0.5f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4+0.25f,posy3-0.5f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4-0.5f,posy3-0.5f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4+0.5f,posy3-0.5f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4-0.5f,posy3-0.75f,spd2*1.75f,pause,1});
			h.activate();
			h = lonePix.spawn(typ, new UnityEngine.Vector2(DungeonMaster.xBound+1,DungeonMaster.yBound+1), new Vector2(-1,-1)*spd2,5,0,0);
			h.setMVs(new float[] {posx4+0.5f,posy3-0.75f,spd2*1.75f,pause,1});
			h.activate();
		}
		// Ends the coroutine right after the last spawn. It does not wait for any spawned enemy to
		// finish or be removed, so whatever starts this coroutine sees it finish about two seconds
		// in.
		yield break;
	}
}
