/*
 * Behaviour with empty Start and Update hooks; it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Contrairio : MonoBehaviour
{
	public Contrairio()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
