/*
 * Loads an interstitial ad at Start and shows it on about one in ten exits of the ball from this
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class DetectorFallo : MonoBehaviour
{
	public int RandomRoll;

	public DetectorFallo()
	{
	}

	public virtual void Start()
	{
		AdmobAd.Instance().LoadInterstitialAd(true);
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerExit(Collider Coll)
	{
		if (Coll.gameObject.tag=="Ball")
		{
			// Integer Random.Range excludes 11, so the roll is 1 to 10.
			RandomRoll=Random.Range(1,11);
			if (RandomRoll==5)
			{
				AdmobAd.Instance().ShowInterstitialAd();
				print("Ads");

			}
	
		}

	}
}
