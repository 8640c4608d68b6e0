using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Pulser : MonoBehaviour {
		public	Transform	t;
		public	Vector3		baseSc;

// Methods __________________________________________________________________________________________________________________________________________
								//Start is called first before anything is updated
		void Start () {
			if (t == null){
				t = transform;
				baseSc = t.localScale;
			}
		}

		/// <summary>
		/// The offset shrinks by df per second until its sign no longer matches df, then the scale
		/// snaps back to base.
		/// </summary>
		public IEnumerator pulseT(float o, float f, float df) {//o = original onclip value, f = new offset, df = time to return. Sets the speed to grow back to base
			// A zero base scale means Start has not run yet, so the scale is read here.
			if (t == null || baseSc.x == 0) {
				t = transform;
				baseSc = t.localScale;
			}
			t.localScale = baseSc * (o+f);

			// If f and df have opposite signs or either is zero, the loop is skipped and the scale
			// resets at once.
			while(f > 0 && df > 0 || f < 0 && df < 0) {
				f -= df * Time.deltaTime;
				t.localScale = baseSc * (o+f);
				yield return null;
			}
			t.localScale = baseSc;
			
		}

		public void pulse(float o, float f, float df) {//calling this from the outside causes this fnx to stop all pulses
			if (!gameObject.activeInHierarchy)
				return;
			// Only one pulse runs at a time, so a new pulse does not fight one already running.
			StopAllCoroutines();
			StartCoroutine(pulseT (o, f, df));
		}
}
