/*
 * Shows an information card for a clicked point of interest. A click runs the OnMouseDown
 * coroutine: unless a ray cast from the object named Nave hits something, it posts this object's
 * name to a server script, keeps the reply in w, then downloads the photo named in field 8 of that
 * reply into the FondoFotos texture. OnGUI draws the card while mostrarFicha is true and calls
 * llenarVentana, which splits w.text on "</next>" again on every call and shows the fields as
 * labels and read-only toggles. Start must run first, because it looks up the FondoFotos, Cargando
 * and ToolTipPI objects that OnMouseExit, OnMouseDown and OnGUI use.
 */
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;
[System.Serializable]
public class PuntosInteres : MonoBehaviour {
	[System.NonSerializedAttribute]
	public bool mostrarFicha = false;
	[System.NonSerializedAttribute]
	public WWW w;
	[System.NonSerializedAttribute]
	public WWW wImagen;
	[System.NonSerializedAttribute]
	public string nombrePI;
	/// <summary>
	/// Appended to the servidor preference and followed by the image file name to form the photo
	/// URL. It begins and ends with a slash because no separator is added on either side.
	/// </summary>
	public string rutaImagen = "/virtualreality/sivina/images/fotos/";
	[System.NonSerializedAttribute]
	public GameObject fondoFotos;
	
	public GameObject cargando;
	/// <summary>
	/// Set true when a click passes the ray check, and set false once the photo step ends or the
	/// card is closed.
	/// </summary>
	public bool flagCargado = false;
	[System.NonSerializedAttribute]
	public GameObject ayuda;
	[System.NonSerializedAttribute]
	public bool  uno = false;
	[System.NonSerializedAttribute]
	public bool  dos = false;
	[System.NonSerializedAttribute]
	public bool  tres = false;
	[System.NonSerializedAttribute]
	public bool  cuatro = false;
	[System.NonSerializedAttribute]
	public bool  cinco = false;
	[System.NonSerializedAttribute]
	public bool  seis = false;
	[System.NonSerializedAttribute]
	public bool  siete = false;
	[System.NonSerializedAttribute]
	public bool  ocho = false;
	[System.NonSerializedAttribute]
	public bool  nueve = false;
	[System.NonSerializedAttribute]
	public bool  diez = false;
	[System.NonSerializedAttribute]
	public bool  once = false;
	[System.NonSerializedAttribute]
	public bool  doce = false;
	[System.NonSerializedAttribute]
	public bool  trece = false;
	[System.NonSerializedAttribute]
	public bool  catorce = false;
	[System.NonSerializedAttribute]
	public bool  quince = false;
	[System.NonSerializedAttribute]
	public bool  dieciseis = false;
	[System.NonSerializedAttribute]
	public bool  diecisiete = false;
	
