/*
 * This script runs the project-information button. Hovering slides it and the other menu buttons
 * sideways and shows a blue tooltip; clicking toggles a window with a fixed, scrollable project
 * description. Opening the window clears every other panel's static flag, including the admin
 * window's, so only this text shows, and it enables the background panel and its close texture.
 */
using System;
using UnityEngine;

[Serializable]
public class BotonSivina : MonoBehaviour
{
	public BotonSivina()
	{
		// The scroll position starts at the top of the text.
		this.scrollViewVector = Vector2.zero;
	}

	public virtual void Start()
	{
		// Each object is found by name once. A missing one stays null and breaks the hover or
		// click handlers.
		this.iconoPI = GameObject.Find("BotonPI");
		this.filtro = GameObject.Find("BotonFiltrado");
		this.info = GameObject.Find("BotonInfo");
		this.confi = GameObject.Find("BotonConfi");
		this.datos = GameObject.Find("BotonDatos");
		this.panelDatos = GameObject.Find("FondoDatos");
		this.botonCerrar = GameObject.Find("BotonCerrar");
		this.ayuda = GameObject.Find("MiToolTip");
	}

	public virtual void OnMouseEnter()
	{
		base.guiTexture.texture = this.hoverTex;
		base.transform.Translate(0.055f, 0f, 0f);
		// This inset is not reset on exit, unlike the translations, which OnMouseExit reverses by
		// the same amounts.
		base.guiTexture.pixelInset = new Rect(-1000f, 210f, 354f, 137f);
		this.iconoPI.transform.Translate(0.015f, 0f, 0f);
		this.filtro.transform.Translate(0.015f, 0f, 0f);
		this.info.transform.Translate(0.015f, 0f, 0f);
		this.confi.transform.Translate(0.015f, 0f, 0f);
		this.datos.transform.Translate(0.015f, 0f, 0f);
		// On a screen 1080 pixels high, Screen.height / 3 uses integer division and gives 360.
		this.ayuda.guiText.pixelOffset = new Vector2(-Screen.width / 2.6f, Screen.height / 3);
		this.ayuda.guiText.text = "Información sobre el proyecto";
		this.ayuda.guiText.material.color = new Color(0f, 0.4f, 0.8f);
		this.ayuda.guiText.enabled = true;
	}

	public virtual void OnMouseExit()
	{
		base.guiTexture.texture = this.normalTex;
		base.transform.Translate(-0.055f, 0f, 0f);
		this.iconoPI.transform.Translate(-0.015f, 0f, 0f);
		this.filtro.transform.Translate(-0.015f, 0f, 0f);
		this.info.transform.Translate(-0.015f, 0f, 0f);
		this.confi.transform.Translate(-0.015f, 0f, 0f);
		this.datos.transform.Translate(-0.015f, 0f, 0f);
		this.ayuda.guiText.enabled = false;
	}

	public virtual void OnMouseDown()
	{
		if (BotonSivina.mostrarTexto)
		{
			// Closing only clears this flag. The background panel and close texture enabled on
			// opening are left as they are.
			BotonSivina.mostrarTexto = false;
		}
		else
		{
			BotonDatos.mostrarTexto = false;
			BotonPI.mostrarTexto = false;
			BotonPI.mostrarVentanaPI = false;
			BotonFiltrado.mostrarTexto = false;
			BotonInfo.mostrarTexto = false;
			BotonConfi.mostrarTexto = false;
			BotonSivina.mostrarTexto = true;
			this.panelDatos.guiTexture.enabled = true;
			this.botonCerrar.guiTexture.enabled = true;
		}
	}

