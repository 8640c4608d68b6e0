/*
 * Base wall: hitTest reports no hit, and setMinMax derives axis-aligned bounds from the
 * transform's position and world scale.
 */
using UnityEngine;

public class Wall {

	public Transform t;
	public Vector2 yMinMax;
	public Vector2 xMinMax;
	
	public virtual bool hitTest(Bullet b) {
		return false;
	}
	
	public virtual void setMinMax() {
		// For example, x 2 and scale 4 give xMinMax (0, 4).
		yMinMax = new Vector2(t.position.y - t.lossyScale.y*0.5f,
		                      t.position.y + t.lossyScale.y*0.5f); 
		xMinMax = new Vector2(t.position.x - t.lossyScale.x*0.5f,
		                      t.position.x + t.lossyScale.x*0.5f); 
	}

}
