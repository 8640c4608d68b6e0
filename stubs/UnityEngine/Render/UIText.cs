// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// UnityEngine.UI.Text, UI text; keeps its text and colour.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}
}
