/*
 * Moves and turns the boat from the player's input each frame, but only while the hook's animation
 * is not playing.
 */
using System;
using UnityEngine;

[Serializable]
public class ColisionBarco : MonoBehaviour
{
	[NonSerialized]
	public static float speed = 10f;

	[NonSerialized]
	public static float rotationSpeed = 20f;

	public GameObject camara;

	public TrackDummy_Tramo02 scriptTrack;

	public virtual void Start()
	{
		camara = GameObject.Find("Tramo02/BarcoRia4D/CamaraBarco");
	}

	public virtual void OnCollisionEnter()
	{
		// Runs on every contact; a zero inertia tensor keeps collisions from spinning the boat.
		rigidbody.inertiaTensor = new Vector3(0f, 0f, 0f);
	}

	public virtual void Update()
	{
		if (!TrackDummy_Tramo02.ganchoEnfocar.animation.isPlaying)
		{
			if (Input.GetButton("Avanzar"))
			{
				// Forward is negative local X: axis 1 × speed 10 × 0.02 s moves 0.2 units.
				transform.Translate(-Input.GetAxis("Avanzar") * speed * Time.deltaTime, 0f, 0f);
			}
			if (Input.GetButton("Retroceder"))
			{
				transform.Translate(Input.GetAxis("Retroceder") * speed * Time.deltaTime, 0f, 0f);
			}
			if (Input.GetButton("GirarDerecha"))
			{
				// Turns about local Z at rotationSpeed degrees per second.
				transform.Rotate(0f, 0f, Input.GetAxis("GirarDerecha") * rotationSpeed * Time.deltaTime);
			}
			if (Input.GetButton("GirarIzquierda"))
			{
				transform.Rotate(0f, 0f, -Input.GetAxis("GirarIzquierda") * rotationSpeed * Time.deltaTime);
			}
		}
	}
}
