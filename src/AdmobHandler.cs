using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// One instance, kept across scene loads, shows the banner and the interstitial for every scene.
/// </summary>
public class AdmobHandler : MonoBehaviour
{
	public static AdmobHandler admob;
	public string bannerId;
	public string interstitialId;
	private IGoogleMobileAdsBannerClient banner;
	private IGoogleMobileAdsInterstitialClient interstitial;

	void Awake()
	{
		// The menu brings a new handler each time it loads; the first one stays.
		if (admob != null && admob != this)
		{
			Destroy(gameObject);
			return;
		}
		admob = this;
		DontDestroyOnLoad(gameObject);
	}

	public void ShowBanner()
	{
		if (banner == null)
		{
			banner = new AdClient();
			banner.CreateBannerView(bannerId, AdSize.Banner, AdPosition.Bottom);
			banner.LoadAd(new AdRequest());
		}
		banner.ShowBannerView();
	}

	public void HideBanner()
	{
		if (banner != null)
		{
			banner.HideBannerView();
		}
	}

	public void RequestInterstitial()
	{
		interstitial = new AdClient();
		interstitial.CreateInterstitialAd(interstitialId);
		interstitial.LoadAd(new AdRequest());
	}

	public void ShowInterstitial()
	{
		if (interstitial != null && interstitial.IsLoaded())
		{
			interstitial.ShowInterstitial();
		}
	}
}
