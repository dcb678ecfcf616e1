/*
 * While the pointer hovers, this script moves the boat forward and turns it with a negative z
 * rotation each frame, paused while the focusing hook animation plays.
 */
using System;
using UnityEngine;

[Serializable]
public class BotonAdeIzq : MonoBehaviour
{
	public virtual void OnMouseEnter()
	{
		base.guiTexture.texture = this.hoverTex;
		this.adeIzqPulsado = true;
	}

	public virtual void OnMouseExit()
	{
		base.guiTexture.texture = this.normalTex;
		this.adeIzqPulsado = false;
	}

	public virtual void Update()
	{
		if (this.adeIzqPulsado && !TrackDummy_Tramo02.ganchoEnfocar.animation.isPlaying)
		{
			this.barco = GameObject.Find("Tramo02/BarcoRia4D");
			this.barco.transform.Translate(-ColisionBarco.speed * Time.deltaTime, 0f, 0f);
			// A negative rotationSpeed reverses the turn about local z. The boat is looked up by
			// its scene path on every frame, so that path must keep resolving.
			this.barco.transform.Rotate(0f, 0f, -ColisionBarco.rotationSpeed * Time.deltaTime);
		}
	}

	public Texture2D normalTex;

	public Texture2D hoverTex;

	public GameObject barco;

	public bool adeIzqPulsado;

	public ColisionBarco scriptColisionBarco;

	public TrackDummy_Tramo02 scriptTrack;
}
