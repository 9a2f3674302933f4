// Plain stand-in for the Google Mobile Ads rewarded-video service, which is not rebuilt here:
// only the members that src/reklamads.cs calls. A loaded video is shown by printing one line.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        string loadedAdUnitId;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loadedAdUnitId = adUnitId;
        }

        public bool IsLoaded() => loadedAdUnitId != null;

        public void Show()
        {
            Console.WriteLine("rewarded video shown (" + loadedAdUnitId + ")");
            loadedAdUnitId = null;
        }
    }
}
