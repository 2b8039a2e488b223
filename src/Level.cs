/*
 * Shows "Level N" every frame and moves between the five level scenes. CambioNivel loads the next
 * level, and Reset counts another attempt and then reloads the current level.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class Level : MonoBehaviour
{
	public int LEVEL;

	public Level()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		GetComponent<TextMesh> ().text = RuntimeServices.op_Addition ("Level ", LEVEL.ToString ());
	}

	public virtual void CambioNivel()
	{
		if (LEVEL==1) Application.LoadLevel("Level2");
		if (LEVEL==2) Application.LoadLevel("Level3");
		if (LEVEL==3) Application.LoadLevel("Level4");
		if (LEVEL==4) Application.LoadLevel("Level5");
		if (LEVEL==5)
		{
			// After level 5 the attempt count replaces the record if it is lower or if none is
			// stored yet. The Ads scene loads after that.
			if (PlayerPrefs.GetInt("Intentos")<PlayerPrefs.GetInt("Record") || PlayerPrefs.GetInt("Record")==0) PlayerPrefs.SetInt("Record",PlayerPrefs.GetInt("Intentos"));
			Application.LoadLevel("Ads");
		}
	}

	public virtual void Reset()
	{
		// The counter goes up before the reload, so the reloaded level already shows the higher
		// count. A LEVEL outside 1 to 5 still adds an attempt but loads nothing.
		PlayerPrefs.SetInt ("Intentos", PlayerPrefs.GetInt ("Intentos")+1);
		if (LEVEL==1) Application.LoadLevel("Level1");
		if (LEVEL==2) Application.LoadLevel("Level2");
		if (LEVEL==3) Application.LoadLevel("Level3");
		if (LEVEL==4) Application.LoadLevel("Level4");
		if (LEVEL==5) Application.LoadLevel("Level5");
	}
}
