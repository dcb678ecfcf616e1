// Stand-in of the Unity 4 engine: the player, the host's part. It starts the scene's scripts, runs
// the frames, and plays the user's mouse and keyboard from typed lines, printing after each line
// what its last frame drew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		class Corrutina
		{
			public MonoBehaviour script;
			public IEnumerator pasos;
		}

		static readonly List<Corrutina> corrutinas = new List<Corrutina>();
		static readonly List<string> anotado = new List<string>();

		internal static void Anotar(string linea)
		{
			anotado.Add(linea);
		}

		static void Fallo(MonoBehaviour script, string metodo, Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Anotar("error " + script.GetType().Name + "." + metodo + ": " + e.GetType().Name + ": " + e.Message);
		}

		static bool Avanzar(Corrutina c)
		{
			try
			{
				return c.pasos.MoveNext();
			}
			catch (Exception e)
			{
				Fallo(c.script, "coroutine", e);
				return false;
			}
		}

		// Runs the first step at once, and each later one at the start of a frame.
		internal static void IniciarCorrutina(MonoBehaviour script, IEnumerator pasos)
		{
			Corrutina c = new Corrutina { script = script, pasos = pasos };
			if (Avanzar(c)) corrutinas.Add(c);
		}

		/// <summary>
		/// Calls a message by name on every script of the object; an IEnumerator result runs as a
		/// coroutine, and an exception is noted and the rest goes on.
		/// </summary>
		static void Mensaje(GameObject g, string metodo)
		{
			foreach (Component c in g.componentes.ToArray())
			{
				MonoBehaviour script = c as MonoBehaviour;
				if (script == null) continue;
				MethodInfo m = script.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (m == null) continue;
				try
				{
					IEnumerator pasos = m.Invoke(script, null) as IEnumerator;
					if (pasos != null) IniciarCorrutina(script, pasos);
				}
				catch (Exception e)
				{
					Fallo(script, metodo, e);
				}
			}
		}

		static void ATodos(string metodo)
		{
			foreach (GameObject g in GameObject.todos.ToArray()) Mensaje(g, metodo);
		}

		static void PasoGUI()
		{
			GUI.dibujado.Clear();
			Event.current = new Event();
			ATodos("OnGUI");
			Event.current = null;
		}

		static void Fotograma()
		{
			foreach (Corrutina c in corrutinas.ToArray())
			{
				if (!Avanzar(c)) corrutinas.Remove(c);
			}
			ATodos("Update");
			PasoGUI();
		}

		static GameObject Objeto(string nombre)
		{
			GameObject g = GameObject.Find(nombre);
			if (g == null) throw new ArgumentException("no object " + nombre);
			return g;
		}

		// An OnGUI pass in which the named control answers; the frame after it draws the result.
		static void Usar(string tipo, string texto, int numero, string valor)
		{
			GUI.tipo = tipo;
			GUI.texto = texto;
			GUI.numero = numero;
			GUI.valor = valor;
			GUI.vistos = 0;
			PasoGUI();
			if (GUI.tipo != null) Anotar("error no " + tipo + " " + (texto ?? numero.ToString()));
			GUI.tipo = null;
		}

		static void Mostrar(GameObject g, TextWriter salida)
		{
			salida.WriteLine(g.name + " position " + g.transform.position + " euler " + g.transform.eulerAngles);
			foreach (Component c in g.componentes)
			{
				if (c is Transform) continue;
				string linea = c.GetType().Name;
				if (c is Behaviour) linea += ((Behaviour)c).enabled ? " on" : " off";
				if (c is Renderer) linea += ((Renderer)c).enabled ? " on" : " off";
				if (c is GUITexture)
				{
					Texture t = ((GUITexture)c).texture;
					linea += " texture " + (t == null ? "none" : t.name) + " inset " + ((GUITexture)c).pixelInset;
				}
				if (c is GUIText) linea += " text " + ((GUIText)c).text;
				if (c is Animation) linea += " playing " + string.Join(",", ((Animation)c).sonando);
				if (c is Rigidbody) linea += " inertiaTensor " + ((Rigidbody)c).inertiaTensor;
				salida.WriteLine(linea);
			}
		}

		static void Ejecutar(string linea, TextWriter salida)
		{
			string[] p = linea.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			string resto = linea.Substring(p[0].Length).Trim();
			GameObject g;
			switch (p[0])
			{
				case "enter":
					Mensaje(Objeto(resto), "OnMouseEnter");
					break;
				case "exit":
					Mensaje(Objeto(resto), "OnMouseExit");
					break;
				case "click":
					g = Objeto(resto);
					Mensaje(g, "OnMouseDown");
					Mensaje(g, "OnMouseUp");
					break;
				case "drag":
					g = Objeto(p[1]);
					Mensaje(g, "OnMouseDown");
					Input.mousePosition = new Vector3(float.Parse(p[2]), float.Parse(p[3]), 0f);
					Mensaje(g, "OnMouseDrag");
					Mensaje(g, "OnMouseUp");
					break;
				case "button":
					int n;
					if (p.Length > 2 && int.TryParse(p[p.Length - 1], out n)) Usar("button", resto.Substring(0, resto.LastIndexOf(' ')).Trim(), n, null);
					else Usar("button", resto, 1, null);
					break;
				case "toggle":
					Usar("toggle", resto, 1, null);
					break;
				case "type":
					Usar("type", null, int.Parse(p[1]), resto.Substring(p[1].Length).Trim());
					break;
				case "slide":
					Usar("slide", null, int.Parse(p[1]), p[2]);
					break;
				case "key":
					Input.pulsados.Add(p[1]);
					for (int i = (int)Math.Round(float.Parse(p[2]) / Time.deltaTime); i > 0; i--) Fotograma();
					Input.pulsados.Remove(p[1]);
					break;
				case "collide":
				case "part":
					string metodo = p[0] == "collide" ? "OnCollisionEnter" : "OnCollisionExit";
					Mensaje(Objeto(p[1]), metodo);
					Mensaje(Objeto(p[2]), metodo);
					break;
				case "frames":
					for (int i = int.Parse(p[1]); i > 1; i--) Fotograma();
					break;
				case "show":
					Mostrar(Objeto(resto), salida);
					break;
				default:
					throw new ArgumentException("unknown line");
			}
		}

		static void Imprimir(TextWriter salida)
		{
			foreach (string d in GUI.dibujado) salida.WriteLine(d);
			foreach (GameObject g in GameObject.todos)
			{
				if (g.guiText != null && g.guiText.enabled) salida.WriteLine("guitext " + g.guiText.text);
			}
			foreach (string a in anotado) salida.WriteLine(a);
			anotado.Clear();
			salida.Flush();
		}

		/// <summary>
		/// Starts every script (each Start before any Update), then runs each typed line and one
		/// frame after it, until "quit" or the end of the input.
		/// </summary>
		public static void Run(TextReader entrada, TextWriter salida)
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			ATodos("Start");
			Imprimir(salida);
			string linea;
			while ((linea = entrada.ReadLine()) != null && linea.Trim() != "quit")
			{
				if (linea.Trim() == "") continue;
				salida.WriteLine("> " + linea.Trim());
				try
				{
					Ejecutar(linea.Trim(), salida);
				}
				catch (Exception e)
				{
					Anotar("error " + e.Message);
				}
				Fotograma();
				Imprimir(salida);
			}
		}
	}
}
