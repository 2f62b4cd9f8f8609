/*
 * Internal interstitial contract: create the ad for an ad unit, load a request, ask IsLoaded
 * whether it is ready, show it, and destroy it. SetInAppPurchaseParams passes in a purchase
 * listener and an Android public key.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        bool IsLoaded();
        void ShowInterstitial();
        void DestroyInterstitial();
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
