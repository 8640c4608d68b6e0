// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// Material and Shader. A material keeps the named colours, floats, matrices and textures set
// on it (color is "_Color"); copies take all of them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Shader shader;
		public Vector2 mainTextureOffset;
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		internal Renderer owner; // the renderer whose `material` copy this is

		public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }

		public Material(Material source)
		{
			name = source.name;
			shader = source.shader;
			mainTextureOffset = source.mainTextureOffset;
			props = new Dictionary<string, object>(source.props);
		}

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

		public void SetColor(string name, Color value) { props[name] = value; }
		public Color GetColor(string name) { return props.TryGetValue(name, out object c) ? (Color)c : default(Color); }
		public void SetFloat(string name, float value) { props[name] = value; }
		public void SetMatrix(string name, Matrix4x4 value) { props[name] = value; }
		public void SetTexture(string name, Texture value) { props[name] = value; }
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();

		// Any name is found; the same name gives the same shader.
		public static Shader Find(string name)
		{
			if (!found.TryGetValue(name, out Shader s)) found[name] = s = new Shader { name = name };
			return s;
		}
	}
}
