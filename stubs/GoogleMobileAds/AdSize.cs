// Stands in for the Google Mobile Ads SDK: named by the ad client interfaces in src/GoogleMobileAds, none of whose members is called.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
