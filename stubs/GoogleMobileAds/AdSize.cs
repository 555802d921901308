// Stand-in for the ad service's banner size: only what AdmobHandler uses.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }
}
