using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Axis-aligned square of half-width radius; its four corners live at points[id..id+3] in the
/// egod's shared arrays.
/// </summary>
public class DHBox : MonoBehaviour { // Demolition Hell Box
	public Enemy e;
	private CollisionMaster cm;
	public int id;

	private List<int> grids;

	public float radius;
	
	private Vector3 _myPos; // myPos private
	private Vector3 _globalPos;
	public DHBox parent;
	public Vector2 tex;
	
	public object locked;
	
	/// <summary>
	/// Setting either position recomputes the other from the parent's current global position;
	/// moving the parent later does not update this box until refreshGlobal.
	/// </summary>
	public Vector3 myPos {get{return _myPos;} set{
			_myPos = value;
			if (parent){
				_globalPos = parent.globalPos + _myPos;
			} else {
				_globalPos = _myPos;
			}
		}} // a Box with respect to its parent
	
	public Vector3 globalPos{get{return _globalPos;} set{
			_globalPos = value;
			if (parent){
				_myPos = _globalPos - parent.globalPos;
			} else {
				_myPos = _globalPos;
			}
		}}
	
	public bool augment; // enlarges the hitbox by 0.08 on each side
	
	public void startFunc(){
		cm = e.egod.cm;
		
		locked = new object();
		
		grids = new List<int>();
		
		
		calcPoints();
	}
	
	public void setTex(Vector2 texCoord){ // Specify the top left corner of the texture
									      // (relative to the egod's sprite sheet)
		tex = texCoord;
		// All four corners share one coordinate; the shader presumably offsets per corner.
		e.egod.tex[id] = tex;
		e.egod.tex[id+1] = tex;
		e.egod.tex[id+2] = tex;
		e.egod.tex[id+3] = tex;
	}

	public void modTex(int x, int y){ // shifts the texture by whole texture units
		tex += new Vector2(x * DungeonMaster.TexUnit, y*DungeonMaster.TexUnit);
		e.egod.tex[id] = tex;
		e.egod.tex[id+1] = tex;
		e.egod.tex[id+2] = tex;
		e.egod.tex[id+3] = tex;
	}

	public Vector2 getTex(){ // returns the top left corner of the texture
		return tex;
	}
	
	public void setPos(Vector3 pt){ // sets the position with respect to global axis, no points recalc
		globalPos = pt;
	}
	
	public void setSize(float size){ // set size with respect to global axis, no points recalc
		radius = size;
	}
	
	/// <summary>
	/// Keeps the global position fixed and derives the local offset from it.
	/// </summary>
	public void setParent(DHBox p){
		parent = p;
		_myPos = _globalPos - p.globalPos;
	}
	
	public void remParent(){
		parent = null;
		myPos = globalPos;
	}
	
	public void refreshGlobal(){
		if (parent){
			_globalPos = parent.globalPos + _myPos;
		} else {
			_globalPos = _myPos;
		}
	}
	
	public void rotateAround(Vector3 pos, float angle){
		Vector2 rad = globalPos - pos;
		
		angle += Pixel.getAngle(rad);

		// Rotates about pos by angle while keeping the distance to pos.
		globalPos = pos + (Vector3)Pixel.getDir(angle)*rad.magnitude;
	}
	
	public Vector2 getPt(int i){ // returns the ith point as
		// [0: upper left, 1: upper right, 2: lower right, 3: lower left]
		return (Vector2)e.egod.points[id+i];
	}

	/// <summary>
	/// Corners are written at z 0.99; setInvis uses z 0 with the same corners.
	/// </summary>
	public void calcPoints() {
		Vector3 center = _globalPos;
	
		e.egod.points[id].Set(center.x - radius, center.y + radius, 0.99f);
		e.egod.points[id+1].Set(center.x + radius, center.y + radius, 0.99f);
		e.egod.points[id+2].Set(center.x + radius, center.y - radius, 0.99f);
		e.egod.points[id+3].Set(center.x - radius, center.y - radius, 0.99f);
		
		updateGrid();
	}
	
