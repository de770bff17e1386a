// Stand-in for Google Mobile Ads' BannerView: a banner that loads at once; nothing is shown.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        readonly string unitId;

        public BannerView(string unitId, AdSize size, AdPosition position)
        {
            this.unitId = unitId;
        }

        public void LoadAd(AdRequest request)
        {
            Engine.Log(MobileAds.noFill ? "[ads] banner " + unitId + ": no fill" : "[ads] banner " + unitId + " loaded");
        }
    }
}
