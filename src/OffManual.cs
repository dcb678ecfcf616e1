/*
 * Button that switches from the tour to manual navigation. It finds the same buttons, hooks, boat
 * and tooltip as OffAuto, plus the boat's camera. A click while the shared paseoActivado flag is
 * true stops both hook animations, turns the camera to the boat's heading, clears the flag and
 * shows the opposite set of button textures. Hovering shows a tooltip and leaving hides it.
 */
using System;


[Serializable]
public class OffManual : UnityEngine.MonoBehaviour
{
	public TrackDummy_Tramo02 scriptTrack;
	public UnityEngine.GameObject botonOnAuto;
	public UnityEngine.GameObject botonOffAuto;
	public UnityEngine.GameObject botonOnManual;
	public UnityEngine.GameObject botonOffManual;
	public UnityEngine.GameObject gancho;
	public UnityEngine.GameObject ganchoEnfocar;
	public UnityEngine.GameObject camara;
	public UnityEngine.GameObject barco;
	public UnityEngine.GameObject ayuda;
	public virtual void  Start()
	{
		botonOnAuto = UnityEngine.GameObject.Find("OnAuto");
		botonOffAuto = UnityEngine.GameObject.Find("OffAuto");
		botonOnManual = UnityEngine.GameObject.Find("OnManual");
		botonOffManual = UnityEngine.GameObject.Find("OffManual");
		gancho = UnityEngine.GameObject.Find("Tramo02/Gancho");
		ganchoEnfocar = UnityEngine.GameObject.Find("Tramo02/GanchoEnfocar");
		camara = UnityEngine.GameObject.Find("Tramo02/BarcoRia4D/CamaraBarco");
		barco = UnityEngine.GameObject.Find("Tramo02/BarcoRia4D");
		botonOnAuto.guiTexture.enabled= true;
		botonOffManual.guiTexture.enabled= true;
		ayuda = UnityEngine.GameObject.Find("MiToolTip");
	}
	
	public virtual void  OnMouseDown()
	{
		// Acts only while the tour is on, so a second click does nothing until OffAuto sets the
		// flag again.
		if (TrackDummy_Tramo02.paseoActivado)
		{
			gancho.animation.Stop("Tramo02");
			ganchoEnfocar.animation.Stop("Tramo0202");
			// transform.rotation returns a copy, so it is edited and assigned back. Setting
			// eulerAngles replaces the whole rotation: pitch and roll become zero and only yaw is
			// kept.
			UnityEngine.Quaternion rotacion = camara.transform.rotation;
			// The camera faces 90 degrees left of the boat's yaw; e.g. a boat yaw of 120 gives a
			// camera yaw of 30.
			rotacion.eulerAngles = new UnityEngine.Vector3(0, barco.transform.eulerAngles.y - 90, 0);
			camara.transform.rotation = rotacion;
			TrackDummy_Tramo02.paseoActivado = false;
			botonOnAuto.guiTexture.enabled= false;
			botonOffAuto.guiTexture.enabled= true;
			botonOnManual.guiTexture.enabled= true;
			botonOffManual.guiTexture.enabled= false;
		}
	}
	
	public virtual void  OnMouseEnter()
	{
		// The negative y puts this tooltip below the one shown by OffAuto; at a height of 900 it
		// is -20.
		ayuda.guiText.pixelOffset = new UnityEngine.Vector2(UnityEngine.Screen.width / 5, - UnityEngine.Screen.height / 45);
		ayuda.guiText.text = "Activar la navegación manual";
		ayuda.guiText.material.color = new UnityEngine.Color(0.4f, 0.8f, 1);
		ayuda.guiText.enabled= true;
	}
	
	public virtual void  OnMouseExit()
	{
		ayuda.guiText.enabled= false;
	}
}
