using UnityEngine;

[System.Serializable]
public class MyCanvas : MonoBehaviour
{
	public MyCanvas()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	// Called by DetectorGol: shows the goal screen, or the record screen instead.
	public virtual void Gol()
	{
		GetComponent<Animator> ().SetBool ("Gol",true);
	}

	public virtual void GolRecord()
	{
		GetComponent<Animator> ().SetBool ("GolRecord",true);
	}
}
