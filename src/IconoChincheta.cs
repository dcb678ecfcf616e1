/*
 * Moves this object by mouse dragging. Start stores where it begins, each OnMouseDrag frame
 * records how far the mouse is from the ini values, and OnMouseUp places the object at the stored
 * start plus that difference.
 */
using System;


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
		// scanPos is set only here, so every release is measured from where the object began, not
		// from where the previous drag left it.
		scanPos = transform.position;
	}
	
	public virtual void  OnMouseUp()
	{
		UnityEngine.Debug.Log(movidoEnX);
		UnityEngine.Debug.Log(movidoEnY);
		UnityEngine.Debug.Log(movidoEnZ);
		// Written through a copied Vector3, since transform.position returns a copy and its fields
		// cannot be set in place.
		UnityEngine.Vector3 position = transform.position;
		position.x = scanPos.x + movidoEnX;
		position.y = scanPos.y + movidoEnY;
		position.z = scanPos.z + movidoEnZ;
		transform.position = position;
	}
	
	public virtual void  OnMouseDrag()
	{
		// Mouse position is in screen pixels, and the difference is added unchanged to the world
		// position; e.g. mouse x 300 with iniX 100 gives movidoEnX 200, so the release puts x at
		// scanPos.x + 200.
		this.movidoEnX = UnityEngine.Input.mousePosition.x - this.iniX;
		this.movidoEnY = UnityEngine.Input.mousePosition.y - this.iniY;
		this.movidoEnZ = UnityEngine.Input.mousePosition.z - this.iniZ;
	}
}
