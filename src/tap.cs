/*
 * Title screen control. Start resets the attempt counter to 1, Escape quits, and a click loads the
 * "Tutorial" scene once Tap has enabled it.
 */
using UnityEngine;

[System.Serializable]
public class tap : MonoBehaviour
{
	public bool PuedoTap;

	public AudioClip Sonido;

	public tap()
	{
	}

	public virtual void Start()
	{
		PlayerPrefs.SetInt("Intentos",1);
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
		if (PuedoTap && Input.GetMouseButtonDown(0)) Application.LoadLevel("Tutorial");
	}

	/// <summary>
	/// Clicks are ignored until this has been called.
	/// </summary>
	public virtual void Tap()
	{
		PuedoTap=true;
	}

	public virtual void Sonido1()
	{
		GetComponent<AudioSource> (). PlayOneShot (Sonido,1);
	}

	public virtual void Musica()
	{
		GetComponent<AudioSource> (). Play ();
	}
}
