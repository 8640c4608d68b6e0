// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// Rigidbody2D and Collider2D. There is no physics step: the game places its bodies itself
// (the player's transform follows its own box every LateUpdate), so a body keeps its
// kinematic flag and a force moves nothing.
using System;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public bool isKinematic;

		public void AddForce(Vector2 force) { }
	}

	public class Collider2D : Behaviour
	{
	}
}
