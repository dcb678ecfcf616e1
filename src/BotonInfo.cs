/*
 * A side-menu help button that, when clicked, shows a window of explanatory labels together with
 * help images placed around the screen. Start finds the sibling buttons, nine help-image objects
 * and the shared tooltip by name, then hides the images. The hover handlers shift this button and
 * its siblings sideways and show the tooltip, and the exit handler reverses them. The static
 * mostrarTexto flag decides whether OnGUI draws the window and, on every GUI pass, whether the
 * help images are enabled. Update lays those images out again every frame from the current screen
 * size.
 */
using System;
using UnityEngine;

[Serializable]
public class BotonInfo : MonoBehaviour
{
	
	public Texture2D normalTex, hoverTex;
	public GameObject ria, iconoPI, filtro, confi, datos;
	
	public BotonSivina scriptBotonSivina;
	public BotonDatos scriptBotonDatos;
	public BotonPI scriptBotonPI;
	public BotonFiltrado scriptBotonFiltrado;
	public BotonConfi scriptBotonConfi;
	
	/// <summary>
	/// Help images; each is a GUITexture whose visibility follows mostrarTexto and whose inset
	/// Update recomputes.
	/// </summary>
	public GameObject infoSivina;
	public GameObject infoDatos;
	public GameObject infoPI;
	public GameObject infoFiltro;
	public GameObject infoInfo;
	public GameObject infoConfi;
	public GameObject infoTimon;
	public GameObject infoAuto;
	public GameObject infoManu;
	
	/// <summary>
	/// Static and shared, so other buttons close this panel by clearing BotonInfo.mostrarTexto;
	/// OnGUI then hides the images on its next pass.
	/// </summary>
	[NonSerialized]
	public static bool mostrarTexto = false;
	
	public GameObject ayuda;
	  
	
	public virtual void  Start (){
		ria = GameObject.Find ("BotonSivina");
		iconoPI = GameObject.Find ("BotonPI");
		filtro = GameObject.Find ("BotonFiltrado");
		confi = GameObject.Find ("BotonConfi");
		datos = GameObject.Find ("BotonDatos");
		
		infoSivina = GameObject.Find ("InfoSivina");
		infoDatos = GameObject.Find ("InfoDatos");
		infoPI = GameObject.Find ("InfoPI");
		infoFiltro = GameObject.Find ("InfoFiltro");
		infoInfo = GameObject.Find ("InfoInfo");
		infoConfi = GameObject.Find ("InfoConfi");
		infoTimon = GameObject.Find ("InfoTimon");
		infoAuto = GameObject.Find ("InfoAuto");
		infoManu = GameObject.Find ("InfoManual");
		
		ayuda = GameObject.Find ("MiToolTip");
		
		// Hides every help image at startup, so they appear only once the panel opens.
		ocultarBotonesInfo (false);
	}
	
	
	public virtual void  OnMouseEnter (){
		guiTexture.texture = hoverTex;
		transform.Translate (0.055f, 0, 0);
		guiTexture.pixelInset = new Rect(-1000 , -212, 354,137);
		// Besides the shared sideways shift, each hover re-enables the textures of two sibling
		// buttons.
		ria.guiTexture.enabled = true;
		datos.guiTexture.enabled = true;
		ria.transform.Translate (0.015f, 0, 0);
		iconoPI.transform.Translate (0.015f, 0, 0);
		filtro.transform.Translate (0.015f, 0, 0);
		confi.transform.Translate (0.015f, 0, 0);
		datos.transform.Translate (0.015f, 0, 0);
		
		// Dividing height by 6 places this tooltip lower than the filter button's height/25, e.g.
		// at 1080 pixels tall the y offset is -180.
		ayuda.guiText.pixelOffset = new Vector2(-Screen.width/2.6f, -Screen.height/6);
		ayuda.guiText.text = "Ayuda";
		ayuda.guiText.material.color = Color.yellow;
		ayuda.guiText.enabled = true;
	}
	
	
	public virtual void  OnMouseExit (){
		guiTexture.texture = normalTex;
		transform.Translate (-0.055f, 0, 0);
		ria.transform.Translate (-0.015f, 0, 0);
		iconoPI.transform.Translate (-0.015f, 0, 0);
		filtro.transform.Translate (-0.015f, 0, 0);
		confi.transform.Translate (-0.015f, 0, 0);
		datos.transform.Translate (-0.015f, 0, 0);
		
		ayuda.guiText.enabled = false;
	}
	
