/*
 * Wall at the start of the route. Touching it shows an orange turn-around warning in the shared
 * tooltip, and leaving contact hides it.
 */
using System;


[Serializable]
public class ParedInicial : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject ayuda;
	public virtual void  Start()
	{
		ayuda = UnityEngine.GameObject.Find("MiToolTip");
	}
	
	public virtual void  OnCollisionEnter()
	{
		// Same position as the end wall's warning; at 1100x660 this gives (-220, -30).
		ayuda.guiText.pixelOffset = new UnityEngine.Vector2(- UnityEngine.Screen.width / 5, - UnityEngine.Screen.height / 22);
		ayuda.guiText.text = "Atención!! Ha llegado al inicio del trayecto, de la media vuelta para continuar navegando.";
		ayuda.guiText.material.color = new UnityEngine.Color(1, 0.4f, 0);
		ayuda.guiText.enabled= true;
	}
	
	public virtual void  OnCollisionExit()
	{
		ayuda.guiText.enabled= false;
	}
}
