/*
 * While the pointer is over this object, it shows the shared MiToolTip text with a fixed link
 * string in orange, right of centre near the bottom, and hides it on exit.
 */
using UnityEngine;

[System.Serializable]
public class BotonLogoBrinoRex : MonoBehaviour
{
	public GameObject ayuda;
	
	public void Start()	
	{
		ayuda = GameObject.Find("MiToolTip");
	}
	
	public void OnMouseEnter()
	{
		ayuda.guiText.pixelOffset =  new Vector2(Screen.width/4, -Screen.height/2.8f);
		ayuda.guiText.text = "http://brinorex.example/";
		ayuda.guiText.material.color = new Color(1f, 0.4f, 0f);
		ayuda.guiText.enabled = true;	
	}
	
	public void OnMouseExit()
    {
		ayuda.guiText.enabled = false;
	}
}
