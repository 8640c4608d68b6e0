/*
 * Drives a player's pixel, face sprite and trail. hide blanks everything and sets the sad face;
 * show restores the pixel and trail, and re-enables the face only if showFace has set visFace.
 */
using UnityEngine;

public class PlayerTrail : MonoBehaviour {
		public Transform t, pixT;
		public TrailRenderer trail;
		public Renderer pix, high;
		public SpriteRenderer myFace;
		public Sprite[] faces;	// normal, sad, splat, smug, crazy, gangsta
								// 		0		1	2		3	4		5

		public bool visFace;

//----- METHODS -----

		public void setFace(int i) {
				// Wraps the index, so 7 with six faces picks face 1.
				i %= faces.Length;
				myFace.sprite = faces[i];
		}

		public void show() {
				pix.enabled = true;
				if(visFace)
						myFace.enabled = true;
				trail.time = 0.2f;
				trail.startWidth = .2f;
				trail.endWidth = .2f;
		}

		public void hide() {
				pix.enabled = false;
				myFace.enabled = false;
				setFace(1);
				// The trail is collapsed to almost no lifetime and zero width instead of being
				// disabled.
				trail.time = .0001f;
				trail.startWidth = .00f;
				trail.endWidth = .00f;
		}

		public void showFace() {
				visFace = true;
				myFace.enabled = true;
		}
		public void hideFace() {
				visFace = false;
				myFace.enabled = false;
		}
}
