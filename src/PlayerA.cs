/*
 * Runs the player through a tap-driven sequence held in Estado. The first tap starts the run, the
 * second starts a jump that climbs higher while the button is held, and the third gives a single
 * extra push. Each step tells the PlayerCuerpoS body which phase to show. Hitting an obstacle or
 * the keeper stops all further input.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerA : MonoBehaviour
{
	public GameObject PlayerCuerpo;

	/// <summary>
	/// States are 0 idle, 1 running, 2 jump starting, 3 airborne, 4 push starting and 5 finished.
	/// Taps only advance the state from 0, 1 and 3.
	/// </summary>
	public int Estado;

	public int Paso;

	public AudioClip Hit;

	public AudioClip Jump1;

	public AudioClip Jump2;

	public int PotSalto;

	public bool Chocado;

	private bool PuedoCambiarEstado;

	public PlayerA()
	{
		PuedoCambiarEstado=true;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Escape returns to the menu even after a crash.
		if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("Menu");
		if (!Chocado)
		{
			if ( Input.GetMouseButtonDown(0))
			{
				if (Estado==0)
				{
					GetComponent<AudioSource> ().Play ();
					Estado=1;
				}
				
				else if (Estado==1)
				{
					Estado=2;
				}
				
				else if (Estado==3) 
				{
					Estado=4;
				}
				
			}
			
			if (Estado==1)
			{
				PlayerCuerpo.GetComponent<PlayerCuerpoS> ().Fase2 ();
				// The running force is scaled by frame time because it is applied on every frame
				// while Estado is 1.
				GetComponent<Rigidbody> ().AddForce(transform.right * -60000 * Time.deltaTime);
			}
			
			
			if (Estado==2)
			{
				GetComponent<AudioSource> ().Stop ();
				GetComponent<AudioSource> ().PlayOneShot (Jump1, 1);
				// State 2 lasts one frame: the jump coroutine starts and Estado moves on to 3 in
				// the same Update.
				StartCoroutine(Salto());
				Estado=3;
			}
			
			if (Estado==4)
			{
				PlayerCuerpo.GetComponent<PlayerCuerpoS> ().Fase4 ();
				GetComponent<AudioSource> ().PlayOneShot (Jump2, 1);
				// Applied in a single frame because Estado becomes 5 right after, so scaled by the
				// physics step, not the frame's length, to push the same at any frame rate.
				GetComponent<Rigidbody> ().AddForce(transform.right * -800000 * Time.fixedDeltaTime);
				Estado=5;
			}
		}
		
	}

	public virtual void RecargaEstado()
	{
		PuedoCambiarEstado=true;
	}

	public virtual IEnumerator Salto()
	{
		PlayerCuerpo.GetComponent<PlayerCuerpoS> ().Fase3 ();
		Vector3 vel=GetComponent<Rigidbody> ().velocity;
		vel.y=10;
		GetComponent<Rigidbody> ().velocity=vel;
		// There are four checks 0.1 s apart. Each check with the button still down adds 10 to the
		// current vertical speed, so holding throughout adds up to 40 on top of the initial 10.
		for (int i=0; i<4; i++)
		{
			yield return new WaitForSeconds (0.1f);
			if ( Input.GetMouseButton(0)) 
			{
				PlayerCuerpo.GetComponent<PlayerCuerpoS> ().Fase3 ();
				vel=GetComponent<Rigidbody> ().velocity;
				vel.y=vel.y+10;
				GetComponent<Rigidbody> ().velocity=vel;
			}
		}
	}

	public virtual void OnCollisionEnter(Collision Coll)
	{
		// A collision with a "Cosas" or "Portero" object stops control. Chocado blocks every later
		// tap and state step, and the drag slows the player.
		if (Coll.gameObject.tag=="Cosas" || Coll.gameObject.tag=="Portero")
		{
			GetComponent<AudioSource> ().Stop();
			GetComponent<AudioSource> ().PlayOneShot (Hit, 1);
			Chocado=true;
			PlayerCuerpo.GetComponent<PlayerCuerpoS> ().Chocado ();
			GetComponent<Rigidbody> (). drag=4;
		}

	}
}
