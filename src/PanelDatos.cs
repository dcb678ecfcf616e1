/*
 * Hides this object's GUI texture when the scene starts.
 */
using System;


[Serializable]
public class PanelDatos : UnityEngine.MonoBehaviour
{
	public virtual void  Start()
	{
		this.gameObject.guiTexture.enabled= false;
	}
}