	public virtual void  OnMouseDown (){
		if (mostrarTexto == true) {
			// A second click hides the images and closes; otherwise the other panels' flags,
			// including BotonPI's window flag, are cleared first.
			ocultarBotonesInfo (false);
			mostrarTexto = false;
		} else {
			BotonSivina.mostrarTexto = false;
			BotonDatos.mostrarTexto = false;
			BotonPI.mostrarTexto = false;
			BotonPI.mostrarVentanaPI = false;
			BotonFiltrado.mostrarTexto = false;
			BotonConfi.mostrarTexto = false;
			infoFiltro.guiTexture.enabled = true;
			
			
			mostrarTexto = true;
		}
	}
	
	public virtual void  OnGUI (){
		
		/* Creamos la ventana en la que se nos mostrara la info de los botones */
		if (mostrarTexto){
			
			// Closing hides the images right away in the same pass, before the window check below
			// sees the cleared flag.
			if (GUI.Button (new Rect (Screen.width/1.332f, Screen.height/12, Screen.width/18, Screen.width/78), "Cerrar")) {
				ocultarBotonesInfo (false);
				infoFiltro.guiTexture.enabled = false;
				mostrarTexto = false;
			}
		} 
		
		// Checked again so a window just closed by the button above is not drawn in this pass.
		if (mostrarTexto) {
			
			Rect t = new Rect (Screen.width/5.5f, Screen.height/12, Screen.width/1.6f, Screen.height/1.2f);
			GUI.backgroundColor = Color.white;
			t = GUI.Window (0, t, id => llenarVentana (), "Información sobre el control de la aplicación");
		}
		// Runs on every GUI pass, open or not, so image visibility keeps following mostrarTexto
		// even when another button clears the flag.
		ocultarBotonesInfo (mostrarTexto);
		infoFiltro.guiTexture.enabled = mostrarTexto;
	}

	
	/// <summary>
	/// The left-column labels stack down the window in the same order as the help images that
	/// Update stacks down the screen: Sivina, Datos, PI, Filtro, Info, Confi.
	/// </summary>
	public virtual void  llenarVentana (){
		
		String tSivina, tDatos, tPI, tFilt, tInfo, tConfi, tTimon, tAuto;
		
		tSivina = "Información referente al proyecto SivinaRia4D+1. Descripción, objetivos...";
        tDatos = "Muestra un listado de todos los puntos de interés almacenados en la base de datos";
        tPI = "Permite introducir nuevos puntos de interés. Únicamente será accesible si se accede como administrador";
        tFilt = "Permite filtrar los puntos de interés que se muestran a lo largo de la Ría. Puede seleccionar los tipos que desee visualizar";
        tInfo = "Muestra información sobre los controles que contiene la aplicación y su funcionamiento";
        tConfi = "Permite configurar ciertos aspectos ya definidos de la propia aplicación. Como puede ser la velocidad por ejemplo.";
        tTimon = "El timón nos permite navegar el barco a lo largo de la Ría. Basta con poner el ratón " +
            "sobre esta imagen y en función de a donde queramos dirigir el barco moveremos el ratón sobre " +
            "las partes marcadas en el timón. Este modo de navegación es manual.";
        tAuto = "Estos botones nos permiten cambiar el modo de navegación. Si está activo el 'Modo Manual' " +
            "podrémos mover el barco mediante la imagen del timón y a través de las teclas de dirección del " +
            "teclado. En cambio si estamos en 'Modo Automático', el barco navegará de manera automática a lo " +
            "largo de un paseo ya definido. ";
        
        
        
        GUI.Label(new Rect (Screen.width/10, Screen.height/10 , Screen.width/6.5f, Screen.height/8), tSivina);
		GUI.Label(new Rect (Screen.width/10, Screen.height/4.9f, Screen.width/6.5f, Screen.height/8), tDatos);
		GUI.Label(new Rect (Screen.width/10, Screen.height/3 , Screen.width/6.5f, Screen.height/8), tPI);
		GUI.Label(new Rect (Screen.width/10, Screen.height/2.25f, Screen.width/6.5f, Screen.height/8), tFilt);
		GUI.Label(new Rect (Screen.width/10, Screen.height/1.75f, Screen.width/6.5f, Screen.height/8), tInfo);
		GUI.Label(new Rect (Screen.width/10, Screen.height/1.46f , Screen.width/6.5f, Screen.height/8), tConfi);
		// The two right-hand labels take their height from Screen.width, so at 1920 wide each box
		// is 320 by 240 pixels.
		GUI.Label(new Rect (Screen.width/2.3f, Screen.height/6.5f, Screen.width/6, Screen.width/8), tTimon);
		
		GUI.Label(new Rect (Screen.width/2.3f, Screen.height/2.2f , Screen.width/6, Screen.width/8), tAuto);
		
	}
	
