// Stand-in for Google Mobile Ads' InterstitialAd: loads at once unless there is no fill; showing
// uses it up.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        readonly string unitId;
        bool loaded;

        public InterstitialAd(string unitId)
        {
            this.unitId = unitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = !MobileAds.noFill;
            Engine.Log("[ads] interstitial " + unitId + (loaded ? " loaded" : ": no fill"));
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Engine.Log("[ads] interstitial " + unitId + (loaded ? " shown" : " not loaded"));
            loaded = false;
        }
    }
}
