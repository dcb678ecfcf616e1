/*
 * Hides its own GUI texture at start, enlarges its inset while the pointer is over it, and on
 * click hides both itself and the texture of the object found as FondoDatos.
 */
using UnityEngine;

[System.Serializable]
public class BotonCerrar : MonoBehaviour 
{
	public GameObject panelDatos;
	
	public void Start() 
	{	
		panelDatos = GameObject.Find("FondoDatos");
		transform.gameObject.guiTexture.enabled = false; 
	}
	
	public void OnMouseEnter() 
	{ 	
		guiTexture.pixelInset = new Rect(510, 385, 50, 40);
	}
	
	public void OnMouseExit() 
	{ 
		guiTexture.pixelInset = new Rect(512, 390, 40, 30);
	}
	
	public void OnMouseDown() 
	{ 
		transform.gameObject.guiTexture.enabled = false;	
		panelDatos.guiTexture.enabled = false;
	}
}
