/*
 * Spawns one randomly chosen formation wave and then moves the sequence on. Belvodex_Wave12 first
 * draws a layout index and two integer speeds. It then places two twenty-piece blocks of pattern
 * 513 or 502, which enter from the upper or lower bound near the left and right edges given by
 * DungeonMaster.xBound and yBound. It also places a pair of 514 pieces that run horizontally along
 * those bounds. Nothing is kept between calls: every coordinate comes from the local random draws
 * and from the bounds as they are read during the call. Every placement comes before any yield, so
 * the whole wave is issued in one step and wm.nextWave(7f) follows at once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public partial class Za_Waves : MonoBehaviour 
{
	/// <summary>
	/// This is an iterator with no yield return, so the first MoveNext runs every placement and the
	/// nextWave call, then reports that it is finished. Because the method is static, pix, wm and
	/// DungeonMaster are reached without a Za_Waves instance. Each call draws fresh random values,
	/// so two runs of this wave can differ in layout, speeds and the start column of the 514 pair.
	/// </summary>
	static IEnumerator Belvodex_Wave12() {

		// UnityEngine.Random.Range with int arguments excludes the upper bound, so rand is 0
		// through 6. The if chain below tests each of those seven values, so exactly one branch
		// runs per call and each branch has a one-in-seven chance.
		int rand = UnityEngine.Random.Range (0, 7);
		// spd is 5 through 8 inclusive. It scales Vector2.up for every block piece in the chosen
		// branch, so both blocks of one wave share the same magnitude and differ only in sign. For
		// example, spd 6 gives (0,6) for pieces on the lower bound and (0,-6) for pieces on the
		// upper bound.
		int spd = UnityEngine.Random.Range (5, 9);
		// spd2 is 2 through 5 inclusive and scales only the two 514 placements at the end of each
		// branch. spd is at least 5 and spd2 is at most 5, so the horizontal magnitude never
		// exceeds the vertical one. The two are equal only when both draws land on 5.
		int spd2 = UnityEngine.Random.Range (2, 6);
		int posx = UnityEngine.Random.Range (-7, 1);
		// posx2 is an integer from 0 to 7 and is the x coordinate of both 514 placements. Both
		// pieces therefore start at x = 0 or to the right of it, whatever the bounds are, and
		// never near the left-hand blocks.
		int posx2 = UnityEngine.Random.Range (0, 8);

		// Case 0 pairs a 513 block rising from the lower bound near the left edge with a 513 block
		// falling from the upper bound near the right edge. The two blocks sit on opposite sides
		// and have opposite vertical vectors.
		if(rand == 0){
			// The block's twenty points are offsets from (-xBound, -yBound). Its shape is a
			// two-piece tip at x offsets 3 and 3.5, a four-wide row half a unit behind, a six-wide
			// row one unit behind, and a two-wide column trailing to three units behind. For
			// example, with xBound 8 and yBound 5 the tip sits at (-5,-5) and (-4.5,-5), and the
			// last row lies at y = -8.
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound), Vector2.up * spd, 1);
			// Rows behind the tip subtract from -yBound, which puts them below the lower bound.
			// The tip therefore sits on the side the upward vector points toward, and the wider
			// rows lie behind it.
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+2.5f, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+4, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			// This row runs from offset 2 to 4.5 in half steps and is the widest, at six pieces.
			// Its centre at offset 3.25 matches the centre of the tip pair and of the trailing
			// column, so the block is symmetric about x = -xBound + 3.25.
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+2, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+2.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+4, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+4.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			// From here the block narrows back to the tip's two columns, repeated every half unit
			// down to three units below -yBound. Those four rows hold eight of the twenty pieces.
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-1.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-1.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-2), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-2), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-2.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-2.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-3), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-3), Vector2.up * spd, 1);
			// The second block is the first one reflected through the origin. Each x becomes
			// xBound minus the offset, each y becomes yBound plus the offset, and the vector is
			// negated. With xBound 8 and yBound 5 its tip is at (5,5) and (4.5,5) and its last row
			// at y = 8, the mirror image of the first block's points.
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound), -Vector2.up * spd, 1);
			// Rows behind the tip add to yBound here because this block's vector points down.
			// Tying the sign of each row offset to the vector direction keeps the tip on the
			// leading side in both halves.
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			// This widest row mirrors the first block's six-wide row. It runs from xBound-2 to
			// xBound-4.5 and is centred at xBound-3.25.
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			// Both blocks are written out point by point rather than derived from one list of
			// offsets. A change to the shape therefore has to be repeated in every block of every
			// branch to keep them alike.
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			// The final pair sits three units beyond the upper bound, at the far end of the
			// trailing column.
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			// Every branch ends with this same 514 pair. This one starts on the lower bound at x =
			// posx2 with Vector2.right scaled by spd2. For example, posx2 3 and spd2 4 give a
			// start of (3,-yBound) and a vector of (4,0). The five trailing arguments are
			// identical in all fourteen 514 calls in this method.
			pix.placePattern(514, new Vector2(posx2, -DungeonMaster.yBound), Vector2.right * spd2, 5,  6, 100, 5, .5f);
			// The partner uses the same x but sits on the upper bound with the vector negated. The
			// two 514 pieces therefore point in opposite horizontal directions, one along each
			// bound.
			pix.placePattern(514, new Vector2(posx2, DungeonMaster.yBound), -Vector2.right * spd2, 5,  6, 100, 5, .5f);
		}else if(rand == 1){
			// Case 1 is case 0 reflected across x = 0: the rising 513 block is near the right edge
			// and the falling one is near the left. With xBound 8 the rising tip is at (5,-yBound)
			// and (4.5,-yBound).
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2.5f, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-1.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-1.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-2), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-2), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-2.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-2.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-3), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-3), Vector2.up * spd, 1);
			// The falling block uses -xBound plus the offsets, which are the same x values as case
			// 0's rising block, but it sits on the upper bound with its rows stacked toward
			// yBound+3.
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+2.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+4, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+2, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+2.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+4, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+4.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			// These two lines are the same as in case 0, so switching between case 0 and case 1
			// changes only which side each block uses.
			pix.placePattern(514, new Vector2(posx2, -DungeonMaster.yBound), Vector2.right * spd2, 5,  6, 100, 5, .5f);
			pix.placePattern(514, new Vector2(posx2, DungeonMaster.yBound), -Vector2.right * spd2, 5,  6, 100, 5, .5f);
		}else if(rand == 2){
			// Case 2 places both 513 blocks on the lower bound with upward vectors, one near each
			// side edge. Apart from the 514 piece, nothing in this case starts on the upper bound.
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2.5f, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-1.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-1.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-2), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-2), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-2.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-2.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-3), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-3), Vector2.up * spd, 1);
			// The left-hand block repeats case 0's rising coordinates. Together with the
			// right-hand block, the two tips are symmetric about x = 0, for example at ±5 and ±4.5
			// when xBound is 8.
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+2.5f, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+4, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+2, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+2.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+4, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+4.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-1.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-1.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-2), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-2), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-2.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-2.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-3), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-3), Vector2.up * spd, 1);
			// posx2 and spd2 are drawn before the branch is chosen, so the horizontal pair is the
			// same in every layout.
			pix.placePattern(514, new Vector2(posx2, -DungeonMaster.yBound), Vector2.right * spd2, 5,  6, 100, 5, .5f);
			pix.placePattern(514, new Vector2(posx2, DungeonMaster.yBound), -Vector2.right * spd2, 5,  6, 100, 5, .5f);
		}else if(rand == 3){
			// Case 3 is case 2 turned upside down. Both 513 blocks start on the upper bound, with
			// their rows stacked toward yBound+3 and the vector -Vector2.up*spd.
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+2.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+4, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+2, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+2.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+4, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+4.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			// The right-hand falling block uses xBound minus each offset. With xBound 8, its
			// six-wide row spans x 3.5 to 6 at y = yBound+1.
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			// The same horizontal pair closes this branch too.
			pix.placePattern(514, new Vector2(posx2, -DungeonMaster.yBound), Vector2.right * spd2, 5,  6, 100, 5, .5f);
			pix.placePattern(514, new Vector2(posx2, DungeonMaster.yBound), -Vector2.right * spd2, 5,  6, 100, 5, .5f);
		}else if(rand == 4){
			// Case 4 keeps case 0's layout but gives the rising block pattern id 502. Only the
			// first argument changes, so the shape, positions and vector match case 0's left
			// block.
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+2.5f, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+4, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+2, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+2.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+4, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+4.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-1.5f), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-1.5f), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-2), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-2), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-2.5f), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-2.5f), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, -DungeonMaster.yBound-3), Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, -DungeonMaster.yBound-3), Vector2.up * spd, 1);
			// The falling block on the right stays 513. This case is one 502 block and one 513
			// block on opposite sides with opposite vertical vectors.
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			// The horizontal pair is unchanged from the other branches.
			pix.placePattern(514, new Vector2(posx2, -DungeonMaster.yBound), Vector2.right * spd2, 5,  6, 100, 5, .5f);
			pix.placePattern(514, new Vector2(posx2, DungeonMaster.yBound), -Vector2.right * spd2, 5,  6, 100, 5, .5f);
		}else if(rand == 5){
			// Case 5 is case 4 reflected through the origin. A 513 block rises near the right edge
			// and a 502 block falls near the left, which matches case 1's layout with the falling
			// block's id changed.
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2.5f, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4, -DungeonMaster.yBound-0.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-2.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-4.5f, -DungeonMaster.yBound-1), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-1.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-1.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-2), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-2), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-2.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-2.5f), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3, -DungeonMaster.yBound-3), Vector2.up * spd, 1);
			pix.placePattern(513, new Vector2(DungeonMaster.xBound-3.5f, -DungeonMaster.yBound-3), Vector2.up * spd, 1);
			// These 502 placements use the same coordinates as case 1's falling 513 block. With
			// xBound 8 and yBound 5 the tip sits at (-5,5) and (-4.5,5).
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+2.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+4, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+2, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+2.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+4, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+4.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			// Same pair as in every other branch.
			pix.placePattern(514, new Vector2(posx2, -DungeonMaster.yBound), Vector2.right * spd2, 5,  6, 100, 5, .5f);
			pix.placePattern(514, new Vector2(posx2, DungeonMaster.yBound), -Vector2.right * spd2, 5,  6, 100, 5, .5f);
		}else if(rand == 6){
			// Case 6 is case 3's layout with both blocks using pattern 502. It is the only branch
			// without a 513 block. Cases 2, 3 and 6 are the ones that put both blocks on the same
			// bound.
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+2.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+4, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+2, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+2.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+4, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+4.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(-DungeonMaster.xBound+3.5f, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			// The right block's rows add to yBound just as the left block's rows do. Both tails
			// therefore stack up to three units above the upper bound, and both tips lie on the
			// line y = yBound.
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-2.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-4, DungeonMaster.yBound+0.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-2, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-2.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-4, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-4.5f, DungeonMaster.yBound+1), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+1.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+2), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+2.5f), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			pix.placePattern(502, new Vector2(DungeonMaster.xBound-3.5f, DungeonMaster.yBound+3), -Vector2.up * spd, 1);
			// As in every branch, the 514 pair comes last, after both blocks are placed.
			pix.placePattern(514, new Vector2(posx2, -DungeonMaster.yBound), Vector2.right * spd2, 5,  6, 100, 5, .5f);
			pix.placePattern(514, new Vector2(posx2, DungeonMaster.yBound), -Vector2.right * spd2, 5,  6, 100, 5, .5f);
		}
		// This call runs after whichever branch was taken, once all 42 placements for the wave
		// have been issued (20 per block plus the two 514 pieces). The value 7f is passed through
		// as given. Nothing above yields, so the call happens in the same step that started the
		// coroutine.
		wm.nextWave (7f);
		// yield break ends the iterator. Having a yield statement is what lets this method return
		// IEnumerator without building an enumerator by hand, and it makes the first MoveNext
		// report completion.
		yield break;
	}
}
