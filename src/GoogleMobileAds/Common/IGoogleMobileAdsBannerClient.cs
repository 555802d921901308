using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Describes the available functions of the banner client.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates an adview.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad to be shown with the adview.
        void LoadAd(AdRequest request);

        // Shows the banner view.
        void ShowBannerView();

        // Hides the banner view.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
