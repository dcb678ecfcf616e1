/*
 * This script runs the administrator entry button. Hovering slides it and the other menu buttons
 * sideways and shows a red tooltip; clicking opens a login window, or the point-of-interest window
 * once the user has logged in. validarUsuario posts the credentials to a server, and a reply of
 * "1" opens the form. formularioPI stops the automatic tour and places the pin near the boat;
 * OnGUI then offers confirm or cancel, and confirming hands control to GestionDatosNuevoPI. Static
 * flags, including each menu button's mostrarTexto, are shared with the other button classes, so
 * opening one panel hides the others.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;

[Serializable]
public class BotonPI : MonoBehaviour
{

	/// <summary>
	/// The credentials start empty, so the login fields show blank and validarUsuario always posts
	/// non-null strings.
	/// </summary>
	public BotonPI()
	{
		this.buque = true;
		this.usuario = string.Empty;
		this.password = string.Empty;
		this.tipo = 2;
	}

	/// <summary>
	/// Each object is found by name once. A missing one stays null and makes the hover or form code
	/// throw. The pin starts hidden until a point is geolocated.
	/// </summary>
	public virtual void Start()
	{
		this.ria = GameObject.Find("BotonSivina");
		this.filtro = GameObject.Find("BotonFiltrado");
		this.info = GameObject.Find("BotonInfo");
		this.confi = GameObject.Find("BotonConfi");
		this.datos = GameObject.Find("BotonDatos");
		this.barco = GameObject.Find("Tramo02/BarcoRia4D");
		this.chincheta = GameObject.Find("Chincheta");
		this.chincheta.renderer.enabled = false;
		this.ayuda = GameObject.Find("MiToolTip");
	}

	public virtual void OnMouseEnter()
	{
		base.guiTexture.texture = this.hoverTex;
		// OnMouseExit moves the button and its siblings back by the same amounts, so enter and
		// exit must stay paired to keep the menu aligned. The pixelInset change made here is not
		// undone on exit.
		base.transform.Translate(0.055f, 0f, 0f);
		base.guiTexture.pixelInset = new Rect(-995f, 5f, 354f, 137f);
		this.ria.transform.Translate(0.015f, 0f, 0f);
		this.filtro.transform.Translate(0.015f, 0f, 0f);
		this.info.transform.Translate(0.015f, 0f, 0f);
		this.confi.transform.Translate(0.015f, 0f, 0f);
		this.datos.transform.Translate(0.015f, 0f, 0f);
		this.ayuda.guiText.pixelOffset = new Vector2(-Screen.width / 2.6f, Screen.height / 12);
		this.ayuda.guiText.text = "Área de administración";
		this.ayuda.guiText.material.color = new Color(255f, 0f, 0f);
		this.ayuda.guiText.enabled = true;
	}

	public virtual void OnMouseExit()
	{
		base.guiTexture.texture = this.normalTex;
		base.transform.Translate(-0.055f, 0f, 0f);
		this.ria.transform.Translate(-0.015f, 0f, 0f);
		this.filtro.transform.Translate(-0.015f, 0f, 0f);
		this.info.transform.Translate(-0.015f, 0f, 0f);
		this.confi.transform.Translate(-0.015f, 0f, 0f);
		this.datos.transform.Translate(-0.015f, 0f, 0f);
		this.ayuda.guiText.enabled = false;
	}

	public virtual void OnMouseDown()
	{
		// A click closes an open admin window, reopens it for a user who is already logged in, or
		// otherwise hides every other panel's text and shows the login window.
		if (BotonPI.mostrarVentanaPI)
		{
			BotonPI.mostrarVentanaPI = false;
		}
		else if (this.usuarioValidado)
		{
			BotonPI.mostrarVentanaPI = true;
		}
		else
		{
			BotonSivina.mostrarTexto = false;
			BotonDatos.mostrarTexto = false;
			BotonFiltrado.mostrarTexto = false;
			BotonInfo.mostrarTexto = false;
			BotonConfi.mostrarTexto = false;
			BotonPI.mostrarTexto = true;
		}
	}

	public virtual void OnGUI()
	{
		// The Close button is drawn only while the form is usable. On a screen 1920 pixels wide,
		// it sits at x = 960 / 1.69, about 568, and measures 106 by 24 pixels because of integer
		// division.
		if (BotonPI.mostrarVentanaPI && BotonPI.procesoNuevoPIFinalizado && GUI.Button(new Rect((Screen.width / 2) / 1.69f, Screen.height / 5.8f, Screen.width / 18, Screen.width / 78), "Cerrar"))
		{
			BotonPI.mostrarVentanaPI = false;
		}
		if (BotonPI.mostrarVentanaPI && BotonPI.procesoNuevoPIFinalizado)
		{
			Rect clientRect = new Rect(Screen.width / 3.8f, Screen.height / 5.8f, (Screen.width / 2) / 1.9f, Screen.height / 2.7f);
			GUI.backgroundColor = Color.white;
			clientRect = GUI.Window(0, clientRect, id => this.formularioPI(), "Añadir nuevos puntos de acceso");
		}
		if ((BotonPI.mostrarVentanaPI || this.usuarioValidado) && GUI.Button(new Rect(Screen.width / 100f, Screen.height / 80f, Screen.width / 10f, Screen.height / 30f), "Cerrar Sesion"))
		{
			BotonPI.mostrarVentanaPI = false;
			this.usuarioValidado = false;
		}
		if (BotonPI.mostrarTexto)
		{
			Rect clientRect = new Rect(Screen.width / 3.8f, Screen.height / 4, (Screen.width / 2) / 2.2f, Screen.height / 3f);
			GUI.backgroundColor = Color.blue;
			clientRect = GUI.Window(0, clientRect, id => this.llenarVentana(), "Acceso para administradores de SivinaRia4D+1");
		}
		// readyNuevoPI is raised once the pin has been placed. Confirm passes control to
		// GestionDatosNuevoPI. Cancel marks the process finished and hides the pin, so the next
		// geolocation moves the pin again.
		if (BotonPI.readyNuevoPI)
		{
			if (GUI.Button(new Rect(Screen.width / 4.5f, Screen.height / 10f, Screen.width / 4f, Screen.height / 18f), "Geolocalización terminada! Introducir datos"))
			{
				BotonPI.readyMeterDatos = true;
				BotonPI.readyNuevoPI = false;
				GestionDatosNuevoPI.mostrarVentana = true;
			}
			if (GUI.Button(new Rect(Screen.width / 2f, Screen.height / 10f, Screen.width / 4f, Screen.height / 18f), "Cancelar"))
			{
				BotonPI.procesoNuevoPIFinalizado = true;
				BotonPI.readyNuevoPI = false;
				this.chincheta.renderer.enabled = false;
			}
		}
	}

	public virtual void llenarVentana()
	{
		GUI.Label(new Rect(Screen.width / 60f, Screen.height / 15f, Screen.width / 2, Screen.height / 5f), "Para introducir nuevos puntos de interés es obligatorio ser administrador");
		GUI.Label(new Rect(Screen.width / 10f, Screen.height / 7.5f, Screen.width / 2, Screen.height / 5f), "Usuario");
		GUI.Label(new Rect(Screen.width / 10f, Screen.height / 5.8f, Screen.width / 2, Screen.height / 5f), "Password");
		// TextField and PasswordField return the edited text, which must be stored back or the
		// typing is lost. Input is capped at 25 and 15 characters.
		this.usuario = GUI.TextField(new Rect(Screen.width / 6f, Screen.height / 7.7f, Screen.width / 8f, Screen.height / 30f), this.usuario, 25);
		this.password = GUI.PasswordField(new Rect(Screen.width / 6f, Screen.height / 5.8f, Screen.width / 8f, Screen.height / 30f), this.password, '*', 15);
		if (GUI.Button(new Rect(Screen.width / 8f, Screen.height / 3.9f, Screen.width / 10f, Screen.height / 30f), "Entrar"))
		{
			// The request runs as a coroutine, so the GUI keeps drawing while it waits for the
			// server.
			this.StartCoroutine(this.validarUsuario());
		}
		if (GUI.Button(new Rect(Screen.width / 4f, Screen.height / 3.9f, Screen.width / 10f, Screen.height / 30f), "Cancelar"))
		{
			BotonPI.mostrarTexto = false;
		}
	}

	public virtual IEnumerator validarUsuario()
	{
		WWWForm form = new WWWForm();
		form.AddField("action", "validarUsuario");
		form.AddField("usu", this.usuario);
		form.AddField("pass", this.password);
		string url = PlayerPrefs.GetString("servidor", "https://203.0.113.10") + "/virtualreality/sivina/mostrarDatosBBDD.php";
		this.w = new WWW(url, form);
		yield return this.w;
		// On a network error, the flags stay unchanged and the login window remains open.
		if (this.w.error != null)
		{
			Debug.Log("There was an error sending request: " + this.w.error);
			yield break;
		}
		// Only the segment before the first "</next>" is read. If the separator is absent,
		// Regex.Split returns the whole reply as that segment.
		string[] partes = Regex.Split(this.w.text, "</next>");
		if (partes[0] == "0")
		{
			Debug.Log("Datos incorrectos. Intentelo de nuevo");
		}
		else if (partes[0] == "1")
		{
			// A reply of "1" accepts the login: it hides the login window, opens the form and sets
			// procesoNuevoPIFinalizado so the form's content is drawn.
			BotonPI.mostrarTexto = false;
			BotonPI.mostrarVentanaPI = true;
			this.usuarioValidado = true;
			BotonPI.procesoNuevoPIFinalizado = true;
		}
		else if (partes[0] == "2")
		{
			// A reply of "2" only closes the login window. Any other reply changes nothing.
			BotonPI.mostrarTexto = false;
		}
	}

	public virtual void formularioPI()
	{
		// Placing a point needs manual control, so an active tour is stopped, the boat is shown
		// and the auto and manual toggles are swapped.
		if (TrackDummy_Tramo02.paseoActivado)
		{
			GameObject.Find("Tramo02/Gancho").animation.Stop("Tramo02");
			GameObject.Find("Tramo02/GanchoEnfocar").animation.Stop("Tramo0202");
			GameObject.Find("Tramo02/BarcoRia4D").renderer.enabled = true;
			GameObject.Find("OnAuto").guiTexture.enabled = false;
			GameObject.Find("OffAuto").guiTexture.enabled = true;
			GameObject.Find("OnManual").guiTexture.enabled = true;
			GameObject.Find("OffManual").guiTexture.enabled = false;
			TrackDummy_Tramo02.paseoActivado = false;
		}
		GUI.Label(new Rect(Screen.width / 22, Screen.height / 20, Screen.width / 2, Screen.height / 5), "Coloque la chincheta en el lugar en el que desea situar un punto de interés.");
		if (GUI.Button(new Rect(Screen.width / 10, Screen.height / 7.5f, Screen.width / 6, Screen.height / 18), "Geolocalizar el punto de interés"))
		{
			// The pin jumps to the boat only when no placement is pending. For example, a boat at
			// (10, 0, 50) puts the pin at (10, 3, 40).
			if (!BotonPI.readyNuevoPI && BotonPI.procesoNuevoPIFinalizado)
			{
				Vector3 position = this.chincheta.transform.position;
				position.x = this.barco.transform.position.x;
				position.y = this.barco.transform.position.y + 3f;
				position.z = this.barco.transform.position.z - 10f;
				this.chincheta.transform.position = position;
			}
			BotonPI.readyNuevoPI = true;
			BotonPI.mostrarVentanaPI = false;
			this.chincheta.renderer.enabled = true;
			// Clearing this flag hides the form in OnGUI until Cancel or a later login sets it
			// again.
			BotonPI.procesoNuevoPIFinalizado = false;
		}
		if (GUI.Button(new Rect(Screen.width / 10, Screen.height / 4.2f, Screen.width / 6, Screen.height / 18), "Cancelar"))
		{
			BotonPI.mostrarVentanaPI = false;
		}
	}

	public Texture2D normalTex;

	public Texture2D hoverTex;

	public GameObject ria;

	public GameObject filtro;

	public GameObject info;

	public GameObject confi;

	public GameObject datos;

	public WWW w;

	public BotonSivina scriptBotonSivina;

	public BotonDatos scriptBotonDatos;

	public BotonFiltrado scriptBotonFiltrado;

	public BotonInfo scriptBotonInfo;

	public BotonConfi scriptBotonConfi;

	public GestionDatosNuevoPI scriptGestionDatos;

	public bool buque;

	public bool puerto;

	public bool general;

	public bool mercancia;

	public TrackDummy_Tramo02 scriptTrack;

	public GameObject chincheta;

	[NonSerialized]
	public static bool procesoNuevoPIFinalizado = true;

	[NonSerialized]
	public static bool readyNuevoPI;

	[NonSerialized]
	public static bool readyMeterDatos;

	public string usuario;

	public string password;

	public int tipo;

	public bool usuarioValidado;

	public GameObject objetoLogin;

	public GameObject barco;

	public GameObject ayuda;

	[NonSerialized]
	public static bool mostrarTexto;

	[NonSerialized]
	public static bool mostrarVentanaPI;
}