	 /// <summary>
	 /// Looks up the scene objects by name and sizes their GUI textures from the current screen.
	 /// Find returns null when no object has that name, so the next line would then throw.
	 /// </summary>
	 public virtual void Start ()
	{
		fondoFotos = GameObject.Find("FondoFotos");
		fondoFotos.guiTexture.enabled = false;
		// Integer division applies where both sides are ints. At 1920x1080 this gives x 128, y
		// -108, width about 548.6 and height 360.
		fondoFotos.guiTexture.pixelInset = new Rect(Screen.width/15, -Screen.height/10, Screen.width/3.5f, Screen.height/3);
		
		cargando = GameObject.Find("Cargando");
		cargando.guiTexture.enabled =false;
		// At 1920x1080: x -320, y -77 (1080/14 is truncated to 77), width about 685.7, height 90.
		cargando.guiTexture.pixelInset = new Rect(-Screen.width/6, -Screen.height/14, Screen.width/2.8f, Screen.height/12);
	  	
		ayuda = GameObject.Find("ToolTipPI");
		 
	}
	 /// <summary>
	 /// Hides the tooltip text when the pointer leaves this object's collider. This class only ever
	 /// hides it.
	 /// </summary>
	 public virtual void OnMouseExit ()
	{
		ayuda.guiText.enabled = false;
		 
	}
	 /// <summary>
	 /// Runs as a coroutine, so each yield waits for a download to finish without blocking the
	 /// frame. A second click starts another coroutine that runs alongside the first.
	 /// </summary>
	 public virtual IEnumerator OnMouseDown ()
	{
		RaycastHit hit = new RaycastHit();
		// The ray starts 28 world units above the Nave object and points along its local up axis,
		// with unlimited range and layer mask -1 (every layer). Any hit skips the request
		// entirely, so the click does nothing.
		if (!(Physics.Raycast(GameObject.Find("Nave").transform.position+new Vector3(0, 28, 0), GameObject.Find("Nave").transform.up, out hit, float.PositiveInfinity, -1)))
		{
			flagCargado = true;
			WWWForm form = new WWWForm();
			form.AddField("nombre", name);
			// The stored int defaults to 1, so a missing key counts as true. ToBoolean maps 0 to
			// false and any other value to true.
			bool isOn = System.Convert.ToBoolean(PlayerPrefs.GetInt("pulg", 1));
			nombrePI=gameObject.name;
			// Sent as the text "True" or "False", because that is what Convert.ToString gives for
			// a bool.
			form.AddField("pulgON",System.Convert.ToString(isOn));
		
		// The servidor preference must hold a scheme and host with no trailing slash, because the
		// script path that follows already starts with one.
		string url = PlayerPrefs.GetString("servidor", "http://203.0.113.10") + "/virtualreality/sivina/asociarfotos.php";

		
		WWW consulta = new WWW(url, form);
		
		// Waits until the POST completes. The error check right after covers network and HTTP
		// failures.
		yield return consulta;
		if (consulta.error != null) 
		{
			Debug.Log("There was an error sending request: " + consulta.error);
			yield break;
		}
		// w and the card are set only after the request has succeeded, so OnGUI never reads an
		// unfinished or failed reply, even when the card is already open, and a failed request
		// opens no card.
		w = consulta;
		mostrarFicha = true;
		Debug.Log("WWW Request: " + w.text);
		// The loading image stays visible while the photo downloads, and it is hidden again once
		// that step ends.
		cargando.guiTexture.enabled = true;
		// Fields are separated by the literal text "</next>". Field 8 names the image, and the
		// reply needs at least nine fields here, or indexing throws.
		string[] partes = Regex.Split(w.text, "</next>");
		string nombreImagen = partes[8];
		// The photo URL is the server, the base path and field 8. For example, "foto1.jpg" becomes
		// servidor + rutaImagen + "foto1.jpg". An empty field 8 requests the folder path itself.
		string url2 = (PlayerPrefs.GetString("servidor", "http://203.0.113.10")+rutaImagen+nombreImagen);
		wImagen = new WWW(url2);
		// Waits for the image download before swapping the texture, so the card shows no
		// half-loaded photo.
		yield return wImagen;
		if (wImagen.error != null) {
			Debug.Log("There was an error sending request: " + wImagen.error);
			// A failed download falls back to the "noPhoto" asset in a Resources folder. If that
			// asset is missing, the cast gives null and the texture is cleared.
			fondoFotos.guiTexture.texture = Resources.Load("noPhoto") as Texture;
		}else{
			fondoFotos.guiTexture.texture = wImagen.texture;
		}
		// This step runs whether the photo came from the server or from the fallback.
		flagCargado = false;
		fondoFotos.guiTexture.enabled = true;
		cargando.guiTexture.enabled = false;
		}
	}
	 /// <summary>
	 /// Called by Unity several times per frame, once for each GUI event. All drawing is rebuilt on
	 /// each call from mostrarFicha and w.
	 /// </summary>
	 public virtual void OnGUI ()
	{
		// The && short-circuits, so the Cerrar button is drawn and checked only while the card is
		// open. At 1920x1080 it sits at x about 1561, y 108, width 106 and height 24, since
		// 1920/18 and 1920/78 are integer divisions.
		if (mostrarFicha == true && GUI.Button(new Rect(Screen.width/1.23f, Screen.height/10,Screen.width/18, Screen.width/78), "Cerrar"))
		{
			mostrarFicha = false;
			fondoFotos.guiTexture.enabled = false;
			// Closing hides the photo and clears flagCargado. w keeps the old reply, but nothing
			// reads it until the next successful request.
			flagCargado = false;
		}
		if (mostrarFicha == true)
		{
			// Built again from the screen size on every call. At 1920x1080 it is x 192, y 108,
			// width about 1476.9, height about 771.4.
			Rect ventanaFicha = new Rect(Screen.width/10, Screen.height/10, Screen.width / 1.3f, Screen.height / 1.4f);
			GUI.backgroundColor = Color.white;
			// Window id 0 identifies this window to Unity. The returned rect goes into a local
			// that is rebuilt on the next call, so the window stays where this code places it.
			ventanaFicha = GUI.Window(0, ventanaFicha, id => llenarVentana(), "Información sobre el punto de interés seleccionado");
		}
	}
	 /// <summary>
	 /// Draws the card body inside the window, using coordinates relative to the window. It reads
	 /// w.text and assumes the reply has at least ten "&lt;/next&gt;"-separated fields; fewer make
	 /// an index throw an IndexOutOfRangeException.
	 /// </summary>
	 public virtual void llenarVentana ()
	{
		string identificativo = null;
		string titulo = null;
		string tipo = null;
		string seccion = null;
		string margen = null;
		string decada = null;
		string descripcion = null;
		// The split is repeated on every GUI event, so the card always reflects the current w.
		string[] partes = Regex.Split(w.text, "</next>");

		identificativo = partes[0];
		titulo = partes[1];
		tipo = partes[2];
		// Field 3 is skipped and field 8 is used only for the photo URL in OnMouseDown.
		seccion = partes[4];
		margen = partes[5];
		decada = partes[6];
		descripcion = partes[7];
		// Field 9 holds comma-separated topónimo codes, for example "3,7".
		string topos = partes[9];
		GUI.Label(new Rect(Screen.width/51, Screen.height/19, Screen.width / 5, Screen.height / 5), "Identificativo:");
		GUI.Label(new Rect(Screen.width/11, Screen.height/19, Screen.width / 5, Screen.height / 5), identificativo);
		GUI.Label(new Rect(Screen.width/51, Screen.height/11, Screen.width / 5, Screen.height / 5), "Título:");
		GUI.Label(new Rect(Screen.width/11, Screen.height/11, Screen.width / 1.1f, Screen.height / 15), titulo);
		GUI.Label(new Rect(Screen.width/51, Screen.height/7, Screen.width / 5, Screen.height / 5), "Sección:");
		GUI.Label(new Rect(Screen.width/11, Screen.height/7, Screen.width / 1.1f, Screen.height / 5), seccion);
		GUI.Label(new Rect(Screen.width/51, Screen.height/5.5f, Screen.width / 5, Screen.height / 5), "Categoria:");
		// The toggles only display state: their return values are discarded, so a click on one
		// changes nothing. Any tipo other than "Buque", "Puerto" or "Mercancia", including an
		// empty field, checks "General".
		if (tipo == "Buque") {
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/5.5f, Screen.width/2, Screen.height/2), true, " Buque");
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/4.9f, Screen.width/2, Screen.height/2), false, " Puerto");
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/4.4f, Screen.width/2, Screen.height/2), false, " General");
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.98f, Screen.width/2, Screen.height/2), false, " Mercancia");
 	 	} else { 
			if (tipo == "Puerto") {
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/5.5f, Screen.width/2, Screen.height/2), false, " Buque");
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/4.9f, Screen.width/2, Screen.height/2), true, " Puerto");
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/4.4f, Screen.width/2, Screen.height/2), false, " General");
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.98f, Screen.width/2, Screen.height/2), false, " Mercancia");
  		} else { 
			if (tipo == "Mercancia") {
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/5.5f, Screen.width/2, Screen.height/2), false, " Buque");
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/4.9f, Screen.width/2, Screen.height/2), false, " Puerto");
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/4.4f, Screen.width/2, Screen.height/2), false, " General");
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.98f, Screen.width/2, Screen.height/2), true, " Mercancia");
  		} else { 
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/5.5f, Screen.width/2, Screen.height/2), false, " Buque");
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/4.9f, Screen.width/2, Screen.height/2), false, " Puerto");
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/4.4f, Screen.width/2, Screen.height/2), true, " General");
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.98f, Screen.width/2, Screen.height/2), false, " Mercancia");
	  }
 }
 }
		GUI.Label(new Rect(Screen.width/5, Screen.height/5.5f, Screen.width / 5, Screen.height / 5), "Margen:");
		// Codes "1" to "3" check one of the three margin options. Any other value draws none of
		// them, and only the "Margen:" label is shown.
		if (margen == "1") {
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/5.5f, Screen.width / 5, Screen.height / 5), true, " Derecha");
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/4.9f, Screen.width / 5, Screen.height / 5), false, " Izquierda");
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/4.4f, Screen.width / 5, Screen.height / 5), false, " Ámbas");
		} else { 
			if (margen == "2") {
				GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/5.5f, Screen.width / 5, Screen.height / 5), false, " Derecha");
				GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/4.9f, Screen.width / 5, Screen.height / 5), true, " Izquierda");
				GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/4.4f, Screen.width / 5, Screen.height / 5), false, " Ámbas");
  		} else { 
			if (margen == "3") {
				GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/5.5f, Screen.width / 5, Screen.height / 5), false, " Derecha");
				GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/4.9f, Screen.width / 5, Screen.height / 5), false, " Izquierda");
				GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/4.4f, Screen.width / 5, Screen.height / 5), true, " Ámbas");
  		}
 	}
 }
		GUI.Label(new Rect(Screen.width/51, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), "Década:");
		// Codes "1" to "7" each check one of seven period options laid out in two columns. Any
		// other value draws no period toggles at all.
		if (decada == "1") {
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), true, " 1878 a 1900");
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), false, " 1901 a 1920");
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), false, " 1921 a 1940");
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.75f, Screen.width / 5, Screen.height / 5), false, " 1941 a 1960");
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), false, " 1961 a 1980");
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), false, " 1981 a 2000");
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), false, " 2001 a 2010");
		} else { 
			if (decada == "2") {
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), false, " 1878 a 1900");
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), true, " 1901 a 1920");
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), false, " 1921 a 1940");
				GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.75f, Screen.width / 5, Screen.height / 5), false, " 1941 a 1960");
				GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), false, " 1961 a 1980");
				GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), false, " 1981 a 2000");
				GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), false, " 2001 a 2010");
			} else { 
				if (decada == "3") {
					GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), false, " 1878 a 1900");
					GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), false, " 1901 a 1920");
					GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), true, " 1921 a 1940");
					GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.75f, Screen.width / 5, Screen.height / 5), false, " 1941 a 1960");
					GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), false, " 1961 a 1980");
					GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), false, " 1981 a 2000");
					GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), false, " 2001 a 2010");
				} else { 
					if (decada == "4") {
						GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), false, " 1878 a 1900");
						GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), false, " 1901 a 1920");
						GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), false, " 1921 a 1940");
						GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.75f, Screen.width / 5, Screen.height / 5), true, " 1941 a 1960");
						GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), false, " 1961 a 1980");
						GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), false, " 1981 a 2000");
						GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), false, " 2001 a 2010");
					} else { 
						if (decada == "5") {
							GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), false, " 1878 a 1900");
							GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), false, " 1901 a 1920");
							GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), false, " 1921 a 1940");
							GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.75f, Screen.width / 5, Screen.height / 5), false, " 1941 a 1960");
							GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), true, " 1961 a 1980");
							GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), false, " 1981 a 2000");
							GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), false, " 2001 a 2010");
						} else { 
							if (decada == "6") {
								GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), false, " 1878 a 1900");
								GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), false, " 1901 a 1920");
								GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), false, " 1921 a 1940");
								GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.75f, Screen.width / 5, Screen.height / 5), false, " 1941 a 1960");
								GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), false, " 1961 a 1980");
								GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), true, " 1981 a 2000");
								GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), false, " 2001 a 2010");
							} else { 
								if (decada == "7") {
									GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), false, " 1878 a 1900");
									GUI.Toggle(new Rect(Screen.width/11, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), false, " 1901 a 1920");
									GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), false, " 1921 a 1940");
									GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.75f, Screen.width / 5, Screen.height / 5), false, " 1941 a 1960");
									GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.4f, Screen.width / 5, Screen.height / 5), false, " 1961 a 1980");
									GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/3.15f, Screen.width / 5, Screen.height / 5), false, " 1981 a 2000");
									GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.93f, Screen.width / 5, Screen.height / 5), true, " 2001 a 2010");
								}
							}
						}
		 }
 }
 }
 }
		GUI.Label(new Rect(Screen.width/51, Screen.height/2.5f, Screen.width / 5, Screen.height / 5), "Topónimos:");
		// The split does no trimming, so "3, 7" yields " 7", which matches no code. An empty field
		// gives one empty entry that matches nothing.
		string[] splitTopos = topos.Split(',');
		int i;
		for (i=0; i<splitTopos.Length; i++) {
			var toponimo = splitTopos[i];
			// Each exact code from "1" to "17" sets its own flag, and other entries are ignored.
			// For "3,7" the loop sets tres and siete. Because the flags are fields and are never
			// cleared, codes from an earlier card stay checked on later cards.
			if (toponimo == "1")
				uno = true; else 
				if (toponimo == "2")
					dos = true; else 
					if (toponimo == "3")
						tres = true; else 
						if (toponimo == "4")
							cuatro = true; else 
							if (toponimo == "5")
								cinco = true; else 
								if (toponimo == "6")
									seis = true; else 
									if (toponimo == "7")
										siete = true; else 
										if (toponimo == "8")
											ocho = true; else 
											if (toponimo == "9")
												nueve = true; else 
												if (toponimo == "10")
													diez = true; else 
													if (toponimo == "11")
														once = true; else 
														if (toponimo == "12")
															doce = true; else 
															if (toponimo == "13")
																trece = true; else 
																if (toponimo == "14")
																	catorce = true; else 
																	if (toponimo == "15")
																		quince = true; else 
																		if (toponimo == "16")
																			dieciseis = true; else 
																			if (toponimo == "17")
																				diecisiete = true;
 		}
		// Each flag picks whether its checkbox is drawn checked. The checkboxes form three columns
		// at x = width/11, width/3.8 and width/2.75, with rows from height/2.5 downwards.
		if (uno) 
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.5f, Screen.width / 5, Screen.height / 5), true, " Abando"); else
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.5f, Screen.width / 5, Screen.height / 5), false, " Abando");
		if (dos) 
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.36f, Screen.width / 5, Screen.height / 5), true, " Cementerio de los ingleses"); else
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.36f, Screen.width / 5, Screen.height / 5), false, " Cementerio de los ingleses");
		if (tres) 
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.24f, Screen.width / 5, Screen.height / 5), true, " Universidad de Deusto"); else
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.24f, Screen.width / 5, Screen.height / 5), false, " Universidad de Deusto");
		if (cuatro) 
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.12f, Screen.width / 5, Screen.height / 5), true, " Euskalduna"); else
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.12f, Screen.width / 5, Screen.height / 5), false, " Euskalduna");
		if (cinco)
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.02f, Screen.width / 5, Screen.height / 5), true, " Canal de Deusto"); else
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/2.02f, Screen.width / 5, Screen.height / 5), false, " Canal de Deusto");
		if (seis)
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/1.92f, Screen.width / 5, Screen.height / 5), true, " Zorrotzaurre"); else
			GUI.Toggle(new Rect(Screen.width/11, Screen.height/1.92f, Screen.width / 5, Screen.height / 5), false, " Zorrotzaurre");
			
		// Second column, for codes 7 to 12.
		if (siete)
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.5f, Screen.width / 5, Screen.height / 5), true, " Deusto"); else
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.5f, Screen.width / 5, Screen.height / 5), false, " Deusto");
		if (ocho) 
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.36f, Screen.width / 5, Screen.height / 5), true, " Lamiako"); else
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.36f, Screen.width / 5, Screen.height / 5), false, " Lamiako");
		if (nueve) 
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.24f, Screen.width / 5, Screen.height / 5), true, " Portugalete"); else
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.24f, Screen.width / 5, Screen.height / 5), false, " Portugalete");
		if (diez) 
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.12f, Screen.width / 5, Screen.height / 5), true, " Las Arenas"); else
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.12f, Screen.width / 5, Screen.height / 5), false, " Las Arenas");
		if (once)
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.02f, Screen.width / 5, Screen.height / 5), true, " Sestao"); else
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/2.02f, Screen.width / 5, Screen.height / 5), false, " Sestao");
		if (doce)
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/1.92f, Screen.width / 5, Screen.height / 5), true, " Axpe"); else
			GUI.Toggle(new Rect(Screen.width/3.8f, Screen.height/1.92f, Screen.width / 5, Screen.height / 5), false, " Axpe");
			
		// Third column, for codes 13 to 17. It has five rows, one fewer than the first two
		// columns.
		if (trece) 
			GUI.Toggle(new Rect(Screen.width/2.75f, Screen.height/2.5f, Screen.width / 5, Screen.height / 5), true, " Lutxana"); else
			GUI.Toggle(new Rect(Screen.width/2.75f, Screen.height/2.5f, Screen.width / 5, Screen.height / 5), false, " Lutxana");
		if (catorce) 
			GUI.Toggle(new Rect(Screen.width/2.75f, Screen.height/2.36f, Screen.width / 5, Screen.height / 5), true, " Santurtxi"); else
			GUI.Toggle(new Rect(Screen.width/2.75f, Screen.height/2.36f, Screen.width / 5, Screen.height / 5), false, " Santurtxi");
		if (quince)
			GUI.Toggle(new Rect(Screen.width/2.75f, Screen.height/2.24f, Screen.width / 5, Screen.height / 5), true, " Puerto Exterior"); else
			GUI.Toggle(new Rect(Screen.width/2.75f, Screen.height/2.24f, Screen.width / 5, Screen.height / 5), false, " Puerto Exterior");
		if (dieciseis) 
			GUI.Toggle(new Rect(Screen.width/2.75f, Screen.height/2.12f, Screen.width / 5, Screen.height / 5), true, " Elorrieta"); else
			GUI.Toggle(new Rect(Screen.width/2.75f, Screen.height/2.12f, Screen.width / 5, Screen.height / 5), false, " Elorrieta");
		if (diecisiete)
			GUI.Toggle(new Rect(Screen.width/2.75f, Screen.height/2.02f, Screen.width / 5, Screen.height / 5), true, " Zorroza"); else
			GUI.Toggle(new Rect(Screen.width/2.75f, Screen.height/2.02f, Screen.width / 5, Screen.height / 5), false, " Zorroza");

		GUI.Label(new Rect(Screen.width/51, Screen.height/1.78f, Screen.width / 5, Screen.height / 5), "Descripción:");
		// The description gets a label width/1.6 wide, so long text wraps inside the label's area.
		GUI.Label(new Rect(Screen.width/11, Screen.height/1.78f, Screen.width / 1.6f, Screen.height / 5), descripcion);
	}
}
