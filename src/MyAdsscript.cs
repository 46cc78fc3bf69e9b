/*
 * Shows ads from three networks on demand: two AdMob native banners pinned to the right edge, an
 * AdMob interstitial, a Unity Ads video and a Heyzap interstitial. Each show method checks its
 * network's readiness first, and the interstitial paths request the next ad right after showing
 * it, so one is loaded for the following call.
 */
using UnityEngine;

using UnityEngine.UI;
using admob;

using UnityEngine.Advertisements;
public class MyAdsscript : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnNativeAdsssssss()
    {
        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 80), AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID_1", "Native1");
        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID_2", "Native3");
    }
    /// <summary>
    /// Removes the banners by the same tags passed in OnNativeAdsssssss, so the two methods must
    /// change together.
    /// </summary>
    public void RemoveNative()
    {
        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native3");
    }
    public void OnUnity()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
    public void Admob()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
    }
    public void RewardedVideo()
    {

    }
    public void OnHayzap()
    {
        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.show();
            Heyzap.HZInterstitialAd.fetch();
        }
    }
}
