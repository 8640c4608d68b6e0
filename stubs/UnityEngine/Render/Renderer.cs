// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// Renderer, MeshRenderer, SpriteRenderer and TrailRenderer. No renderer behind them: they keep
// their values. Reading `material` gives the renderer its own copy of the shared material
// the first time, as in Unity, so fading one object leaves the others alone.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public Material sharedMaterial;
		bool ownMaterial;

		public Material material
		{
			get
			{
				if (!ownMaterial && sharedMaterial != null) sharedMaterial = new Material(sharedMaterial);
				ownMaterial = true;
				return sharedMaterial;
			}
			set { sharedMaterial = value; ownMaterial = true; }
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
