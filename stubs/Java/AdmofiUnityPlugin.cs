// Stand-in for the Java side of com.admofi.sdk.lib.and.unity.AdmofiUnityPlugin, the Android ad
// plug-in that AdmofiAndroid drives through the Java bridge: no ad network is reached; it prints
// and keeps what it is told, and an interstitial counts as ready from its request until it is shown.
using UnityEngine;

namespace com.admofi.sdk.lib.and.unity
{
	public class AdmofiUnityPlugin
	{
		static readonly AdmofiUnityPlugin plugin = new AdmofiUnityPlugin();
		public string partnerId, bannerUnit;
		public int bannerPosition;
		public bool bannerHidden;
		public readonly string[] interstitials = new string[5];

		public static AdmofiUnityPlugin instance () { return plugin; }

		static void Told (string call)
		{
			Debug.Log("java AdmofiUnityPlugin." + call);
		}

		public void setPartnerID (string id) { partnerId = id; Told("setPartnerID(" + id + ")"); }
		public void showBannerAd (string unit, int position) { bannerUnit = unit; bannerPosition = position; Told(string.Format("showBannerAd({0}, {1})", unit, position)); }
		public void hideBannerAd (bool hide) { bannerHidden = hide; Told("hideBannerAd(" + hide + ")"); }
		public void destroyBannerAd () { bannerUnit = null; Told("destroyBannerAd()"); }
		public void refreshBannerAd () { Told("refreshBannerAd()"); }

		void Request (int slot, string unit) { interstitials[slot] = unit; Told(string.Format("requestInterstitalAd{0}({1})", slot, unit)); }
		void Refresh (int slot) { Told(string.Format("refreshInterstitialAd{0}()", slot)); }
		void Show (int slot) { Told(string.Format("showInterstitalAd{0}() {1}", slot, interstitials[slot] == null ? "(none ready)" : interstitials[slot])); interstitials[slot] = null; }

		public void requestInterstitalAd1 (string unit) { Request(1, unit); }
		public void requestInterstitalAd2 (string unit) { Request(2, unit); }
		public void requestInterstitalAd3 (string unit) { Request(3, unit); }
		public void requestInterstitalAd4 (string unit) { Request(4, unit); }
		public bool IsReadyInterstitalAd1 () { return interstitials[1] != null; }
		public bool IsReadyInterstitalAd2 () { return interstitials[2] != null; }
		public bool IsReadyInterstitalAd3 () { return interstitials[3] != null; }
		public bool IsReadyInterstitalAd4 () { return interstitials[4] != null; }
		public void refreshInterstitialAd1 () { Refresh(1); }
		public void refreshInterstitialAd2 () { Refresh(2); }
		public void refreshInterstitialAd3 () { Refresh(3); }
		public void refreshInterstitialAd4 () { Refresh(4); }
		public void showInterstitalAd1 () { Show(1); }
		public void showInterstitalAd2 () { Show(2); }
		public void showInterstitalAd3 () { Show(3); }
		public void showInterstitalAd4 () { Show(4); }
	}
}
