/*
 * Behaviour with empty Start and Update hooks; it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Canvas : MonoBehaviour
{
	public Canvas()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
