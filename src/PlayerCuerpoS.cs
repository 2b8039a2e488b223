using UnityEngine;

[System.Serializable]
public class PlayerCuerpoS : MonoBehaviour
{
	public PlayerCuerpoS()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	// Each phase of PlayerA turns on the body's animation of the same name.
	public virtual void Fase2()
	{
		GetComponent<Animator> ().SetBool ("Fase2",true);
	}

	public virtual void Fase3()
	{
		GetComponent<Animator> ().SetBool ("Fase3",true);
	}

	public virtual void Fase4()
	{
		GetComponent<Animator> ().SetBool ("Fase4",true);
	}

	public virtual void Chocado()
	{
		GetComponent<Animator> ().SetBool ("Chocado",true);
	}
}
