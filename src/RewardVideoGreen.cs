using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Reward wrapper that unlocks the character tied to WatchedAVidGreen; it shares the singleton ad
/// with the other reward classes.
/// </summary>
public class RewardVideoGreen : MonoBehaviour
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

        // The request goes to the same singleton, so it can overlap with requests from the other
        // reward classes.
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
        // Another ad is loaded after close; other subscribers do the same on the same event.
        this.RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // Shared events reach this for any completed reward video, so it unlocks only for its own.
        if (showing)
        {
            scroll.WatchedAVidGreen();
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
