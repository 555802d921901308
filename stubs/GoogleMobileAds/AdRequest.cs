// Stand-in for the ad service's request: the stand-in client loads without one being filled in.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
