// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// TextMesh, world-space text; keeps its text, colour and size (the start's `show` prints
// the text of the active ones).
using System;

namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
	}
}
