/*
 * A side-menu button that slides the menu on hover like its sibling buttons and, on click, toggles
 * a window that lists records fetched from a server. Opening the window posts
 * action=mostrarDatosSivina to a PHP path under the host stored in PlayerPrefs and waits for the
 * reply in a coroutine. The reply is kept in w, and only after that are the other panels closed
 * and mostrarTexto set. OnGUI draws the window every frame while the flag is set. llenarVentana
 * splits the reply into fields on a separator tag, groups them ten per record and pages through
 * the records.
 */
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;

[System.Serializable]
public class BotonDatos : MonoBehaviour
{
	public Texture2D normalTex;
	public Texture2D hoverTex;
	public GameObject ria;
	public GameObject iconoPI;
	public GameObject filtro;
	public GameObject confi;
	public GameObject info;
	public BotonSivina scriptBotonSivina;
	public BotonPI scriptBotonPI;
	public BotonFiltrado scriptBotonFiltrado;
	public BotonInfo scriptBotonInfo;
	public BotonConfi scriptBotonConfi;
	public GameObject ayuda;
	
	public static bool mostrarTexto;
	
	/// <summary>
	/// This is a one-based page index that is not reset on opening, so reopening the window shows
	/// the page last viewed.
	/// </summary>
	public int pagActual = 1;
	/// <summary>
	/// It holds the last completed reply and stays null until the first opening finishes.
	/// </summary>
	public WWW w;
	
	public void Start()	
	{
		ria = GameObject.Find("BotonSivina");
		iconoPI = GameObject.Find("BotonPI");
		filtro = GameObject.Find("BotonFiltrado");
		confi = GameObject.Find("BotonConfi");
		info = GameObject.Find("BotonInfo");
		ayuda = GameObject.Find("MiToolTip");
	}
	
	public void OnMouseEnter()
	{
		guiTexture.texture = hoverTex;
		transform.Translate(0.055f, 0.0f, 0.0f);
		guiTexture.pixelInset = new Rect(-1000, 120, 354, 137);
		ria.transform.Translate(0.015f, 0.0f, 0.0f);
		iconoPI.transform.Translate(0.015f, 0.0f, 0.0f);
		filtro.transform.Translate(0.015f, 0.0f, 0.0f);
		confi.transform.Translate(0.015f, 0.0f, 0.0f);
		info.transform.Translate(0.015f, 0.0f, 0.0f);
		ayuda.guiText.pixelOffset =  new Vector2(-Screen.width/2.6f, Screen.height/4.1f);
		ayuda.guiText.text = "Listado de puntos de interés";
		ayuda.guiText.material.color = new Color(0.6f, 0.0f, 0.4f);
		ayuda.guiText.enabled = true;
	}
	
	public void OnMouseExit()
    {
		guiTexture.texture = normalTex;
		transform.Translate(-0.055f, 0.0f, 0.0f);
		ria.transform.Translate(-0.015f, 0.0f, 0.0f);
		iconoPI.transform.Translate(-0.015f, 0.0f, 0.0f);
		filtro.transform.Translate(-0.015f, 0.0f, 0.0f);
		confi.transform.Translate(-0.015f, 0.0f, 0.0f);
		info.transform.Translate(-0.015f, 0.0f, 0.0f);
		ayuda.guiText.enabled = false;
	}
	
	/// <summary>
	/// Returning IEnumerator makes Unity run this handler as a coroutine, which is what allows it
	/// to yield on the request.
	/// </summary>
	public IEnumerator OnMouseDown()
	{
		if(mostrarTexto)
		{
			mostrarTexto = false;			
		}
		else
		{
			WWWForm form = new WWWForm();
			form.AddField("action", "mostrarDatosSivina");
			// The PlayerPrefs key servidor overrides the default host, and the PHP path is
			// appended after it.
			string url = PlayerPrefs.GetString("servidor", "http://203.0.113.10") + "/virtualreality/sivina/mostrarDatosBBDD.php";
			WWW consulta = new WWW(url, form);
			// Until this yield completes, its text is not ready, so w and mostrarTexto are set
			// only afterwards; llenarVentana reads w unconditionally.
			yield return consulta;
			w = consulta;
			BotonSivina.mostrarTexto = false;
			BotonPI.mostrarTexto = false;
			BotonPI.mostrarVentanaPI = false;
			BotonFiltrado.mostrarTexto = false;
			BotonInfo.mostrarTexto = false;
			BotonConfi.mostrarTexto = false;
			mostrarTexto = true;	
		}
	}
	
	public void OnGUI()
	{
		//Cerrar la ventana
		if (mostrarTexto && GUI.Button (new Rect(Screen.width/1.077f, Screen.height/12, (Screen.width/18), (Screen.width/78)), "Cerrar"))
		{
			mostrarTexto = false;	
		}

		if (mostrarTexto)
		{
			Rect wRect = new Rect(Screen.width/13, Screen.height/12, Screen.width/1.1f, Screen.height/1.2f);
			GUI.backgroundColor = Color.white;
			wRect = GUI.Window(0, wRect, id => llenarVentana(), "Proyecto SivinaRia4D+1");
		}
	}
	
