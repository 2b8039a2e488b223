/*
 * Waits TiempoEspera seconds after starting, then sets the animator's "Centra" bool. Lanza passes
 * the launch on to the ball's PelotaPrueba.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PASADOR : MonoBehaviour
{
	public Animator anim;

	public int TiempoEspera;

	public GameObject Pelota;

	public PASADOR()
	{
	}

	public virtual IEnumerator Start()
	{
		anim=GetComponent<Animator> ();
		// TiempoEspera is an int, so the delay is a whole number of seconds.
		yield return new WaitForSeconds (TiempoEspera);
		anim.SetBool ("Centra",true);
	}

	public virtual void Update()
	{
	}

	public virtual void Lanza()
	{
		Pelota.GetComponent<PelotaPrueba> ().Lanza ();
	}
}
