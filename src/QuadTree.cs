//QuadTree is for dynamic, as opposed to static bounding box algorithm
//Utilizing the bounding box algorithm to drastically cut down on the calculations needed for hit registration
//By splitting the entire interactive space into four quadrants, an if statement can cut out 75% of the bullets 
//on screen that are not relevant to the collision calculations.

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spatial partition of bullets and walls; clear and reinsert it when objects move.
/// </summary>
public class QuadTree {
	private int level;					//Depth of recursion
	private List<Bullet> bull;
	private List<Wall> walls;
	private Rect bounds;
	private QuadTree[] nodes;
	
	private static int MAX_OBJECTS = 10;//Max objects before splitting
	private static int MAX_LEVELS = 5;	//Splits per recursion

	public QuadTree(int pLevel, Rect pBounds) {
		level  = pLevel;
		bull   = new List<Bullet>();
		walls  = new List<Wall>();
		bounds = pBounds;
		nodes  = new QuadTree[4];
	}
	
	public void clear() {
		bull.Clear();
		walls.Clear();
		for(int i = 0; i < nodes.Length; ++i) {
			if(nodes[i] != null) {
				nodes[i].clear();
				nodes[i] = null;
			}
		}
	}
	
	private void split() {
		float subWidth  = (bounds.width  / 2f);
		float subHeight = (bounds.height / 2f);
		float x = bounds.x;
		float y = bounds.y;
		
		// Child order is top-right, top-left, bottom-left, bottom-right, matching the indexes
		// getIndex returns.
		nodes[0] = new QuadTree(level + 1, new Rect(x + subWidth, y, subWidth, subHeight));
		nodes[1] = new QuadTree(level + 1, new Rect(x, y, subWidth, subHeight));
		nodes[2] = new QuadTree(level + 1, new Rect(x, y + subHeight, subWidth, subHeight));
		nodes[3] = new QuadTree(level + 1, new Rect(x + subWidth, y + subHeight, subWidth, subHeight));
	}

	private int getIndex(Bullet b) {
		int index = -1;
		Vector3 pos = b.globalPos;
		float xSide = b.getRadius();
		float ySide = b.getRadius();
		// A circle counts as in a half only if it clears the centre line by its full radius;
		// straddlers return -1 and stay in the parent.
		bool top    = (((pos.y) - (ySide)) > bounds.center.y);
		bool bottom = (((pos.y) + (ySide)) < bounds.center.y);
		
		if(((pos.x) - (xSide)) > bounds.center.x) {        //Right
			if(top) {
				index = 0;
			} else if(bottom) {
				index = 3;
			} 
		} else if(((pos.x) + (xSide)) < bounds.center.x) { //Left
			if(top) {
				index = 1;
			} else if(bottom) {
				index = 2;
			} 
		}
		return index;
	}

	private int getIndex(DHBox b) {
		int index = -1;
		Vector3 pos = b.globalPos;
		float xSide = b.radius;
		float ySide = b.radius;
		bool top    = (((pos.y) - (ySide)) > bounds.center.y);
		bool bottom = (((pos.y) + (ySide)) < bounds.center.y);
		
		if(((pos.x) - (xSide)) > bounds.center.x) {        //Right
			if(top) {
				index = 0;
			} else if(bottom) {
				index = 3;
			} 
		} else if(((pos.x) + (xSide)) < bounds.center.x) { //Left
			if(top) {
				index = 1;
			} else if(bottom) {
				index = 2;
			} 
		}
		return index;
	}

	private int getIndex(Wall w) {
		int index = -1;
		// The wall must lie wholly on one side of both centre lines to go into a child.
		bool top    = w.yMinMax.x > bounds.center.y;//y positive of wall
		bool bottom = w.yMinMax.y < bounds.center.y;//y negative of wall
		
		if(w.xMinMax.x > bounds.center.x) {        //Right
			if(top) {
				index = 0;
			} else if(bottom) {
				index = 3;
			} 
		} else if(w.xMinMax.y < bounds.center.x) { //Left
			if(top) {
				index = 1;
			} else if(bottom) {
				index = 2;
			} 
		}
		return index;
	}
	
