/*
 * Creates one CollisionGrid per cell of the 70 by 42 grid, then sets done.
 */
using UnityEngine;

public class CollisionMaster : MonoBehaviour {
	
	public bool done;
	public CollisionGrid[] grid;

	void Start () {
		CollisionGrid.max = 2940; // 70 x 42 grid cells


		grid = new CollisionGrid[CollisionGrid.max];
		for (int i = 0; i < grid.Length; i++){
			grid[i] = new CollisionGrid();
		}


		done = true;
	}
}
