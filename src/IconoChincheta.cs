using System;


/// <summary>
/// Pin marker that can be dragged; on release it is placed at its start position plus the offsets
/// gathered during the drag.
/// </summary>
[Serializable]
public class IconoChincheta : UnityEngine.MonoBehaviour
{
	public UnityEngine.Vector3 scanPos;
	public UnityEngine.Vector3 offset;
	public UnityEngine.Vector3 screenPoint;
	[NonSerialized]
	public static float coorX;
	[NonSerialized]
	public static float coorY;
	[NonSerialized]
	public static float coorZ;
	public float iniX;
	public float iniY;
	public float iniZ;
	public float movidoEnX;
	public float movidoEnY;
	public float movidoEnZ;
	public virtual void  Start()
	{
		// Position at scene start is the base for every drop, so offsets never accumulate across
		// drags.
		scanPos = ((UnityEngine.Component) this).transform.position;
	}
	
	public virtual void  OnMouseUp()
	{
		UnityEngine.Debug.Log(movidoEnX);
		UnityEngine.Debug.Log(movidoEnY);
		UnityEngine.Debug.Log(movidoEnZ);
		// Each axis is written separately through a copied Vector3, since transform.position
		// returns a copy and its fields cannot be set in place.
		float num = scanPos.x + movidoEnX;
		UnityEngine.Vector3 position = ((UnityEngine.Component) this).transform.position;
		position.x = num;
		((UnityEngine.Component) this).transform.position = position;
		float num3 = scanPos.y + movidoEnY;
		UnityEngine.Vector3 position4 = ((UnityEngine.Component) this).transform.position;
		position4.y = num3;
		((UnityEngine.Component) this).transform.position = position4;
		float num5 = scanPos.z + movidoEnZ;
		UnityEngine.Vector3 position5 = ((UnityEngine.Component) this).transform.position;
		position5.z = num5;
		((UnityEngine.Component) this).transform.position = position5;
	}
	
	public virtual void  OnMouseDrag()
	{
		// Offsets are raw screen-pixel differences from iniX/iniY/iniZ, applied unscaled as world
		// units on release.
		this.movidoEnX = UnityEngine.Input.mousePosition.x - this.iniX;
		this.movidoEnY = UnityEngine.Input.mousePosition.y - this.iniY;
		this.movidoEnZ = UnityEngine.Input.mousePosition.z - this.iniZ;
	}
    public virtual void Main() {}
}
