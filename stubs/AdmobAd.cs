// Stand-in for the ad plug-in: shows no ad and uses no network; it prints a line and counts each interstitial shown.
public class AdmobAd
{
	static AdmobAd instance = new AdmobAd ();

	public int interstitialsShown;

	public static AdmobAd Instance ()
	{
		return instance;
	}

	public void LoadInterstitialAd (bool value)
	{
	}

	public void ShowInterstitialAd ()
	{
		interstitialsShown++;
		System.Console.WriteLine ("Ad: interstitial shown");
	}
}
