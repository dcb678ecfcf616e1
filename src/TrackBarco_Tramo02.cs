using UnityEngine;

/// <summary>
/// Sits on the boat: while the automatic tour is on, the boat follows the Gancho hook, position and
/// rotation, at veloTrackBarco.
/// </summary>
[System.Serializable]
public class TrackBarco_Tramo02 : MonoBehaviour
{
	public static float veloTrackBarco = 1.5f;
	public GameObject gancho;
	
	public void Start()
	{
		gancho = GameObject.Find("Tramo02/Gancho");
	}
	
	public void Update()
	{
		if (TrackDummy_Tramo02.paseoActivado)
		{
			transform.position = Vector3.Lerp(transform.position, gancho.transform.position, veloTrackBarco * Time.deltaTime);
			transform.rotation = Quaternion.Slerp(transform.rotation, gancho.transform.rotation, veloTrackBarco * Time.deltaTime);
		}
	}
}
