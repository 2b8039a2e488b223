/*
 * Keeps this scene up for two seconds after it starts, then loads the "Menu" scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Banner : MonoBehaviour
{
	public Banner()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(2f);
		Application.LoadLevel("Menu");
	}

	public virtual void Update()
	{
	}
}
