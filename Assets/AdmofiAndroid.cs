/*
 * Bridges Unity to a Java-side ad plugin for banner and interstitial ads. The static constructor
 * fetches the plugin's instance object once, and only when running on Android. Every public method
 * checks the platform first and returns at once (or false for the readiness queries) elsewhere, so
 * the calls do nothing in the editor or on other platforms. The banner calls take an ad unit id
 * and a placement. Four interstitial slots each have their own request, readiness, refresh and
 * show calls, each forwarded by Java method name.
 */
using UnityEngine;

public class AdmofiAndroid
{
    /// <summary>
    /// Stays null off Android; the platform guard in each method keeps the Call lines from running
    /// against it there.
    /// </summary>
    private static AndroidJavaObject _plugin;


    static AdmofiAndroid()
    {  
        if (Application.platform == RuntimePlatform.Android)
        {
            // The using block releases the JNI class reference once the instance is obtained; only
            // the returned instance object is kept in _plugin.
            using (var pluginClass = new AndroidJavaClass("com.admofi.sdk.lib.and.unity.AdmofiUnityPlugin"))
            {
                _plugin = pluginClass.CallStatic<AndroidJavaObject>("instance");
            }    
        }
    }

    public static void setpartnerid(string adPartnerID){
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }
        _plugin.Call("setPartnerID",adPartnerID);
    }

    public static void createBanner(string adUnitId, AdmofiAdPlacement position)
    {

        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        // The enum is cast to int, so its underlying numeric value is what reaches Java, and
        // reordering implicitly numbered members changes the placement that is sent.
        _plugin.Call("showBannerAd",adUnitId, (int)position);
    }

    public static void hideBanner(bool shouldHide)
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }
        _plugin.Call("hideBannerAd", shouldHide);
    }

    public static void destroyBanner()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }
        _plugin.Call("destroyBannerAd");
    }

    public static void refreshBanner()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        _plugin.Call("refreshBannerAd");
    }

    /************************  Interstitial Ad  ********************/

    public static void requestInterstitalAd1(string adUnitId)
    {	
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        // Java methods are matched by these string names at runtime, so a mismatched name fails
        // only when the call executes, not at compile time.
        _plugin.Call("requestInterstitalAd1",adUnitId);
    }

    public static void requestInterstitalAd2(string adUnitId)
    {
        if(Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        _plugin.Call("requestInterstitalAd2",adUnitId);
    }
    public static void requestInterstitalAd3(string adUnitId)
    {
        if(Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        _plugin.Call("requestInterstitalAd3",adUnitId);
    }

    public static void requestInterstitalAd4(string adUnitId)
    {
        if(Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        _plugin.Call("requestInterstitalAd4",adUnitId);
    }        

    public static bool isReadyInterstitalAd1()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return false;
        }

        // The Java name starts with a capital I, unlike the C# wrapper name; off Android the false
        // above means "not ready" and "not Android" look the same to callers.
        return _plugin.Call<bool>("IsReadyInterstitalAd1");
    }

    public static bool isReadyInterstitalAd2()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return false;
        }

        return _plugin.Call<bool>("IsReadyInterstitalAd2");
    }
    public static bool isReadyInterstitalAd3()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return false;
        }

        return _plugin.Call<bool>("IsReadyInterstitalAd3");
    }
    public static bool isReadyInterstitalAd4()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return false;
        }

        return _plugin.Call<bool>("IsReadyInterstitalAd4");
    }

    public static void refreshInterstitalAd1()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        // The refresh calls use the "Interstitial" spelling while request, ready and show use
        // "Interstital"; each string must match its Java method exactly, so don't make the
        // spellings uniform.
        _plugin.Call("refreshInterstitialAd1");
    }

    public static void refreshInterstitalAd2()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        _plugin.Call("refreshInterstitialAd2");
    }
    public static void refreshInterstitalAd3()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        _plugin.Call("refreshInterstitialAd3");
    }

    public static void refreshInterstitalAd4()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        _plugin.Call("refreshInterstitialAd4");
    }

    /// <summary>
    /// The call is forwarded without checking isReadyInterstitalAd1; any readiness handling is left
    /// to the caller or the Java side.
    /// </summary>
    public static void showInterstitalAd1()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        _plugin.Call("showInterstitalAd1");
    }

    public static void showInterstitalAd2()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        _plugin.Call("showInterstitalAd2");
    }
    public static void showInterstitalAd3()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        _plugin.Call("showInterstitalAd3");
    }

    public static void showInterstitalAd4()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        _plugin.Call("showInterstitalAd4");
    }
    
}
