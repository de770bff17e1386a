// Stand-in for Google Mobile Ads' MobileAds: no ad service is reached. A load fills at once
// unless noFill is set, as a test may set it.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static bool noFill;

        public static void Initialize(string appId)
        {
            Engine.Log("[ads] initialized " + appId);
        }
    }
}
