/*
 * Wall rotated by angle degrees. setMinMax widens the transform's half-extents by the summed
 * absolute components of two direction vectors built from that angle. hitTest reports no hit.
 */
using UnityEngine;
public class WallCirc : Wall {

	public float angle;
	public Vector2 xVector;
	public Vector2 yVector;
	
	public override bool hitTest(Bullet b) {
		return false;
		
	}

	public override void setMinMax() {
		xVector =  new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad)); 
		yVector =  new Vector2(Mathf.Sin(angle * Mathf.Deg2Rad), Mathf.Cos(angle * Mathf.Deg2Rad)); 
		// At angle 0, x and y are both 1, matching the base bounds; at 45 degrees each is about
		// 1.414.
		float x = Mathf.Abs(xVector.x) + Mathf.Abs(yVector.x);
		float y = Mathf.Abs(xVector.y) + Mathf.Abs(yVector.y);
		xMinMax = new Vector2(t.position.x - t.lossyScale.x*0.5f*x,
		                      t.position.x + t.lossyScale.x*0.5f*x); 
		yMinMax = new Vector2(t.position.y - t.lossyScale.y*0.5f*y,
		                      t.position.y + t.lossyScale.y*0.5f*y); 
		
	}
}
