/*
 * At Start, shows the stored best attempt count on this TextMesh and leaves the text unchanged
 * when no record (0) is saved.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class Record : MonoBehaviour
{
	public Record()
	{
	}

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("Record")>0)
		{
			GetComponent<TextMesh> ().text = RuntimeServices.op_Addition ("Record : ", PlayerPrefs.GetInt ("Record").ToString ());
		}
	}

	public virtual void Update()
	{
	}
}
