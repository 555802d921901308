using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Describes the available functions of the interstitial client.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Creates an interstital view with the specified ad unit id.
        void CreateInterstitialAd(string adUnitId);

        // Loads an ad to be shown as an interstitial.
        void LoadAd(AdRequest request);

        // Determines whether an interstitial has been loaded.
        bool IsLoaded();

        // Shows the interstitial.
        void ShowInterstitial();

        // Destroys the interstitial view.
        void DestroyInterstitial();
    }
}
