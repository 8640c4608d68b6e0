/*
 * Wall treated as a circle of radius around the transform, for both hit testing and bounds.
 */
using UnityEngine;


public class WallRect : Wall {

	public float radius;

	public override bool hitTest(Bullet b) {
		float combinedR = b.getRadius() + radius;
		
		// Comparing squared values avoids a square root; circles that exactly touch count as a
		// hit.
		return (t.position - b.globalPos).sqrMagnitude <= combinedR*combinedR;

	}

	public override void setMinMax() {
		xMinMax = new Vector2(t.position.x - radius,
		                      t.position.x + radius);
		yMinMax = new Vector2(t.position.y - radius,
		                      t.position.y + radius);
		

	}
}
