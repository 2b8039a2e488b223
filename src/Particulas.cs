/*
 * Activa turns on emission of the particle system on this same object.
 */
using UnityEngine;

[System.Serializable]
public class Particulas : MonoBehaviour
{
	public Particulas()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Activa()
	{
		GetComponent<ParticleSystem> (). enableEmission=true;
	}
}
