using System;


/// <summary>
/// Data panel texture starts hidden when the scene starts.
/// </summary>
[Serializable]
public class PanelDatos : UnityEngine.MonoBehaviour
{
	public override void  Start()
	{
		this.gameObject.guiTexture.enabled= false;
	}
    public override void Main() {}
}