	/// <summary>
	/// One place that switches all nine help images together; true shows them, false hides them.
	/// </summary>
	public virtual void  ocultarBotonesInfo (bool mostrar){
		infoSivina.guiTexture.enabled = mostrar;
		infoDatos.guiTexture.enabled = mostrar;
		infoPI.guiTexture.enabled = mostrar;
		infoFiltro.guiTexture.enabled = mostrar;
		infoInfo.guiTexture.enabled = mostrar;
		infoConfi.guiTexture.enabled = mostrar;
		infoTimon.guiTexture.enabled = mostrar;
		infoAuto.guiTexture.enabled = mostrar;
		infoManu.guiTexture.enabled = mostrar;
	}
	
	
	/// <summary>
	/// Recomputes each image's pixel rectangle every frame so it tracks resolution changes; insets
	/// are offsets from the object's position, so a negative x lies to its left. At 1920x1080,
	/// infoSivina gets x -800, y about 234.8, and size 384 by 135.
	/// </summary>
	public virtual void  Update (){
		// The six left-column images share x and size and differ only in y, stepping down from
		// height/4.6 to -height/2.7.
		infoSivina.guiTexture.pixelInset = new Rect (-Screen.width/2.4f, Screen.height/4.6f, Screen.width/5, Screen.height/8);
		infoDatos.guiTexture.pixelInset = new Rect (-Screen.width/2.4f, Screen.height/8.5f, Screen.width/5, Screen.height/8);
		infoPI.guiTexture.pixelInset = new Rect (-Screen.width/2.4f, -Screen.height/55, Screen.width/5, Screen.height/8);
		infoFiltro.guiTexture.pixelInset = new Rect (-Screen.width/2.4f, -Screen.height/7.5f, Screen.width/5, Screen.height/8);
		infoInfo.guiTexture.pixelInset = new Rect (-Screen.width/2.4f, -Screen.height/4, Screen.width/5, Screen.height/8);
		infoConfi.guiTexture.pixelInset = new Rect (-Screen.width/2.4f, -Screen.height/2.7f, Screen.width/5, Screen.height/8);
		// The steering-wheel image uses width for both sides, so it stays square, 240 by 240 at
		// 1920 wide.
		infoTimon.guiTexture.pixelInset = new Rect (-Screen.width/35, Screen.height/10, Screen.width/8, Screen.width/8);
		infoAuto.guiTexture.pixelInset = new Rect (-Screen.width/22, -Screen.height/5, Screen.width/6, Screen.width/13);
		infoManu.guiTexture.pixelInset = new Rect (-Screen.width/22, -Screen.height/8, Screen.width/6, Screen.width/13);
	}
}
