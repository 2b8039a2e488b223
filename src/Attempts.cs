/*
 * Shows the stored attempt count from the "Intentos" preference on this object's TextMesh,
 * refreshed every frame.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class Attempts : MonoBehaviour
{
	public Attempts()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		GetComponent<TextMesh> ().text = RuntimeServices.op_Addition ("Attempts: ", PlayerPrefs.GetInt ("Intentos").ToString ());
	}
}
