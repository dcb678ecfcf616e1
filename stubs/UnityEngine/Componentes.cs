// Stand-in of the Unity 4 engine: the components and assets that src/ uses.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public class Material : Object
	{
		public Color color;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Vector2 pixelOffset;
		public Material material = new Material();
	}

	/// <summary>
	/// Draws nothing; enabled says whether the object is seen and can be hit by a ray.
	/// </summary>
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Rigidbody : Component
	{
		public Vector3 inertiaTensor = new Vector3(1f, 1f, 1f);
	}

	/// <summary>
	/// Clips are blank placeholders: a clip plays until it is stopped and moves nothing.
	/// </summary>
	public class Animation : Behaviour
	{
		internal readonly List<string> sonando = new List<string>();

		public void Play(string animation)
		{
			if (!sonando.Contains(animation)) sonando.Add(animation);
		}

		public void Stop(string name)
		{
			sonando.Remove(name);
		}

		public bool isPlaying { get { return sonando.Count > 0; } }
	}
}
