// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// Texture, Texture2D (its pixels kept in an array, so GetPixel answers what was set; a new
// one is blank, all clear), RenderTexture (the active one is only remembered) and Sprite.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextureWrapMode { Repeat = 0, Clamp = 1 }

	public class Texture : Object
	{
		public virtual int width { get; protected set; }
		public virtual int height { get; protected set; }
		public TextureWrapMode wrapMode;
	}

	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		int Index(int x, int y)
		{
			if (wrapMode == TextureWrapMode.Clamp)
			{
				x = Mathf.Clamp(x, 0, width - 1);
				y = Mathf.Clamp(y, 0, height - 1);
			}
			else
			{
				x = ((x % width) + width) % width;
				y = ((y % height) + height) % height;
			}
			return y * width + x;
		}

		public Color GetPixel(int x, int y) { return pixels[Index(x, y)]; }
		public void SetPixel(int x, int y, Color color) { pixels[Index(x, y)] = color; }

		// Nothing is drawn, so there is nothing on screen to read; the pixels stay as they are.
		public void ReadPixels(Rect source, int destX, int destY) { }

		// Uploads to the GPU in Unity; the pixels are already where GetPixel reads them.
		public void Apply() { }
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active;

		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object
	{
		Sprite() { }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite();
		}
	}
}
