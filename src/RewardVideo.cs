using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Wraps the shared reward video singleton; a completed view opens a present.
/// </summary>
public class RewardVideo : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideo;
    // Set while the video this class showed is open.
    private bool showing;
    VideoForPrize prize;

    void Start()
    {
        prize = FindObjectOfType<VideoForPrize>();
        // Get singleton reward based video ad reference.
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        // The load starts before the handlers are added, so a very fast load could fire OnAdLoaded
        // with no handler attached yet.
        this.RequestRewardBasedVideo();

        // Called when an ad request has successfully loaded.
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is shown.
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        // Called when the ad starts to play.
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        // Called when the ad click caused the user to leave the application.
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
    }

    public void RequestRewardBasedVideo()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
        AdRequest request = new AdRequest.Builder().Build();
        // A single request; after a failed load nothing retries until an ad closes.
        rewardBasedVideo.LoadAd(request, adUnitId);
    }

    public bool Loaded()
    {
        if(rewardBasedVideo.IsLoaded())
        {
            return true;
        }
        return false;
    }

    public void show()
    {
        showing = Loaded();
        rewardBasedVideo.Show();
    }

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
        showing = false;
        // A shown ad is used up, so another is requested when it closes to get the next one ready.
        this.RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // The reward is granted only from this event, not when the ad closes, and only to the class
        // that showed the video.
        if (showing)
        {
            prize.openPresent();
        }
    }
    
    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
