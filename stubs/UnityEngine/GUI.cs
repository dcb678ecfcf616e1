// Stand-in of the Unity 4 engine: the immediate-mode GUI. Each call records what it draws; during
// the player's event pass, the control that a typed line names answers as if the user used it.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class GUI
	{
		public delegate void WindowFunction(int id);

		public static Color backgroundColor;

		internal static readonly List<string> dibujado = new List<string>();

		// The typed line's control: its kind ("button", "toggle", "type" or "slide"; null once
		// used), its text (buttons and toggles), which of the matching ones (from 1) and the value
		// typed or slid.
		internal static string tipo;
		internal static string texto;
		internal static int numero;
		internal static string valor;
		internal static int vistos;

		static bool Usado(string clase, string etiqueta)
		{
			if (tipo != clase || (texto != null && texto != etiqueta.Trim())) return false;
			vistos++;
			if (vistos != numero) return false;
			tipo = null;
			return true;
		}

		public static bool Button(Rect position, string text)
		{
			dibujado.Add("button " + text);
			return Usado("button", text);
		}

		public static bool Toggle(Rect position, bool value, string text)
		{
			if (Usado("toggle", text)) value = !value;
			dibujado.Add("toggle " + (value ? "[x] " : "[ ] ") + text.Trim());
			return value;
		}

		public static void Label(Rect position, string text)
		{
			dibujado.Add("label " + text);
		}

		static string Escrito(string actual, int maxLength)
		{
			if (!Usado("type", "")) return actual;
			return valor.Length > maxLength ? valor.Substring(0, maxLength) : valor;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			text = Escrito(text, maxLength);
			dibujado.Add("field " + text);
			return text;
		}

		public static string PasswordField(Rect position, string password, char maskChar, int maxLength)
		{
			password = Escrito(password, maxLength);
			dibujado.Add("field " + new string(maskChar, password.Length));
			return password;
		}

		public static string TextArea(Rect position, string text)
		{
			dibujado.Add("textarea " + text);
			return text;
		}

		/// <summary>
		/// Clamps only the value that the user slides, as Unity does.
		/// </summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (Usado("slide", "")) value = Math.Clamp(float.Parse(valor, CultureInfo.InvariantCulture), leftValue, rightValue);
			dibujado.Add("slider " + value.ToString(CultureInfo.InvariantCulture));
			return value;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			dibujado.Add("window " + text);
			func(id);
			return clientRect;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			return scrollPosition;
		}

		public static void EndScrollView()
		{
		}
	}
}
