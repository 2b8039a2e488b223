using UnityEngine;

[System.Serializable]
public class Portero : MonoBehaviour
{
	public bool Izq;

	public bool Der;

	public bool Up;

	public Portero()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The keeper dives where the detectors (Detec) set the flags.
		GetComponent<Animator> ().SetBool ("Izq",Izq);
		GetComponent<Animator> ().SetBool ("Der",Der);
		GetComponent<Animator> ().SetBool ("Up",Up);
	}
}
