/*
 * A side-menu button that slides itself 0.055 and the five other menu buttons 0.015 to the right
 * on hover and shows the shared tooltip, then undoes both on exit. A click toggles the static
 * mostrarTexto flag. Opening the window clears the other buttons' flags and copies the current
 * speeds from ColisionBarco and TrackBarco_Tramo02 into local fields. While the flag is set, OnGUI
 * draws the window every frame, and llenarVentana edits only those local copies. The copies are
 * written back to the static speeds only on accept, or replaced by fixed defaults on reset.
 */
using UnityEngine;

[System.Serializable]
public class BotonConfi : MonoBehaviour
{
	public Texture2D normalTex;
	public Texture2D hoverTex;
	public GameObject ria;
	public GameObject iconoPI;
	public GameObject filtro;
	public GameObject info;
	public GameObject datos;
	public BotonSivina scriptBotonSivina;
	public BotonDatos scriptBotonDatos;
	public BotonPI scriptBotonPI;
	public BotonFiltrado scriptBotonFiltrado;
	public BotonInfo scriptBotonInfo;
	public ColisionBarco scriptMovimientoBarco;
	public TrackBarco_Tramo02 scriptTrackBarco;
	public TrackDummy_Tramo02 scriptTrackDummy;
	public float veloNavegacion;
	public float veloRotacion;
	public float veloPaseoAutomatico;
	public GameObject ayuda;
	
	/// <summary>
	/// It is static so other buttons can close this window by clearing it, just as this class
	/// clears theirs in OnMouseDown.
	/// </summary>
	public static bool mostrarTexto;
	
	public void Start()	
	{
		ria = GameObject.Find("BotonSivina");
		iconoPI = GameObject.Find("BotonPI");
		filtro = GameObject.Find("BotonFiltrado");
		info = GameObject.Find("BotonInfo");
		datos = GameObject.Find("BotonDatos");
		// These reads only seed the fields, because OnMouseDown reads them again each time the
		// window opens.
		veloNavegacion = ColisionBarco.speed;
		veloRotacion = ColisionBarco.rotationSpeed;
		veloPaseoAutomatico = TrackBarco_Tramo02.veloTrackBarco;
		ayuda = GameObject.Find("MiToolTip");
	}
	
	public void OnMouseEnter()
	{
		guiTexture.texture = hoverTex;
		// These offsets must match the negated values in OnMouseExit, or repeated hovers would
		// make the buttons drift.
		transform.Translate(0.055f, 0.0f, 0.0f);
		guiTexture.pixelInset = new Rect(-1000, -325, 354, 137);
		ria.transform.Translate(0.015f, 0.0f, 0.0f);
		iconoPI.transform.Translate(0.015f, 0.0f, 0.0f);
		filtro.transform.Translate(0.015f, 0.0f, 0.0f);
		info.transform.Translate(0.015f, 0.0f, 0.0f);
		datos.transform.Translate(0.015f, 0.0f, 0.0f);
		// The tooltip position scales with the screen; on a 1300×660 screen the offset is (-500,
		// -200).
		ayuda.guiText.pixelOffset =  new Vector2(-Screen.width/2.6f, -Screen.height/3.3f);
		ayuda.guiText.text = "Configuración de parámetros";
		ayuda.guiText.material.color = new Color(0.6f, 0.8f, 0.2f);
		ayuda.guiText.enabled = true;
	}
	
	public void OnMouseExit()
    {
		guiTexture.texture = normalTex;
		transform.Translate(-0.055f, 0.0f, 0.0f);
		ria.transform.Translate(-0.015f, 0.0f, 0.0f);
		iconoPI.transform.Translate(-0.015f, 0.0f, 0.0f);
		filtro.transform.Translate(-0.015f, 0.0f, 0.0f);
		info.transform.Translate(-0.015f, 0.0f, 0.0f);
		datos.transform.Translate(-0.015f, 0.0f, 0.0f);
		ayuda.guiText.enabled = false;
	}
	
	public void OnMouseDown()
	{	
		if(mostrarTexto)
		{
			mostrarTexto = false;			
		}
		else
		{
			// Clearing every other window flag, including the PI sub-window, means that opening
			// this panel closes any other.
			BotonSivina.mostrarTexto = false;
			BotonDatos.mostrarTexto = false;
			BotonPI.mostrarTexto = false;
			BotonPI.mostrarVentanaPI = false;
			BotonFiltrado.mostrarTexto = false;
			BotonInfo.mostrarTexto = false;
			// Reading the live values again discards edits from an earlier opening that were never
			// accepted.
			veloNavegacion = ColisionBarco.speed;
			veloRotacion = ColisionBarco.rotationSpeed;
			veloPaseoAutomatico = TrackBarco_Tramo02.veloTrackBarco;
			mostrarTexto = true;	
		}
	}
	
	public void OnGUI()
	{
		//Cerrar la ventana
		if (mostrarTexto && GUI.Button (new Rect(Screen.width/1.376f, Screen.height/5.5f, (Screen.width/18), (Screen.width/78)), "Cerrar"))
		{
			mostrarTexto = false;	
		}

		if (mostrarTexto)
		{
			Rect wRect = new Rect(Screen.width/4.4f, Screen.height/5.5f, Screen.width/1.8f, Screen.height/2.2f);
			GUI.backgroundColor = Color.white;
			// The lambda ignores the window id. Because wRect is rebuilt every frame, the
			// rectangle that GUI.Window returns is never kept.
			wRect = GUI.Window(0, wRect, id => llenarVentana(), "Parámetros de configuración");
		}
	}
	
