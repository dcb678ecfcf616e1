using UnityEngine;

/// <summary>
/// Sits on the boat's dummy, the point the tour looks at: while the automatic tour is on, it
/// follows the GanchoEnfocar hook at veloTrackDummy. Its statics are the tour's shared flags.
/// </summary>
[System.Serializable]
public class TrackDummy_Tramo02 : MonoBehaviour
{
	public static GameObject ganchoEnfocar;
	public static bool paseoActivado;
	public static float veloTrackDummy = 1.5f;
	
	public void Start()
	{
		// Every steering Update reads this hook's clip, so it is found before any of them runs.
		ganchoEnfocar = GameObject.Find("Tramo02/GanchoEnfocar");
	}
	
	public void Update()
	{
		if (paseoActivado)
		{
			transform.position = Vector3.Lerp(transform.position, ganchoEnfocar.transform.position, veloTrackDummy * Time.deltaTime);
			transform.rotation = Quaternion.Slerp(transform.rotation, ganchoEnfocar.transform.rotation, veloTrackDummy * Time.deltaTime);
		}
	}
}
