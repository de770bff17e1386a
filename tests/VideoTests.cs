/*
 * Checks rewarded videos and the spin wheel. Each bird video adds to its own saved watch count,
 * and video buttons disable when no video loads and re-enable once one does. A prize video opens a
 * panel whose coins are added on collect. A spin costs twenty coins and shows its collect panel
 * three seconds after the press. MobileAds.noFill switches video loading off and on.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class VideoTests
{
    [Fact]
    public void EachBirdVideoRewardAddsOnlyToItsOwnSavedWatchedCount()
    {
        Scene scene = Play.Launch("VidsWatchedBigFoot", 4);

        // Three presses show three videos. BigFoot's count goes from 4 to 5, each other bird gets
        // 1, and no prize panel opens.
        string status = scene.Do("wait 0.1", "press shop", "press video-bigfoot", "press video-green", "press video-runner");

        Assert.Equal(3, Play.Log.FindAll(line => line == "[ads] reward video shown").Count);
        Assert.Equal(5, PlayerPrefs.GetInt("VidsWatchedBigFoot"));
        Assert.Equal(1, PlayerPrefs.GetInt("VidsWatchedGreen3"));
        Assert.Equal(1, PlayerPrefs.GetInt("VidsWatchedRunner"));
        Assert.DoesNotContain("prize", status);
    }

    [Fact]
    public void TheBirdVideoButtonsAreEnabledAgainOnceAVideoIsReady()
    {
        Scene scene = Play.Launch();
        // noFill is set before the first update, so the first request fails and the buttons
        // disable. After it is cleared, a manual request and a video shown bring both buttons back
        // within 2.1 s.
        MobileAds.noFill = true;
        scene.Do("wait 0.1");
        Assert.False(scene.buttons["video-green"].enabled);

        MobileAds.noFill = false;
        scene.manager.GetComponent<RewardVideo>().RequestRewardBasedVideo();
        scene.Do("wait 0.1", "press shop", "press video-bigfoot", "wait 2.1");
        Assert.True(scene.buttons["video-green"].enabled);
        Assert.True(scene.buttons["video-bigfoot"].enabled);
    }

    [Fact]
    public void WithNoVideoLoadedAPressRewardsNothing()
    {
        Scene scene = Play.Launch();
        MobileAds.noFill = true;

        // With no video loaded, neither press counts a watch nor opens the prize panel.
        string status = scene.Do("wait 0.1", "press video-bigfoot", "press prize");

        Assert.Equal(0, PlayerPrefs.GetInt("VidsWatchedBigFoot"));
        Assert.DoesNotContain("prize", status);
    }

    [Fact]
    public void APrizeVideoOpensThePrizePanelAndCollectingAddsItsCoins()
    {
        Scene scene = Play.Launch("Coin2s", 10);

        string status = scene.Do("wait 0.1", "press prize");
        Assert.Contains("prize", status);
        // The prize in the panel text is 5 to 20. Collecting adds it to the 10 saved coins and
        // closes the panel, without touching the Runner count.
        int prize = int.Parse(scene.videoForPrize.prizeText.text);
        Assert.InRange(prize, 5, 20);

        status = scene.Do("press prize-collect");
        Assert.Contains("coins=" + (10 + prize), status);
        Assert.DoesNotContain("prize", status);
        Assert.Equal(0, PlayerPrefs.GetInt("VidsWatchedRunner"));
    }

    [Fact]
    public void ASpinCostsTwentyAndItsPrizeIsCollectedThreeSecondsLater()
    {
        Scene scene = Play.Launch("Coin2s", 25);

        // 25 minus 20 leaves 5. The collect panel is absent at 2.9 s and shown at 3.0 s, and the
        // prize is at most 1 or between 50 and 120. Collecting adds it once; half a second later
        // the collect button is gone and the coins are unchanged.
        string status = scene.Do("wait 0.1", "press spin", "wait 2.9");
        Assert.Contains("coins=5", status);
        Assert.DoesNotContain("wheel-collect", status);
        int prize = int.Parse(scene.wheel.prizeText.text);
        Assert.True(prize <= 1 || prize >= 50 && prize <= 120);

        status = scene.Do("wait 0.1");
        Assert.Contains("wheel-collect", status);
        status = scene.Do("press spin-collect");
        Assert.Contains("coins=" + (5 + prize), status);
        Assert.True(scene.player.dead);
        status = scene.Do("wait 0.5", "press spin-collect");
        Assert.Contains("spin-collect is not on screen", status);
        Assert.Contains("coins=" + (5 + prize), status);
    }

    [Fact]
    public void ASecondSpinShowsItsCollectPanelThreeSecondsAfterItsOwnPress()
    {
        Scene scene = Play.Launch("Coin2s", 45);

        // 45 coins minus two spins 2 s apart leave 5. No collect panel shows 2.9 s after the
        // second press, and it appears at 3.0 s.
        string status = scene.Do("wait 0.1", "press spin", "wait 2", "press spin", "wait 2.9");
        Assert.Contains("coins=5", status);
        Assert.DoesNotContain("wheel-collect", status);
        Assert.Contains("wheel-collect", scene.Do("wait 0.1"));
    }
}
