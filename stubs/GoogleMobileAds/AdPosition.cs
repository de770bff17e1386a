// Stand-in for Google Mobile Ads' AdPosition.
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Bottom
    }
}
