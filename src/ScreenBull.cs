/*
 * Calls lifeOver on any object tagged "bullet" when it leaves this trigger.
 */
using UnityEngine;

public class ScreenBull : MonoBehaviour {

	void OnTriggerExit2D (Collider2D other) {
			if (other.CompareTag ("bullet")){
					other.GetComponent<Bullet>().lifeOver();
			}

	}
}
