/*
 * Loads the "Level1" scene on the frame the primary mouse button is pressed.
 */
using UnityEngine;

[System.Serializable]
public class Level1Starter : MonoBehaviour
{
	public Level1Starter()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if ( Input.GetMouseButtonDown(0)) Application.LoadLevel("Level1");
	}
}
