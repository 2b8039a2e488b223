/*
 * Trigger zone that sets the enabled direction flags on the assigned goalkeeper's Portero
 * component when an object tagged "Ball" enters it.
 */
using UnityEngine;

[System.Serializable]
public class Detec : MonoBehaviour
{
	public GameObject Portero;

	public bool Izq;

	public bool Der;

	public bool Up;

	public Detec()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider Coll)
	{
		// The flags are checked independently, so one zone can set more than one direction.
		if (Coll.gameObject.tag=="Ball")
		{
			if (Izq) Portero.GetComponent<Portero> ().Izq=true;
			if (Der) Portero.GetComponent<Portero> ().Der=true;
			if (Up) Portero.GetComponent<Portero> ().Up=true;

		}

	}
}
