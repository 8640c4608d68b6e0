// Stand-in for the FastBloom image effect (outside code, not Unity's and not the game's): a MonoBehaviour
// on the camera that only keeps the settings the game sets; nothing is drawn.
using UnityEngine;

public class FastBloom : MonoBehaviour
{
	public float threshhold = 0.25f;
	public float intensity = 0.75f;
}
