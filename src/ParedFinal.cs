/*
 * Wall at the end of the route. Touching it shows an orange warning in the shared tooltip telling
 * the user to turn around, and leaving contact hides it.
 */
using System;


[Serializable]
public class ParedFinal : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject ayuda;
	public virtual void  Start()
	{
		ayuda = UnityEngine.GameObject.Find("MiToolTip");
	}
	
	public virtual void  OnCollisionEnter()
	{
		// Negative offsets move the text left and down; at 1100x660 this gives (-220, -30).
		ayuda.guiText.pixelOffset = new UnityEngine.Vector2(- UnityEngine.Screen.width / 5, - UnityEngine.Screen.height / 22);
		ayuda.guiText.text = "Atención!! Ha llegado al final del trayecto, de la media vuelta para continuar navegando.";
		ayuda.guiText.material.color = new UnityEngine.Color(1, 0.4f, 0);
		ayuda.guiText.enabled= true;
	}
	
	public virtual void  OnCollisionExit()
	{
		ayuda.guiText.enabled= false;
	}
}
