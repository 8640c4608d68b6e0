/*
 * MonoBehaviour holding a transform and a radius, with no behavior.
 */
using UnityEngine;

public class WallCircle : MonoBehaviour {
	public Transform t;
	public float radius;

}
