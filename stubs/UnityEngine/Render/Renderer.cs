// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// Renderer, MeshRenderer, SpriteRenderer and TrailRenderer. No renderer behind them: they keep
// their values. Reading `material` gives the renderer its own copy of the shared material
// the first time (a clone's renderer makes its own too), as in Unity, so fading one object
// leaves the others alone.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public Material sharedMaterial;

		public Material material
		{
			get
			{
				if (sharedMaterial != null && sharedMaterial.owner != this) sharedMaterial = new Material(sharedMaterial) { owner = this };
				return sharedMaterial;
			}
			set { sharedMaterial = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TrailRenderer : Renderer
	{
		public float time = 5f;
		public float startWidth = 1f;
		public float endWidth = 1f;
	}
}