	public void llenarVentana()
	{	
		// The first row starts 70 pixels down for the button and 68 pixels down for the labels,
		// and each later record is placed 40 pixels lower.
		int pos1 = 70; int pos2 = 68; int maxPag = 1; int resto = 0; int fin;
		
		//Comprobacion del tamanyo de la ventana e indicar los resultados por pagina
		if(Screen.width > 1200 && Screen.height > 800)
		{
			// Large screens show 15 records per page and others show 10. Only fin matters here,
			// since resto is recomputed below.
			resto = 15; fin = 15;	
		}
		else
		{
			resto = 10; fin = 10;
		}
		
		// Every record takes ten consecutive fields, and the minus one drops the piece after the
		// last separator. For example, 31 pieces give (31-1)/10 = 3 records.
		string[] word = Regex.Split (w.text, "</next>");
		int total = (word.Length-1) / 10;
                
		GUI.Label (new Rect(Screen.width/32, Screen.height/30, Screen.width/5, Screen.height/5), "Identificador");
		GUI.Label (new Rect(Screen.width/8.3f, Screen.height/30, Screen.width/5, Screen.height/5), "Título del punto de interés");
		GUI.Label (new Rect(Screen.width/2.2f, Screen.height/30, Screen.width/5, Screen.height/5), "Categoría");
		GUI.Label (new Rect(Screen.width/1.75f, Screen.height/30, Screen.width/5, Screen.height/5), "Sección");
		GUI.Label (new Rect(Screen.width/1.32f, Screen.height/30, Screen.width/5, Screen.height/5), "Margen");
		GUI.Label (new Rect(Screen.width/1.2f, Screen.height/30, Screen.width/5, Screen.height/5), "Década");
		GUI.Label (new Rect(Screen.width/100, Screen.height/26, Screen.width/0.1f, Screen.height/1), "______________________________________________________________________________________________________________________________________________________________________________________");
		
		//Calculo del maximo de paginas
		maxPag = total / fin; 
		// With 23 records at 10 per page, maxPag is 2 and resto is 3, so the increment below gives
		// 3 pages. With zero records maxPag stays 0, and the > button never moves past page 1.
		resto = total % fin;
		
		if(resto > 0) maxPag++;	
		
		GUI.Label (new Rect(Screen.width/3.6f, Screen.height/1.28f, Screen.width/5, Screen.height/5), "Número de páginas: " + maxPag);
		if (GUI.Button (new Rect(Screen.width/2.5f, Screen.height/1.29f, (Screen.width/40), (Screen.width/40)), "<")) 
		{ if(pagActual > 1 ) pagActual--; }
		GUI.Label (new Rect(Screen.width/2.3f, Screen.height/1.28f, (Screen.width/40), (Screen.width/40)), pagActual.ToString());
		if (GUI.Button (new Rect(Screen.width/2.2f, Screen.height/1.29f, (Screen.width/40), (Screen.width/40)), ">")) 
		{ if(pagActual < maxPag) pagActual++; }
		
		//Calculo de los resultados por pagina
		int inicio = fin * (pagActual - 1);
		// For 23 records at 10 per page, page 3 gives inicio 20 and fin 20+3 = 23, while page 2
		// gives fin 20. The clamp below keeps fin within total if pagActual was left over from a
		// longer earlier reply.
		if(pagActual == maxPag && resto > 0) fin = inicio + resto;
		else fin = fin * pagActual;
		if(fin > total) fin = total;
		
		for(int i = inicio; i < fin; i++)
		{	
			// The fields shown per record are offsets 0, 1, 2, 4, 5 and 6. Offsets 3, 7, 8 and 9
			// are not displayed.
			GUI.Button (new Rect(Screen.width/32, pos1, 85, 30), (word[(10 * i)]));
			GUI.Label (new Rect(Screen.width/8.3f, pos2, Screen.width/3.2f, 38), (word[(10 * i) + 1]));
			GUI.Label (new Rect(Screen.width/2.2f, pos2, (Screen.width/10), 40), (word[(10 * i) + 2]));
			GUI.Label (new Rect(Screen.width/1.75f, pos2, Screen.width/5, 40), (word[(10 * i) + 4]));
			string margen = (word[(10 * i) + 5]);
			// Margin codes "1", "2" and "3" map to side labels, and any other value leaves that
			// cell blank.
			if(margen == "1")GUI.Label (new Rect(Screen.width/1.32f, pos2, 100, 40), "Derecha");
			else if(margen == "2")GUI.Label (new Rect(Screen.width/1.32f, pos2, 100, 40), "Izquierda");
			else if(margen == "3")GUI.Label (new Rect(Screen.width/1.32f, pos2, 100, 40), "Ámbas");
			GUI.Label (new Rect(Screen.width/1.2f, pos2, 100, 40), (word[(10 * i) + 6]));
			pos1 = pos1 + 40; pos2 = pos2 + 40;
		}	
	}	
}
