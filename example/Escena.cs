// The start: builds in code the scene that the scripts look up by name (the part that Unity's
// scene file plays), gives the player its settings from key=value arguments, and runs the player
// on the typed lines of standard input.
using System;
using System.Reflection;
using UnityEngine;

public static class Escena
{
	public static void Main(string[] args)
	{
		foreach (string arg in args)
		{
			int igual = arg.IndexOf('=');
			if (igual > 0) PlayerPrefs.SetString(arg.Substring(0, igual), arg.Substring(igual + 1));
		}
		Construir();
		Player.Run(Console.In, Console.Out);
	}

	static Texture2D Textura(string nombre)
	{
		Texture2D textura = new Texture2D(1, 1);
		textura.name = nombre;
		return textura;
	}

	static GameObject Objeto(string nombre, GameObject padre, float x, float y, float z)
	{
		GameObject g = new GameObject(nombre);
		if (padre != null) g.transform.parent = padre.transform;
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static GameObject Imagen(string nombre)
	{
		GameObject g = new GameObject(nombre);
		g.AddComponent<GUITexture>().texture = Textura(nombre);
		return g;
	}

	// An image with its script, and the script's normal and hover textures where it has them.
	static GameObject Boton<T>(string nombre) where T : MonoBehaviour, new()
	{
		GameObject g = Imagen(nombre);
		T script = g.AddComponent<T>();
		FieldInfo normal = typeof(T).GetField("normalTex");
		if (normal != null)
		{
			normal.SetValue(script, g.guiTexture.texture);
			typeof(T).GetField("hoverTex").SetValue(script, Textura(nombre + "Hover"));
		}
		return g;
	}

	static void Texto(string nombre)
	{
		new GameObject(nombre).AddComponent<GUIText>().enabled = false;
	}

	// A point of interest, named by its id on the data server, and its marker.
	static void Punto(string id, string prefijo, float x, float y, float z)
	{
		GameObject punto = Objeto(id, null, x, y, z);
		punto.AddComponent<Renderer>();
		punto.AddComponent<PuntosInteres>();
		Objeto(prefijo + id, null, x, y + 4f, z).AddComponent<Renderer>();
	}

	static void Construir()
	{
		Boton<BotonSivina>("BotonSivina");
		Boton<BotonDatos>("BotonDatos");
		Boton<BotonPI>("BotonPI");
		Boton<BotonFiltrado>("BotonFiltrado");
		Boton<BotonInfo>("BotonInfo");
		Boton<BotonConfi>("BotonConfi");
		Boton<BotonCerrar>("BotonCerrar");
		Boton<PanelDatos>("FondoDatos");
		Imagen("OnAuto");
		Boton<OffAuto>("OffAuto");
		Imagen("OnManual");
		Boton<OffManual>("OffManual");
		foreach (string info in new string[] { "InfoSivina", "InfoDatos", "InfoPI", "InfoFiltro", "InfoInfo", "InfoConfi", "InfoTimon", "InfoAuto", "InfoManual" })
		{
			Imagen(info);
		}
		Imagen("FondoFotos");
		Imagen("Cargando");
		Boton<BotonAdelante>("BotonAdelante");
		Boton<BotonAtras>("BotonAtras");
		Boton<BotonDerecha>("BotonDerecha");
		Boton<BotonIzquierda>("BotonIzquierda");
		Boton<BotonAdeDere>("BotonAdeDere");
		Boton<BotonAdeIzq>("BotonAdeIzq");
		Boton<BotonAtrasDere>("BotonAtrasDere");
		Boton<BotonAtrasIzq>("BotonAtrasIzq");
		Boton<BotonLogoBrinoRex>("BotonLogoBrinoRex");
		Boton<BotonLogoMinisterio>("BotonLogoMinisterio");
		Boton<BotonLogoQuatevia>("BotonLogoQuatevia");
		Texto("MiToolTip");
		Texto("ToolTipPI");

		// The river section: the boat heads along its negative X, with the hooks of the tour
		// ahead of it and the dummy between them.
		GameObject tramo = Objeto("Tramo02", null, 0f, 0f, 0f);
		GameObject barco = Objeto("BarcoRia4D", tramo, 0f, 0f, 0f);
		// The boat and the hooks are Z-up models: the scripts turn them about their local Z.
		barco.transform.rotation = Quaternion.Euler(270f, 0f, 0f);
		barco.AddComponent<Renderer>();
		barco.AddComponent<Rigidbody>();
		barco.AddComponent<ColisionBarco>();
		barco.AddComponent<TrackBarco_Tramo02>();
		Objeto("CamaraBarco", barco, 8f, 3f, 0f);
		GameObject gancho = Objeto("Gancho", tramo, -20f, 0f, 0f);
		gancho.transform.rotation = barco.transform.rotation;
		gancho.AddComponent<Animation>();
		GameObject ganchoEnfocar = Objeto("GanchoEnfocar", tramo, -30f, 0f, 0f);
		ganchoEnfocar.transform.rotation = barco.transform.rotation;
		ganchoEnfocar.AddComponent<Animation>();
		Objeto("Dummy", tramo, -10f, 0f, 0f).AddComponent<TrackDummy_Tramo02>();

		GameObject chincheta = Objeto("Chincheta", null, 0f, 3f, -10f);
		chincheta.AddComponent<Renderer>();
		// A drag's offsets are measured from the middle of the screen.
		IconoChincheta icono = chincheta.AddComponent<IconoChincheta>();
		icono.iniX = Screen.width / 2;
		icono.iniY = Screen.height / 2;
		Objeto("Nave", null, 300f, 0f, 300f);
		Objeto("ParedInicial", null, 30f, 0f, 0f).AddComponent<ParedInicial>();
		Objeto("ParedFinal", null, -400f, 0f, 0f).AddComponent<ParedFinal>();

		// One point of each category, as the data server's puntos.txt holds them.
		Punto("1", "General_", -60f, 2f, 25f);
		Punto("2", "Buque_", -90f, 1f, -20f);
		Punto("3", "Grua_", -130f, 12f, 30f);
		Punto("4", "Mercancia_", -170f, 2f, -25f);

		new GameObject("ScriptGeneral").AddComponent<ScriptGeneral>();
		new GameObject("GestionDatosNuevoPI").AddComponent<GestionDatosNuevoPI>();
	}
}
