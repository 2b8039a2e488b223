/*
 * Goal trigger that, on the ball's first entry, plays the goal sound, starts the particles and
 * tells the canvas to show either a record or a normal goal.
 */
using UnityEngine;

[System.Serializable]
public class DetectorGol : MonoBehaviour
{
	public AudioClip Gol;

	public int Level;

	public bool GolRecord;

	public GameObject Particulas;

	public GameObject MyCanvas;

	private bool GolMetido;

	public DetectorGol()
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
		// GolMetido makes any later entry of the ball do nothing.
		if (Coll.gameObject.tag=="Ball" && !GolMetido)
		{
			GolMetido=true;
			GetComponent<AudioSource> (). PlayOneShot (Gol,1);
			Particulas.GetComponent<Particulas> ().Activa ();
			// Only on level 5, fewer attempts than the stored record, or no record yet (0), counts
			// as a new record. For example, 3 attempts against a record of 5 counts.
			if (Level==5) if (PlayerPrefs.GetInt("Intentos")<PlayerPrefs.GetInt("Record") || PlayerPrefs.GetInt("Record")==0)
				{
					MyCanvas.GetComponent<MyCanvas> ().GolRecord ();
					GolRecord=true;
				}
			if (!GolRecord) MyCanvas.GetComponent<MyCanvas> ().Gol ();
		}

	}
}
