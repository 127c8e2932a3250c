// Stand-in for the AdMob adapter: no ad network is reached, so an interstitial asked for is
// never shown; the request is printed.
using UnityEngine;

public class AdmobAdapter
{
	public static readonly AdmobAdapter Instance = new AdmobAdapter();

	public void ShowInterstitial ()
	{
		Debug.Log("Admob: interstitial asked for (stand-in: no ad)");
	}
}
