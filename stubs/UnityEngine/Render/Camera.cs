// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// Camera. Nothing is drawn: it keeps its settings, `main` is the first enabled camera on
// an active object tagged "MainCamera", and ScreenToWorldPoint maps the screen onto an
// orthographic view (orthographicSize is half the view's height; the width follows the
// screen's aspect).
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
		public int cullingMask = -1;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Live())
					if (go.tag == "MainCamera" && go.activeInHierarchy)
						foreach (Component c in go.components) if (c is Camera cam && !c.destroyed && cam.enabled) return cam;
				return null;
			}
		}

		public float aspect => (float)Screen.width / Screen.height;

		// x, y in pixels from the bottom left; z is the distance in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 local = new Vector3(
				(2f * position.x / Screen.width - 1f) * orthographicSize * aspect,
				(2f * position.y / Screen.height - 1f) * orthographicSize,
				position.z);
			return transform.position + transform.rotation * local;
		}
	}
}
