// Stand-in for Unity's engine API (no Unity code): Input — keyboard state fed by Host (held keys,
// pressed/released on the frame after the change, typed text); named axes and buttons answer 0/false
// since no device feeds them, and no joystick is attached.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static HashSet<KeyCode> nextDown = new HashSet<KeyCode>(), nextUp = new HashSet<KeyCode>();
		static string nextText = "";

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool anyKeyDown { get { return down.Count > 0; } }
		public static string inputString { get; private set; } = "";

		public static float GetAxis(string axisName) { return 0f; }
		public static bool GetButtonDown(string buttonName) { return false; }
		public static bool GetButtonUp(string buttonName) { return false; }
		public static string[] GetJoystickNames() { return new string[0]; }

		internal static void SetKey(KeyCode key, bool isDown)
		{
			if (isDown ? held.Add(key) : held.Remove(key)) (isDown ? nextDown : nextUp).Add(key);
		}
		internal static void Type(string text) { nextText += text; }

		internal static void BeginFrame()
		{
			(down, nextDown) = (nextDown, down);
			(up, nextUp) = (nextUp, up);
			inputString = nextText;
			nextText = "";
		}
		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			inputString = "";
		}
		internal static void Reset()
		{
			held.Clear(); nextDown.Clear(); nextUp.Clear();
			EndFrame();
			nextText = "";
		}
	}
}
