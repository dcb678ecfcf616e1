/*
 * While the pointer hovers, this script moves the boat backwards along its positive local x axis
 * each frame, without turning.
 */
using System;
using UnityEngine;

[Serializable]
public class BotonAtras : MonoBehaviour
{
	public virtual void OnMouseEnter()
	{
		base.guiTexture.texture = this.hoverTex;
		this.atrasPulsado = true;
	}

	public virtual void OnMouseExit()
	{
		base.guiTexture.texture = this.normalTex;
		this.atrasPulsado = false;
	}

	public virtual void Update()
	{
		if (this.atrasPulsado && !TrackDummy_Tramo02.ganchoEnfocar.animation.isPlaying)
		{
			this.barco = GameObject.Find("Tramo02/BarcoRia4D");
			// A positive speed here is the reverse of the forward buttons: with a speed of 5 and a
			// deltaTime of 0.02, the step is +0.1 units.
			this.barco.transform.Translate(ColisionBarco.speed * Time.deltaTime, 0f, 0f);
		}
	}

	public Texture2D normalTex;

	public Texture2D hoverTex;

	public GameObject barco;

	public bool atrasPulsado;

	public ColisionBarco scriptColisionBarco;

	public TrackDummy_Tramo02 scriptTrack;
}
