// Stand-in for the ad service's native client, not the service: no network. It keeps the state of
// one banner or one interstitial (made, loaded, shown, hidden) and reports each change as an event.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    internal class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        private string kind;
        private bool loaded;
        private bool shown;

        private void Report(string change)
        {
            Engine.events.Add("ad: " + kind + " " + change);
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            kind = "banner";
            Report("made for " + adUnitId + " at " + position);
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            kind = "interstitial";
            Report("made for " + adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Report("loaded");
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowBannerView()
        {
            if (!shown)
            {
                shown = true;
                Report("shown");
            }
        }

        public void HideBannerView()
        {
            if (shown)
            {
                shown = false;
                Report("hidden");
            }
        }

        // An interstitial is shown once; another needs a new load.
        public void ShowInterstitial()
        {
            loaded = false;
            Report("shown");
        }

        public void DestroyBannerView()
        {
            Report("destroyed");
        }

        public void DestroyInterstitial()
        {
            Report("destroyed");
        }
    }
}
