// Stand-in of the Unity 4 engine: screen, time, input, events, log, settings, resources and rays.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public static class Time
	{
		// One fixed step a frame.
		public static float deltaTime { get { return 0.02f; } }
	}

	/// <summary>
	/// Virtual buttons are held by the player's typed lines; a held button's axis reads 1.
	/// </summary>
	public static class Input
	{
		internal static readonly List<string> pulsados = new List<string>();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetButton(string buttonName)
		{
			return pulsados.Contains(buttonName);
		}

		public static float GetAxis(string axisName)
		{
			return pulsados.Contains(axisName) ? 1f : 0f;
		}
	}

	/// <summary>
	/// The event being handled; set only while the player calls OnGUI.
	/// </summary>
	public class Event
	{
		public static Event current { get; internal set; }

		public Vector2 mousePosition { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Player.Anotar("log " + (message == null ? "Null" : message.ToString()));
		}
	}

	/// <summary>
	/// Holds the values that the start gives on its command line; nothing is written to disk.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> valores = new Dictionary<string, string>();

		public static void SetString(string key, string value)
		{
			valores[key] = value;
		}

		public static string GetString(string key, string defaultValue)
		{
			string valor;
			return valores.TryGetValue(key, out valor) ? valor : defaultValue;
		}

		public static int GetInt(string key, int defaultValue)
		{
			string valor;
			return valores.TryGetValue(key, out valor) ? int.Parse(valor) : defaultValue;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// A texture named after Resources/path.png beside the program, or null if there is none.
		/// </summary>
		public static Object Load(string path)
		{
			if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png"))) return null;
			Texture2D textura = new Texture2D(1, 1);
			textura.name = path;
			return textura;
		}
	}

	public struct RaycastHit
	{
	}

	public static class Physics
	{
		/// <summary>
		/// Hits an object with an enabled renderer whose position lies within 1 unit of the ray, no
		/// farther than distance along it.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction * (1f / direction.magnitude);
			foreach (GameObject g in GameObject.todos)
			{
				if (g.renderer == null || !g.renderer.enabled) continue;
				Vector3 v = g.transform.position - origin;
				float t = Vector3.Dot(v, d);
				if (t >= 0f && t <= distance && (v - d * t).magnitude <= 1f) return true;
			}
			return false;
		}
	}
}
