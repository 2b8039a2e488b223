/*
 * Lanza sets the ball's velocity to the configured VelX, VelY and VelZ and plays a bounce sound.
 * Each collision plays a clip chosen by the other object's tag, louder for harder hits.
 */
using UnityEngine;

[System.Serializable]
public class PelotaPrueba : MonoBehaviour
{
	public AudioClip Bote;

	public AudioClip Palo;

	public AudioClip Parada;

	public int VelX;

	public int VelY;

	public int VelZ;

	public bool GolMetido;

	public PelotaPrueba()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Lanza()
	{
		GetComponent<AudioSource> (). PlayOneShot (Bote,1);
		// Each axis is written back in turn, and the result is velocity (VelX, VelY, VelZ),
		// replacing the rigidbody's previous velocity.
		Vector3 vel=GetComponent<Rigidbody> ().velocity;
		vel.z=VelZ;
		GetComponent<Rigidbody> ().velocity=vel;
		vel=GetComponent<Rigidbody> ().velocity;
		vel.x=VelX;
		GetComponent<Rigidbody> ().velocity=vel;
		vel=GetComponent<Rigidbody> ().velocity;
		vel.y=VelY;
		GetComponent<Rigidbody> ().velocity=vel;
	}

	public virtual void OnCollisionEnter(Collision Coll)
	{
		// Volume is relative speed divided by 100, so a hit at 5 m/s plays at 0.05.
		if (Coll.gameObject.tag=="Palo") GetComponent<AudioSource> (). PlayOneShot (Palo,Coll.relativeVelocity.magnitude/100);
		if (Coll.gameObject.tag=="Player") GetComponent<AudioSource> (). PlayOneShot (Bote,Coll.relativeVelocity.magnitude/100);
		if (Coll.gameObject.tag=="Suelo") GetComponent<AudioSource> (). PlayOneShot (Bote,Coll.relativeVelocity.magnitude/100);
		if (Coll.gameObject.tag=="Cosas") GetComponent<AudioSource> (). PlayOneShot (Bote,Coll.relativeVelocity.magnitude/100);
		// After the ball touches the net, contact with the keeper no longer plays the save sound.
		if (Coll.gameObject.tag=="Portero" && !GolMetido) GetComponent<AudioSource> (). PlayOneShot (Parada,Coll.relativeVelocity.magnitude/100);
		if (Coll.gameObject.tag=="Red")
		{
			// Extra drag slows the ball once it is in the net.
			GetComponent<Rigidbody> (). drag=4;
			GolMetido=true;
		}

	}
}
