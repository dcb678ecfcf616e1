/*
 * Button that turns the automatic tour on. Start looks up the four mode buttons, the hook objects,
 * the boat and the shared tooltip by scene path. A click while the static
 * TrackDummy_Tramo02.paseoActivado is false plays both hook animations, sets that flag and changes
 * which button textures are shown. Hovering shows a tooltip and leaving hides it.
 */
using System;


[Serializable]
public class OffAuto : UnityEngine.MonoBehaviour
{
	public TrackDummy_Tramo02 scriptTrack;
	public UnityEngine.GameObject botonOnAuto;
	public UnityEngine.GameObject botonOffAuto;
	public UnityEngine.GameObject botonOnManual;
	public UnityEngine.GameObject botonOffManual;
	public UnityEngine.GameObject gancho;
	public UnityEngine.GameObject ganchoEnfocar;
	public UnityEngine.GameObject barco;
	public UnityEngine.GameObject ayuda;
	public bool dePaseo;
	public virtual void  Start()
	{
		// GameObject.Find returns null when no active object has the name, and the guiTexture
		// accesses below would then throw.
		botonOnAuto = UnityEngine.GameObject.Find("OnAuto");
		botonOffAuto = UnityEngine.GameObject.Find("OffAuto");
		botonOnManual = UnityEngine.GameObject.Find("OnManual");
		botonOffManual = UnityEngine.GameObject.Find("OffManual");
		gancho = UnityEngine.GameObject.Find("Tramo02/Gancho");
		ganchoEnfocar = UnityEngine.GameObject.Find("Tramo02/GanchoEnfocar");
		barco = UnityEngine.GameObject.Find("Tramo02/BarcoRia4D");
		botonOnAuto.guiTexture.enabled= true;
		botonOffManual.guiTexture.enabled= true;
		ayuda = UnityEngine.GameObject.Find("MiToolTip");
	}
	
	public virtual void  OnMouseDown()
	{
		// The flag is static and OffManual clears it, so clicks while the tour runs do nothing and
		// the animations are not restarted.
		if (!TrackDummy_Tramo02.paseoActivado)
		{
			gancho.animation.Play("Tramo02");
			ganchoEnfocar.animation.Play("Tramo0202");
			TrackDummy_Tramo02.paseoActivado = true;
			botonOnAuto.guiTexture.enabled= true;
			botonOffAuto.guiTexture.enabled= false;
			botonOnManual.guiTexture.enabled= false;
			botonOffManual.guiTexture.enabled= true;
		}
	}
	
	public virtual void  OnMouseEnter()
	{
		// The offset is a fraction of the screen size, so the tooltip keeps its relative place at
		// any resolution; at 1000x500 this gives (200, 20).
		ayuda.guiText.pixelOffset = new UnityEngine.Vector2(UnityEngine.Screen.width / 5, UnityEngine.Screen.height / 25);
		ayuda.guiText.text = "Activar el paseo automático";
		ayuda.guiText.material.color = new UnityEngine.Color(0.4f, 0.8f, 1);
		ayuda.guiText.enabled= true;
	}
	
	public virtual void  OnMouseExit()
	{
		ayuda.guiText.enabled= false;
	}
}
