/*
 * Its Reset method loads the "Motor" scene, and Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class MotorLoader : MonoBehaviour
{
	public MotorLoader()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Reset()
	{
		Application.LoadLevel("Motor");
	}
}