	public void setInvis(){ // setInvis does retain the texture and grid information, meaning that
		// if we unInvis it, its position and all of that has already been dictated
		
		Vector3 center = _globalPos;
		e.egod.points[id].Set(center.x - radius, center.y + radius, 0);
		e.egod.points[id+1].Set(center.x + radius, center.y + radius, 0);
		e.egod.points[id+2].Set(center.x + radius, center.y - radius, 0);
		e.egod.points[id+3].Set(center.x - radius, center.y - radius, 0);
		
		updateGrid();
		
	}
	
	public int[] getGrid(){
		lock (locked){ 
			return grids.ToArray();
		}
	}
	
	public void draw(){
	}
	
	public void updateGrid(){
		// Before the collision grid exists there is no cell to register in, so the box's cell list
		// stays empty.
		if (!cm || !cm.done){
			return;
		}
		
		List<int> grids2 = CollisionGrid.getGrids(this);
		
		// first check for removal
		lock (locked){
		// Removal runs backwards so RemoveAt does not shift entries still to be checked.
		for (int i = grids.Count - 1; i >= 0; i--){
			if (!grids2.Contains(grids[i])){ // this grid is now inactive
				cm.grid[grids[i]].unregister(this, e.friend);
				grids.RemoveAt(i);
			}
		}
		
		// Afterwards, check if we added any more grids:
		
		for (int i = 0; i < grids2.Count; i++){
			if (!grids.Contains(grids2[i])){ // this grid is now active
				cm.grid[grids2[i]].register(this, e.friend);
				grids.Add(grids2[i]);
			}
		}
			
		}
	
	}
	
	/// <summary>
	/// Must be called before e.friend changes sides: later updateGrid calls register and unregister
	/// using e.friend.
	/// </summary>
	public void switchAlliance(bool curFriend){
		for (int i = 0; i < grids.Count; i++){
			cm.grid[grids[i]].switchFriendly(this, curFriend);
		}
	}
	
	public bool hitTest(Bullet b){ // axis-aligned box test; augment widens the hitbox by 0.08
		
		float r1 = radius + (augment ? 0.08f : 0f);
		float r2 = b.radius  + (b.augment ? 0.08f : 0f);
		
		Vector2 dist = b.globalPos - globalPos;
		
		dist.x = Mathf.Abs(dist.x);
		// Absolute distances fold the four sides into one test per axis.
		dist.y = Mathf.Abs(dist.y); // so we don't need <= <= and >= >=, we can do only <= <=
		
		if (dist.x <= r1 + r2 && dist.y <= r1 + r2){
			return true;
		}
		
		return false;
	}
	
	public bool hitTest(DHBox d){
		float r1 = radius + (augment ? 0.08f : 0f);
		float r2 = d.radius + (d.augment ? 0.08f : 0f);
		Vector2 dist = d.globalPos - globalPos;
		dist.x = Mathf.Abs(dist.x);
		dist.y = Mathf.Abs(dist.y);
		
		if (dist.x <= r1 + r2 && dist.y <= r1 + r2){
			return true;
		}
		
		return false;
		
	}
	
	public bool hitTest(Laser l){ // it's a little more complicated than a bullet
		// take advantage of dot prods and line seg tests
		Vector2 dist;
		
		dist = globalPos - l.box.globalPos;
		// Projects the box centre onto the laser's direction; slope is assumed to be unit length.
		dist = (dist.x * l.slope.x + dist.y * l.slope.y)*l.slope; // This leaves a vector in the same direction as slope, with a scalar that's the dot product with the same operations
		// Only a box ahead of the laser's origin can be hit.
		if (Mathf.Sign(dist.x) != Mathf.Sign(l.slope.x) || Mathf.Sign(dist.y) != Mathf.Sign(l.slope.y)){ // if the end point is not ahead of the origin, dismiss it
			return false;
		}
		
		Vector2 midPos = (Vector2)globalPos - dist - (Vector2)l.box.globalPos; // now midPos is the distance from the line to the mid position
		if (midPos.sqrMagnitude <= l.width*l.width){ // it's an inner radius, hit
			return true;
		}
		
		// Point on the beam edge nearest the box; a hit if it falls inside the box.
		dist = (Vector2)l.box.globalPos + dist + midPos.normalized*l.width - (Vector2)globalPos; // dist is the corrected difference between the two
		
		if (Mathf.Abs(dist.x) <= radius && Mathf.Abs(dist.y) <= radius){
			return true;
		}
		
		return false;
	}
}