	public virtual void OnGUI()
	{
		// The button is drawn before the window, so a click closes it in the same pass. On a
		// screen 1920 pixels wide, it sits near x 1620.
		if (BotonSivina.mostrarTexto && GUI.Button(new Rect(Screen.width / 1.185f, Screen.height / 5.2f, Screen.width / 18, Screen.width / 78), "Cerrar"))
		{
			BotonSivina.mostrarTexto = false;
		}
		if (BotonSivina.mostrarTexto)
		{
			Rect clientRect = new Rect(Screen.width / 10f, Screen.height / 5.2f, Screen.width / 1.25f, Screen.height / 2.2f);
			GUI.backgroundColor = Color.white;
			// GUI.Window calls llenarVentana to draw its contents on each OnGUI pass.
			clientRect = GUI.Window(0, clientRect, id => this.llenarVentana(), "Proyecto SivinaRia4D+1");
		}
	}

	public virtual void llenarVentana()
	{
		// The text is rebuilt on every call, so anything typed into the TextArea is discarded on
		// the next pass.
		string text = "La aventura marítima es uno de los aspectos más fascinantes de la historia de las civilizaciones. Mediante la propuesta de este proyecto se desea promover un sistema interactivo de visualización en 4 dimensiones (las 3 dimensiones más la temporal), para dar a conocer la historia de la navegación e industria marítima del país, y en concreto del puerto de Bilbao, dado su papel histórico de 'Puerta de Castilla'. Los tres pilares sobre los que se asienta este proyecto sobre la Ría de Bilbao en 4D son la conservación del patrimonio visual, la investigación enriquecedora de nuestro legado histórico y la transmisión cultural del mismo. Pretendemos que sea una muestra del poder enriquecedor de la Ría de Bilbao y queda por tanto englobada en el sector de ofertas culturales que una población como ésta ofrece a sus ciudadanos y a sus visitantes. \n\nComo objetivo principal del proyecto pretendemos desarrollar un producto vivo, dinámico, interactivo, donde los espectadores pasivos del video tradicional se conviertan en actores y protagonistas de nuestra Historia, a través del túnel del tiempo en que se convertirá, por la magia de la imagen, a la realidad virtual en 4D y la comunicación, en este sentido, no queremos que sea un mero elemento expositivo de objetos y visiones carentes de vida, sino que queremos incorporarle el indudable valor del testimonio vivo, de la transmisión oral que ha sido, desde el comienzo de la historia de la humanidad, la más tradicional forma de conservar la memoria colectiva. \n\n\n Objetivo Genérico. \n\n Mediante la realización de este proyecto, se pretende difundir entre la ciudadanía la importancia de conocer y preservar todos aquellos elementos del patrimonio industrial, vestigios materiales de pasados sistemas de producción industrial y reflejos de la Historia de la Técnica, que se mantienen en pie a lo largo de la cuenca del Nervión.";
		// The content rect is taller than the visible one, so a vertical bar appears. On a screen
		// 1080 pixels high, 540 pixels of content inside about 386 visible pixels leaves about 154
		// to scroll.
		this.scrollViewVector = GUI.BeginScrollView(new Rect(Screen.width / 38, Screen.height / 20, Screen.width / 1.33f, Screen.height / 2.8f), this.scrollViewVector, new Rect(Screen.width / 38, Screen.height / 20, Screen.width / 1.4f, Screen.height / 2), false, true);
		text = GUI.TextArea(new Rect(Screen.width / 38, Screen.height / 20, Screen.width / 1.372f, Screen.height / 2), text);
		GUI.EndScrollView();
	}

	public Texture2D normalTex;

	public Texture2D hoverTex;

	public GameObject iconoPI;

	public GameObject filtro;

	public GameObject info;

	public GameObject confi;

	public GameObject datos;

	public GameObject panelDatos;

	public GameObject botonCerrar;

	public BotonDatos scriptBotonDatos;

	public BotonPI scriptBotonPI;

	public BotonFiltrado scriptBotonFiltrado;

	public BotonInfo scriptBotonInfo;

	public BotonConfi scriptBotonConfi;

	[NonSerialized]
	public static bool mostrarTexto;

	public GameObject ayuda;

	/// <summary>
	/// The scroll position is kept in a field because immediate-mode GUI keeps no scroll position
	/// between passes.
	/// </summary>
	public Vector2 scrollViewVector;
}
