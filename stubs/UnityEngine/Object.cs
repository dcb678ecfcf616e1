// Stand-in of the Unity 4 engine: objects, components, GameObject and Transform, as far as src/
// and the start call them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string nombre;

		public virtual string name
		{
			get { return nombre; }
			set { nombre = value; }
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	/// <summary>
	/// Declares no Start, Update, OnGUI or OnMouse... methods: the player calls them on each script
	/// by name, as Unity does.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Player.IniciarCorrutina(this, routine);
		}
	}

	public sealed class GameObject : Object
	{
		// Every object of the scene, in the order the start made them.
		internal static readonly List<GameObject> todos = new List<GameObject>();
		internal readonly List<Component> componentes = new List<Component>();
		readonly Transform miTransform;

		public GameObject(string name)
		{
			this.name = name;
			todos.Add(this);
			miTransform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T componente = new T();
			componente.gameObject = this;
			componentes.Add(componente);
			return componente;
		}

		T Buscar<T>() where T : Component
		{
			foreach (Component c in componentes)
			{
				if (c is T) return (T)c;
			}
			return null;
		}

		public Transform transform { get { return miTransform; } }
		public GUITexture guiTexture { get { return Buscar<GUITexture>(); } }
		public GUIText guiText { get { return Buscar<GUIText>(); } }
		public Renderer renderer { get { return Buscar<Renderer>(); } }
		public Animation animation { get { return Buscar<Animation>(); } }
		public Rigidbody rigidbody { get { return Buscar<Rigidbody>(); } }

		/// <summary>
		/// By name, or by path such as "Tramo02/BarcoRia4D": the last part names the object and each
		/// earlier part one of its parents, nearest first.
		/// </summary>
		public static GameObject Find(string name)
		{
			string[] partes = name.Split('/');
			foreach (GameObject g in todos)
			{
				if (g.name != partes[partes.Length - 1]) continue;
				Transform t = g.transform;
				int i = partes.Length - 2;
				while (i >= 0 && t.parent != null && t.parent.gameObject.name == partes[i])
				{
					t = t.parent;
					i--;
				}
				if (i < 0) return g;
			}
			return null;
		}
	}

	/// <summary>
	/// Keeps position and rotation local to the parent, so a child moves with it.
	/// </summary>
	public class Transform : Component
	{
		Vector3 posicionLocal;
		Quaternion rotacionLocal = Quaternion.identity;

		public Transform parent { get; set; }

		public Vector3 position
		{
			get { return parent == null ? posicionLocal : parent.position + parent.rotation * posicionLocal; }
			set { posicionLocal = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? rotacionLocal : parent.rotation * rotacionLocal; }
			set { rotacionLocal = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Vector3 up { get { return rotation * new Vector3(0f, 1f, 0f); } }

		// Both in the object's own axes, as Unity's default Space.Self.
		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}
}
