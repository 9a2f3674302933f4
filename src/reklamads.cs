using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Rewarded videos, on the main camera. Start asks the ad service for a video, and each shown
/// video is followed by a request for the next one. No reward is given here.
/// </summary>
public class reklamads : MonoBehaviour
{
    // Google's test ad unit for rewarded video.
    string reklamId = "ca-app-pub-3940256099942544/5224354917";

    RewardBasedVideoAd rewardBasedVideo;

    void Start()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        RequestRewardBasedVideo();
    }

    void RequestRewardBasedVideo()
    {
        rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), reklamId);
    }

    public void ShowRewardBasedVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
            RequestRewardBasedVideo();
        }
    }
}