	public void llenarVentana()
	{
		string texto = null;
		
		texto = "Utilice los botones para aumentar o disminuir la velocidad del barco tal y como desee: ";
		GUI.Label (new Rect(Screen.width/34, Screen.height/20, Screen.width/2, Screen.height/5), texto);
		
		GUI.Label (new Rect(Screen.width/20, Screen.height/8, Screen.width/5, Screen.height/5), "VELOCIDAD DE NAVEGACIÓN");
		
		// The bound is checked after the button is drawn, so a click at or below 0 is ignored.
		if (GUI.Button (new Rect(Screen.width/4, Screen.height/8.5f, (Screen.width/35), (Screen.width/35)), "-") && !(veloNavegacion <= 0))
		{
			veloNavegacion-=1;	
		}
		
		// The slider returns a value every frame, so dragging writes the field directly, within
		// the same 0 to 40 range that the +/- buttons respect.
		veloNavegacion = GUI.HorizontalSlider (new Rect(Screen.width/3.5f, Screen.height/7.6f, Screen.width/8.2f, (Screen.width/35)), veloNavegacion, 0f, 40f);
		// The label shows the raw float, so a dragged value can appear with decimals, for example
		// 12.37.
		GUI.Label (new Rect(Screen.width/3f, Screen.height/7.1f, (Screen.width/10), (Screen.width/35)), veloNavegacion.ToString());
		
		if (GUI.Button (new Rect(Screen.width/2.4f, Screen.height/8.5f, (Screen.width/35), (Screen.width/35)), "+") && !(veloNavegacion >= 40))
		{
			veloNavegacion+=1;	
		}

		GUI.Label (new Rect(Screen.width/20, Screen.height/5, Screen.width/5, Screen.height/5), "VELOCIDAD DE ROTACIÓN");
		
		if (GUI.Button (new Rect(Screen.width/4, Screen.height/5.3f, (Screen.width/35), (Screen.width/35)), "-") && !(veloRotacion <= 0))
		{
			veloRotacion-=1;	
		}
		
		veloRotacion = GUI.HorizontalSlider (new Rect(Screen.width/3.5f, Screen.height/4.85f, Screen.width/8.2f, (Screen.width/35)), veloRotacion, 0f, 40f);
		GUI.Label (new Rect(Screen.width/3f, Screen.height/4.5f, (Screen.width/10), (Screen.width/35)), veloRotacion.ToString());
		
		if (GUI.Button (new Rect(Screen.width/2.4f, Screen.height/5.3f, (Screen.width/35), (Screen.width/35)), "+") && !(veloRotacion >= 40))
		{
			veloRotacion+=1;	
		}

		GUI.Label (new Rect(Screen.width/20, Screen.height/3.7f, Screen.width/5, Screen.height/5), "VELOCIDAD DEL PASEO AUTOMÁTICO");
		
		if (GUI.Button (new Rect(Screen.width/4, Screen.height/3.85f, (Screen.width/35), (Screen.width/35)), "-") && !(veloPaseoAutomatico <= 0))
		{
			veloPaseoAutomatico -= 1;	
		}
		
		// The tour speed uses a narrower 0 to 4 range, so each 1-step button press moves it a
		// quarter of the slider's length.
		veloPaseoAutomatico = GUI.HorizontalSlider (new Rect(Screen.width/3.5f, Screen.height/3.65f, Screen.width/8.2f, (Screen.width/35)), veloPaseoAutomatico, 0f, 4f);
		GUI.Label (new Rect(Screen.width/3f, Screen.height/3.45f, (Screen.width/10), (Screen.width/35)), veloPaseoAutomatico.ToString());
		
		if (GUI.Button (new Rect(Screen.width/2.4f, Screen.height/3.85f, (Screen.width/35), (Screen.width/35)), "+") && !(veloPaseoAutomatico >= 4))
		{
			veloPaseoAutomatico += 1;	
		}
		
		// Only this button writes the edited values back. Both the boat track and the dummy track
		// receive the same tour speed.
		if (GUI.Button (new Rect(Screen.width/12, Screen.height/2.8f, (Screen.width/6), (Screen.width/35)), "Aceptar cambios"))
		{
			ColisionBarco.speed = veloNavegacion;
			ColisionBarco.rotationSpeed = veloRotacion;
			TrackBarco_Tramo02.veloTrackBarco = veloPaseoAutomatico;
			TrackDummy_Tramo02.veloTrackDummy = veloPaseoAutomatico;
			mostrarTexto = false;
		}
		
		// Reset writes fixed defaults straight to the statics and leaves the local fields alone.
		// OnMouseDown reads the statics again on the next opening.
		if (GUI.Button (new Rect(Screen.width/3.1f, Screen.height/2.8f, (Screen.width/6), (Screen.width/35)), "Restablecer configuración"))
		{
			ColisionBarco.speed = 10.0f;
			ColisionBarco.rotationSpeed = 20.0f;
			TrackBarco_Tramo02.veloTrackBarco = 1.5f;
			TrackDummy_Tramo02.veloTrackDummy = 1.5f;
			mostrarTexto = false;
		}		
	}
}
