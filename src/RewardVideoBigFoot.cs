using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Shares the same RewardBasedVideoAd singleton as the other reward classes, so every subscribed
/// class gets each event.
/// </summary>
public class RewardVideoBigFoot : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideo;
    // Set while the video this class showed is open.
    private bool showing;
    VideoForPrize prize;
    ScrollRectSnap scroll;

    void Start()
    {
        prize = FindObjectOfType<VideoForPrize>();
        scroll = FindObjectOfType<ScrollRectSnap>();
        // Get singleton reward based video ad reference.
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        // LoadAd runs on the shared singleton, so a load started here also affects the ad the
        // other reward classes check in Loaded().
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

    private void RequestRewardBasedVideo()
    {
        string adUnitId = "ca-app-pub-3940256099942544/5224354917";
        AdRequest request = new AdRequest.Builder().Build();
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
        // Any subscriber's close handler requests a new ad, so several requests can be made for
        // one close.
        this.RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // Every reward event reaches every reward class, so only the one that showed the video
        // grants its reward.
        if (showing)
        {
            scroll.WatchedAVidFoBigFoot();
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
