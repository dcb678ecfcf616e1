/*
 * Draws the new point's form only while the static mostrarVentana flag is on. Each OnGUI pass
 * redraws every control from this script's fields and stores back what the controls return, so the
 * fields carry the form from pass to pass. Guardar starts guardarPunto, which posts the fields and
 * the pin's position, and then calls terminar; Cancelar only calls terminar. Start must find an
 * object named Chincheta, because guardarPunto and terminar both use it.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Data window of a new point of interest, opened from BotonPI once the pin is placed. "Guardar"
/// sends the fields that the list and the card show, with the pin's position, to the server;
/// "Guardar" and "Cancelar" both end the process.
/// </summary>
[System.Serializable]
public class GestionDatosNuevoPI : MonoBehaviour
{
	public static bool mostrarVentana;
	public GameObject chincheta;
	public WWW w;
	public string titulo = "";
	public string seccion = "";
	public string descripcion = "";
	public string foto = "";
	// Indexes into the lists below: the server gets the category's name, and codes from 1 for the
	// rest, as the card reads them.
	public int categoria = 2;
	public int margen;
	public int decada;
	/// <summary>
	/// There is one flag for each name in nombresToponimos, and llenarVentana walks both by the
	/// same index, so the two must keep the same length (17).
	/// </summary>
	public bool[] toponimos = new bool[17];
	
	string[] categorias = {"Buque", "Puerto", "General", "Mercancia"};
	string[] margenes = {"Derecha", "Izquierda", "Ámbas"};
	string[] decadas = {"1878 a 1900", "1901 a 1920", "1921 a 1940", "1941 a 1960", "1961 a 1980", "1981 a 2000", "2001 a 2010"};
	string[] nombresToponimos = {"Abando", "Cementerio de los ingleses", "Universidad de Deusto", "Euskalduna", "Canal de Deusto",
		"Zorrotzaurre", "Deusto", "Lamiako", "Portugalete", "Las Arenas", "Sestao", "Axpe", "Lutxana", "Santurtxi",
		"Puerto Exterior", "Elorrieta", "Zorroza"};
	
	public void Start()
	{
		chincheta = GameObject.Find("Chincheta");
	}
	
	public void OnGUI()
	{
		if (mostrarVentana)
		{
			// The position uses integer division, so on a 1024x768 screen the window starts at
			// (102, 64) and is 819.2 by 640.
			Rect wRect = new Rect(Screen.width/10, Screen.height/12, Screen.width/1.25f, Screen.height/1.2f);
			GUI.backgroundColor = Color.white;
			wRect = GUI.Window(0, wRect, id => llenarVentana(), "Datos del nuevo punto de interés");
		}
	}
	
	public void llenarVentana()
	{
		GUI.Label(new Rect(Screen.width/51, Screen.height/19, Screen.width/5, Screen.height/30), "Título:");
		titulo = GUI.TextField(new Rect(Screen.width/11, Screen.height/19, Screen.width/2, Screen.height/30), titulo, 100);
		GUI.Label(new Rect(Screen.width/51, Screen.height/11, Screen.width/5, Screen.height/30), "Sección:");
		seccion = GUI.TextField(new Rect(Screen.width/11, Screen.height/11, Screen.width/2, Screen.height/30), seccion, 100);
		GUI.Label(new Rect(Screen.width/51, Screen.height/7, Screen.width/5, Screen.height/30), "Categoria:");
		categoria = elegirUno(categorias, categoria, Screen.width/11);
		GUI.Label(new Rect(Screen.width/5, Screen.height/7, Screen.width/5, Screen.height/30), "Margen:");
		margen = elegirUno(margenes, margen, Screen.width/3.8f);
		GUI.Label(new Rect(Screen.width/2.75f, Screen.height/7, Screen.width/5, Screen.height/30), "Década:");
		decada = elegirUno(decadas, decada, Screen.width/2.2f);
		GUI.Label(new Rect(Screen.width/51, Screen.height/2.9f, Screen.width/5, Screen.height/30), "Topónimos:");
		for (int i = 0; i < nombresToponimos.Length; i++)
		{
			// The names fill three columns of six, top to bottom: i / 6 picks the column and i % 6
			// the row. For example, i = 13 sits in column 2, row 1, at x = 93 + 409 = 502.
			toponimos[i] = GUI.Toggle(new Rect(Screen.width/11 + (i / 6) * Screen.width/5, Screen.height/2.9f + (i % 6) * Screen.height/32, Screen.width/5, Screen.height/30), toponimos[i], " " + nombresToponimos[i]);
		}
		GUI.Label(new Rect(Screen.width/51, Screen.height/1.8f, Screen.width/5, Screen.height/30), "Descripción:");
		descripcion = GUI.TextField(new Rect(Screen.width/11, Screen.height/1.8f, Screen.width/1.6f, Screen.height/30), descripcion, 1000);
		GUI.Label(new Rect(Screen.width/51, Screen.height/1.65f, Screen.width/5, Screen.height/30), "Foto:");
		foto = GUI.TextField(new Rect(Screen.width/11, Screen.height/1.65f, Screen.width/4, Screen.height/30), foto, 100);
		
		// StartCoroutine runs guardarPunto at once up to its first yield, so the fields and the
		// pin's position are read before terminar hides the pin.
		if (GUI.Button(new Rect(Screen.width/4, Screen.height/1.45f, Screen.width/6, Screen.height/30), "Guardar"))
		{
			StartCoroutine(guardarPunto());
			terminar();
		}
		if (GUI.Button(new Rect(Screen.width/2.2f, Screen.height/1.45f, Screen.width/6, Screen.height/30), "Cancelar"))
		{
			terminar();
		}
	}
	
	// A column of toggles of which only one stays ticked, as the card shows them; returns its index.
	int elegirUno(string[] opciones, int elegido, float x)
	{
		for (int i = 0; i < opciones.Length; i++)
		{
			// Only a click on an unticked option changes the choice. Clicking the ticked one makes
			// Toggle return false, which leaves elegido as it is. Because elegido changes inside
			// the loop, the old choice is drawn unticked in the same pass.
			if (GUI.Toggle(new Rect(x, Screen.height/7 + i * Screen.height/32, Screen.width/5, Screen.height/30), i == elegido, " " + opciones[i]) && i != elegido)
				elegido = i;
		}
		return elegido;
	}
	
	public IEnumerator guardarPunto()
	{
		Vector3 posicion = chincheta.transform.position;
		string marcados = "";
		for (int i = 0; i < toponimos.Length; i++)
		{
			// Codes start at 1 and are separated by commas. Ticking indexes 0 and 3 gives "1,4";
			// ticking none gives an empty string.
			if (toponimos[i]) marcados += (marcados == "" ? "" : ",") + (i + 1);
		}
		WWWForm form = new WWWForm();
		form.AddField("action", "nuevoPuntoInteres");
		form.AddField("titulo", titulo);
		form.AddField("tipo", categorias[categoria]);
		// A pin at (0, 3, -10) is sent as "0,3,-10", with each float written in the current
		// culture's format.
		form.AddField("posicion", posicion.x + "," + posicion.y + "," + posicion.z);
		form.AddField("seccion", seccion);
		// Indexes are sent from 1, so index 1 (Izquierda) is sent as "2".
		form.AddField("margen", (margen + 1).ToString());
		form.AddField("decada", (decada + 1).ToString());
		form.AddField("descripcion", descripcion);
		form.AddField("foto", foto);
		form.AddField("toponimos", marcados);
		string url = PlayerPrefs.GetString("servidor", "http://203.0.113.10") + "/virtualreality/sivina/mostrarDatosBBDD.php";
		w = new WWW(url, form);
		yield return w;
		// A failed request is only logged, because the window has already closed by the time it
		// fails.
		if (w.error != null)
		{
			Debug.Log("There was an error sending request: " + w.error);
		}
	}
	
	// Ends the new-point process either way, so BotonPI's admin window can open again.
	public void terminar()
	{
		// The text fields, choices and toggles are not reset here, so the next window opens
		// showing the last values.
		mostrarVentana = false;
		BotonPI.readyMeterDatos = false;
		BotonPI.procesoNuevoPIFinalizado = true;
		chincheta.renderer.enabled = false;
	}
}
