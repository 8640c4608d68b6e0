using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// One cell of the 70 x 42 screen grid, keeping separate lists of friendly and enemy boxes in that
/// cell.
/// </summary>
public class CollisionGrid {
	// A single Grid space for all of bullet hell.
	
	public static int max;

	private List<DHBox> fr;
	private List<DHBox> en;
	
	private object locker;


	public CollisionGrid(){
		fr = new List<DHBox>();
		en = new List<DHBox>();
		locker = new object();
	}
	
	public int getFrNum(){
		return fr.Count;
	}
	public int getEnNum(){
		return en.Count;
	}
	
	/// <summary>
	/// Returns the live lists, not copies, so they change under any reader while register or
	/// unregister runs.
	/// </summary>
	public List<DHBox> getFr(){
		return fr;
	}
	
	public List<DHBox> getEn(){
		return en;
	}

	public void register(DHBox b, bool friend){
		lock (locker) {
			if (friend) {
				fr.Add (b);
			} else {
				en.Add (b);
			}
		}
	}

	public void unregister(DHBox b, bool friend){
		lock (locker) {
			if (friend) {
				fr.Remove (b);
			} else {
				en.Remove (b);
			}
		}
	}

	/// <summary>
	/// curFr is the side the box is on now; it moves to the other list.
	/// </summary>
	public void switchFriendly(DHBox b, bool curFr){
		lock (locker) {
			if (curFr) {
				fr.Remove (b);
				en.Add (b);
			} else {
				en.Remove (b);
				fr.Add (b);
			}
		}
	}

	/// <summary>
	/// Only corners are sampled, so a box wider than a cell skips the cells between its corners.
	/// </summary>
	public static List<int> getGrids(DHBox b){ // returns all unique grids (without dupes) that the box's corners hit
		
		List<int> grids = new List<int>();
		
		for (int i = 0; i < 4; i++){
			
			int cur =  containingGrid(b.getPt(i));
			// Corners off screen give indices outside 0..max and are dropped.
			if (cur >= 0 && cur < CollisionGrid.max && !grids.Contains(cur)){
				grids.Add(cur);
			}
		}
		return grids;
	}

	// x ranges from -9 to 9; Grid is 70 across; each grid is 18 / 70 long
	// y ranges from -5 to 5; Grid is 42 across; each grid is 10/42 long
	
	public static int getGrids(Bullet b, int[] fill){
		// returns all of the grids that this box touches, and uses the fill array (of size 1060, the max # of potential grids touched with bullet size 0.1
		// to fill the list, the returns the size. Technically the fill list's contents past the return value's index may
		// contain garbage. BE WARNED
		
		int num = 0;
		int[] topLeft = new int[4];
		
		for (int i = 0; i < 4; i++){

			int cur =  containingGrid(b.getPt(i));
			topLeft[i] = cur;

			// inL only checks earlier corners, so one cell shared by several corners is added
			// once.
			if (cur >= 0 && cur < CollisionGrid.max && !inL(cur, i, topLeft)){
				fill[num] = cur;				
				num++;
			} 
		}

		// Corners more than one cell apart in x or in y leave cells between them; those are filled
		// row by row from the top edge down.
		if (topLeft[1] - topLeft[0] > 1 || topLeft[2] - topLeft[0] < -1){
			int Xdif = topLeft[1] - topLeft[0];
			// Row difference from the index difference; 70 is the row width set by containingGrid.
			int Ydif = (topLeft[3] - topLeft[0]) / 70; // Doesn't work if width of grid is <18 (or whatever). Column size doesn't matter
			
			// fills in middle grids
			
			for (int j = 0; j <= Xdif; j++){
				for (int i = 0; i >= Ydif; i--){
					int val = topLeft[0] + j + 70*(i);
					if (val >= 0 && val < CollisionGrid.max && !inL(val, 4, topLeft)){
						fill[num] = val; // j*(1-i) - bullet's width; i*(-1*70) - bullet's height
						num++;
						if (num >= 1060){ // a bullet of max radius 0.1 and min width 0.001 does not seem to be
										  // possible due to BF's engine. Therefore, 1060 is a safe number for the indexing of fill []
							return 1060; // check for this before adding fill to return
						}
					}
				}
			}
		} 
		
		return num;
	}
	
	public static bool inL(int num, int index, int[] list){ // returns true if num is in list up until index 'index'
		for (int i = 0; i < index; i++){
			if (num == list[i]){
				return true;
			}
		}
		return false; // default
	}
	
	/// <summary>
	/// Example: (0,0) gives column floor(9/18*70)=35 and row floor(5/10*42)=21, so index
	/// 35+70*21=1505.
	/// </summary>
	public static int containingGrid(Vector2 pt){
		// returns the index of the grid cell that the point is in
		
		return Mathf.FloorToInt((pt.x + 9) / 18 * 70) + 70 * Mathf.FloorToInt((pt.y + 5) / 10 * 42);
	}
}
