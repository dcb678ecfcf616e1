/*
 * A side-menu button that, when clicked, opens a GUI window where the user ticks which categories
 * of points of interest stay visible, then applies that choice by toggling renderers in the scene.
 * Start finds the sibling menu buttons and the shared tooltip object by name. The hover handlers
 * shift this button and its siblings sideways and show the tooltip, and the exit handler reverses
 * the same offsets. The static mostrarTexto flag gates everything OnGUI draws, and opening this
 * panel clears the other buttons' panel flags first. realizarFiltrado reads four name lists held
 * statically by ScriptGeneral.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class BotonFiltrado : MonoBehaviour
{
	
	public Texture2D normalTex, hoverTex;
	public GameObject ria, iconoPI, info, confi, datos;

	public BotonSivina scriptBotonSivina;
	public BotonDatos scriptBotonDatos;
	public BotonPI scriptBotonPI;
	public BotonInfo scriptBotonInfo;
	public BotonConfi scriptBotonConfi;
	public ScriptGeneral scriptScriptGeneral;
	public GameObject ayuda;
	[NonSerialized]
	public static bool mostrarTexto = false;
	public WWW w;
	
	/// <summary>
	/// Category selections bound to the window's toggles; buque, puerto, general and mercancia each
	/// decide the renderer state of one category in realizarFiltrado.
	/// </summary>
	public bool buque, puerto, general, mercancia, noFiltro;
		  
	
	public virtual void  Start (){
		ria = GameObject.Find ("BotonSivina");
		iconoPI = GameObject.Find ("BotonPI");
		info = GameObject.Find ("BotonInfo");
		confi = GameObject.Find ("BotonConfi");
		datos = GameObject.Find ("BotonDatos");
		ayuda = GameObject.Find ("MiToolTip");
	}
	
	
	public virtual void  OnMouseEnter (){
		guiTexture.texture = hoverTex;
		// This button moves 0.055 along x and each sibling moves 0.015, so the whole column
		// slides; OnMouseExit applies the exact negatives, so enter and exit must stay paired or
		// the buttons drift.
		transform.Translate (0.055f, 0, 0);
		guiTexture.pixelInset = new Rect(-1000 , -100, 354,137);
		ria.transform.Translate (0.015f, 0, 0);
		iconoPI.transform.Translate (0.015f, 0, 0);
		info.transform.Translate (0.015f, 0, 0);
		confi.transform.Translate (0.015f, 0, 0);
		datos.transform.Translate (0.015f, 0, 0);
		
		// The tooltip offset scales with the screen, e.g. at 1920x1080 it is about (-738.5, -43),
		// the height term using integer division.
		ayuda.guiText.pixelOffset = new Vector2(-Screen.width/2.6f, -Screen.height/25);
		ayuda.guiText.text = "Filtrado de puntos de interés";
		ayuda.guiText.material.color = new Color(1, 0.4f, 0);
		ayuda.guiText.enabled = true;
	}
	
	
	public virtual void  OnMouseExit (){
		guiTexture.texture = normalTex;
		transform.Translate (-0.055f, 0, 0);
		ria.transform.Translate (-0.015f, 0, 0);
		iconoPI.transform.Translate (-0.015f, 0, 0);
		info.transform.Translate (-0.015f, 0, 0);
		confi.transform.Translate (-0.015f, 0, 0);
		datos.transform.Translate (-0.015f, 0, 0);
		
		ayuda.guiText.enabled = false;
	}
	
	public virtual void  OnMouseDown (){		
		// A second click closes the panel; otherwise every other panel flag, including BotonPI's
		// separate window flag, is cleared before this one opens.
		if (mostrarTexto == true) {
			mostrarTexto = false;
		} else {
			BotonSivina.mostrarTexto = false;
			BotonDatos.mostrarTexto = false;
			BotonPI.mostrarTexto = false;
			BotonPI.mostrarVentanaPI = false;
			BotonInfo.mostrarTexto = false;
			BotonConfi.mostrarTexto = false;
			mostrarTexto = true;
		}
	}

	
	public virtual void  OnGUI (){
		
		/* Creamos la ventana en la que se nos mostrara el filtrado de PI */
		if (mostrarTexto){			
			// Rectangles are fractions of the current screen, recomputed on every OnGUI call, so
			// the layout follows resolution changes.
			if (GUI.Button (new Rect (Screen.width/1.6f, Screen.height/2.8f, Screen.width/8, Screen.height/32), "Realizar el filtrado")) {
				// With no category ticked the click only logs a message and the panel stays open.
				if (!buque && !puerto && !general && !mercancia) {
					Debug.Log ("No ha seleccionado ningun filtro");
				} else {
					realizarFiltrado ();				
					mostrarTexto = false;
				}
			}

			if (GUI.Button (new Rect (Screen.width/1.6f, Screen.height/2.2f, Screen.width/8, Screen.height/32), "Cancelar"))
				mostrarTexto = false;

			if (GUI.Button (new Rect (Screen.width/1.32f, Screen.height/5.8f, Screen.width/18, Screen.width/78), "Cerrar"))
				mostrarTexto = false;	
			// Sets all four categories to visible and applies them at once, so this works even
			// when every box is unticked.
			if (GUI.Button (new Rect (Screen.width/3.2f, Screen.height/1.8f, Screen.width/3, Screen.width/32), "Restaurar filtros")){
				puerto = true;
				general = true;
				buque = true;
				mercancia = true;
				realizarFiltrado ();
				mostrarTexto = false;
			}
		}
		
		
		// Checked again because a button above may have just closed the panel in this same pass,
		// in which case the window is skipped.
		if (mostrarTexto) {
			
			Rect t = new Rect (Screen.width/6, Screen.height/5.8f, Screen.width/1.55f, Screen.height/2);
			GUI.backgroundColor = Color.white;
			// The lambda ignores the window id and calls llenarVentana, whose rectangles are
			// relative to the window's area.
			t = GUI.Window (0, t, id => llenarVentana (), "Filtrado de puntos de interés");
		}
	}
	/* Creamos el contenido de la ventana con las opciones de filtrado */
	public virtual void  llenarVentana (){
		
		String etiqueta;
		
		etiqueta = "Seleccione el tipo de información por el que desea filtrar los puntos de interés:";
        GUI.Label(new Rect (Screen.width/20, Screen.height/15 , Screen.width/1.5f, Screen.height/5), etiqueta);
        // Each Toggle returns the new state, which is written straight back into its field so the
        // ticks persist across frames until realizarFiltrado reads them.
        buque = GUI.Toggle(new Rect(Screen.width/14 ,Screen.height/6.5f,Screen.width/3, Screen.height/30), buque, "  Buque");
        puerto = GUI.Toggle(new Rect(Screen.width/14 ,Screen.height/5.2f ,Screen.width/3, Screen.height/30), puerto, "  Puerto");
        general = GUI.Toggle(new Rect(Screen.width/14 ,Screen.height/4.3f,Screen.width/3, Screen.height/30), general, "  Vista general o área");
        mercancia = GUI.Toggle(new Rect(Screen.width/14 ,Screen.height/3.65f,Screen.width/3, Screen.height/30), mercancia, "  Mercancia");
	}
	
	/*This function shows or hides the points of interest depending on the type of information that the user has selected.
	 * For each category list, we look up every point of interest by its name, and then the object that depends on
	 * it, whose name is the category prefix followed by the point's name.
	 * */
	public virtual void  realizarFiltrado (){
		GameObject miPI;
		int tam;				
		String nombreMarcador;
		
		// Each of the four blocks applies one category flag to two objects per entry: the point
		// named in the list and its marker, e.g. a general entry X toggles both X and General_X.
		tam = ScriptGeneral.listadoPI_TipoGeneral.length;
		for (int i = 0; i < tam; i++) {
			// GameObject.Find returns null for a name with no active object, and reading renderer
			// from that null throws, so every listed point and its marker must exist in the scene.
			miPI = GameObject.Find ((string) ScriptGeneral.listadoPI_TipoGeneral [i]);
			miPI.renderer.enabled = general;
			
			nombreMarcador = "General_" + ScriptGeneral.listadoPI_TipoGeneral [i];
			miPI = GameObject.Find (nombreMarcador);
			miPI.renderer.enabled = general;
		} //end for
		
		
		tam = ScriptGeneral.listadoPI_TipoBuque.length;
		for (int i = 0; i < tam; i++) {
			miPI = GameObject.Find ((string) ScriptGeneral.listadoPI_TipoBuque [i]);
			miPI.renderer.enabled = buque;
			
			nombreMarcador = "Buque_" + ScriptGeneral.listadoPI_TipoBuque [i];
			miPI = GameObject.Find (nombreMarcador);
			miPI.renderer.enabled = buque;
		}//end for
		
		tam = ScriptGeneral.listadoPI_TipoPuerto.length;
		for (int i = 0; i < tam; i++) {
			miPI = GameObject.Find ((string) ScriptGeneral.listadoPI_TipoPuerto [i]);
			miPI.renderer.enabled = puerto;

			// Port entries use the Grua_ prefix rather than the category name, so their marker
			// objects must be named that way.
			nombreMarcador = "Grua_" + ScriptGeneral.listadoPI_TipoPuerto [i];
			miPI = GameObject.Find (nombreMarcador);
			miPI.renderer.enabled = puerto;
		}//end for

		tam = ScriptGeneral.listadoPI_TipoMercancia.length;
		for (int i = 0; i < tam; i++) {
			miPI = GameObject.Find ((string) ScriptGeneral.listadoPI_TipoMercancia [i]);
			miPI.renderer.enabled = mercancia;
			
			nombreMarcador = "Mercancia_" + ScriptGeneral.listadoPI_TipoMercancia [i];
			miPI = GameObject.Find (nombreMarcador);
			miPI.renderer.enabled = mercancia;
		}//end for
	}//end function
	
	
}