	public void insert(Bullet b) {	//Also handles the inserting of subnodes
		if(nodes[0] != null) {
			int index = getIndex(b);
			if(index != -1) {
				nodes[index].insert(b);
				return;
			}
		}
		
		bull.Add(b);
		
		// Splitting stops at level 5, so deep nodes may hold more than 10 objects.
		if(bull.Count > MAX_OBJECTS && level < MAX_LEVELS) {
			if(nodes[0] == null) { //Split into four quads if nodes has not yet been split
				split();
			}
			
			// Walks backwards so RemoveAt does not skip the next item.
			for(int i = bull.Count - 1; i >= 0; --i) {
				int index = getIndex(bull[i]);
				if(index != -1) {
					nodes[index].insert(bull[i]);
					bull.RemoveAt(i);
				}
			}
		}
	}

	public void insert(Wall w) {	//Also handles the inserting of subnodes
		if(nodes[0] != null) {
			int index = getIndex(w);
			if(index != -1) {
				nodes[index].insert(w);
				return;
			}
		}
		
		walls.Add(w);
		
		if(walls.Count > MAX_OBJECTS && level < MAX_LEVELS) {
			if(nodes[0] == null) { //Split into four quads if nodes has not yet been split
				split();
			}
			
			for(int i = walls.Count - 1; i >= 0; --i) {
				int index = getIndex(walls[i]);
				if(index != -1) {
					nodes[index].insert(walls[i]);
					walls.RemoveAt(i);
				}
			}
		}
	}
	
	public List<Bullet> hitTest(Bullet b) {//bullet refers to "self"
		List<Bullet> result = new List<Bullet> ();
		// Walks down only while the target fits in one child; otherwise it tests this node's
		// own list and every child.
		if(level < MAX_LEVELS) {
			int index = getIndex(b);
			if(index == -1 || nodes[index] == null) {
				for(int i = 0; i < bull.Count; ++i) {
					if(bull[i].hitTest(b)) {
						result.Add(bull[i]);
					}
				}
				if(nodes[0] != null) {
					for(int n = 0; n < nodes.Length; ++n) {
						result.AddRange(nodes[n].hitTest(b));
					}
				}
			} else {
				// Items kept in this node are checked as well as those in the child.
				for(int i = 0; i < bull.Count; ++i) {
					if(bull[i].hitTest(b)) {
						result.Add(bull[i]);
					}
				}
				result.AddRange(nodes[index].hitTest(b));
			}
		} else {
			for(int i = 0; i < bull.Count; ++i) {
				if(bull[i].hitTest(b)) {
					result.Add(bull[i]);
				}
			}
		}
		return result;
	}

	public List<Bullet> hitTest(DHBox b) {//bullet refers to "self"
		List<Bullet> result = new List<Bullet> ();
		if(level < MAX_LEVELS) {
			int index = getIndex(b);
			if(index == -1 || nodes[index] == null) {
				for(int i = 0; i < bull.Count; ++i) {
					if(bull[i].hitTest(b)) {
						result.Add(bull[i]);
					}
				}
				if(nodes[0] != null) {
					for(int n = 0; n < nodes.Length; ++n) {
						result.AddRange(nodes[n].hitTest(b));
					}
				}
			} else {
				for(int i = 0; i < bull.Count; ++i) {
					if(bull[i].hitTest(b)) {
						result.Add(bull[i]);
					}
				}
				result.AddRange(nodes[index].hitTest(b));
			}
		} else {
			for(int i = 0; i < bull.Count; ++i) {
				if(bull[i].hitTest(b)) {
					result.Add(bull[i]);
				}
			}
		}
		return result;
	}
}
