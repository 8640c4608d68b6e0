// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// GL, immediate-mode drawing. Nothing is drawn: the calls do nothing.
using System;

namespace UnityEngine
{
	public static class GL
	{
		public static void Vertex3(float x, float y, float z) { }
		public static void TexCoord2(float x, float y) { }
	}
}
