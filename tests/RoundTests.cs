/*
 * Checks a round from start to game over. It covers hops and squash, scoring from hazards that
 * land on the board, and saving and reporting a new best score. It also covers deaths by vehicle,
 * water or mountain, the revive offer and its cost, restarting, gold presents and the interstitial
 * on the seventh death. Most tests start a round, still the spawners, drop hazards by hand, then
 * read the status string, PlayerPrefs and the engine log.
 */
using MoreMountains.NiceVibrations;
using UnityEngine;
using Xunit;

public class RoundTests
{
    [Fact]
    public void TapsHopTheBirdTheWayItFacesAndHoldingSquashesIt()
    {
        Scene scene = Play.Launch();
        scene.QuietSky();
        // Before start is pressed, a tap does not move the bird, so x stays at zero.
        scene.Do("wait 1.4", "tap right", "wait 0.5");
        Assert.Equal(0, scene.player.transform.position.x, 2);

        // With the round on, one tap moves the bird about 0.85 units right. A left tap returns it
        // to zero and turns it to face 180 degrees.
        scene.Do("press start", "tap right", "wait 0.5");
        Assert.InRange(scene.player.transform.position.x, 0.8f, 0.9f);
        scene.Do("tap left", "wait 0.5");
        Assert.InRange(scene.player.transform.position.x, -0.05f, 0.05f);
        Assert.Equal(180, scene.player.transform.eulerAngles.y, 1);

        // Holding the screen, set directly on Input rather than through a tap command, squashes
        // the bird below 0.85 of its height within 0.2 seconds.
        Input.Press(new Vector3(800, 900, 0));
        scene.Do("wait 0.2");
        Assert.True(scene.player.transform.localScale.y < 0.85f);
        Input.Release();
    }

    [Fact]
    public void AHazardOnTheBoardScoresOnlyWhileTheRoundIsOn()
    {
        Scene scene = Play.Launch();
        scene.QuietSky();
        // A car landing on the board before start scores nothing. In the round, a car and a rain
        // drop together score 4 and count two dodges.
        Play.Drop(scene.spawner.CarRed, 2.5f);
        Assert.Contains("score=0", scene.Do("wait 1.4"));

        scene.Do("press start");
        Play.Drop(scene.spawner.CarRed, 2.5f);
        Play.Drop(scene.spawner.burstRainDrop, -2.5f);
        Assert.Contains("score=4", scene.Do("wait 1.5"));
        Assert.Equal(2, PlayerPrefs.GetInt("Dodged"));
    }

    [Fact]
    public void BeatingTheBestScoreCelebratesOnceSavesItAndReportsIt()
    {
        // The saved best is 2. The first car makes the score 3 and the label Top 3, and the second
        // makes it 6. The 6 is saved and reported, and the success haptic fires only once.
        Scene scene = Play.Round("HighScoreTestS3", 2);
        scene.QuietSky();

        Play.Drop(scene.spawner.CarRed, 2.5f);
        Assert.Contains("top=\"Top 3\"", scene.Do("wait 1.5"));
        Play.Drop(scene.spawner.CarRed, -2.5f);
        scene.Do("wait 1.5");

        Assert.Equal(6, PlayerPrefs.GetInt("HighScoreTestS3"));
        Assert.Contains("[leaderboard] HighScore reported 6, best 6", Play.Log);
        Assert.Single(Play.Log.FindAll(line => line == "[haptic] Success"));
    }

    [Fact]
    public void AVehicleOnTheBirdEndsTheRoundAndTheBirdIsCarriedOff()
    {
        Scene scene = Play.Round();
        scene.QuietSky();

        // A car at x=0 lands on the bird. The round ends at once, the game-over and gift views
        // show, ObjectsDodged is reported, and the board collider narrows to 0.5 wide.
        Play.Drop(scene.spawner.CarRed, 0);
        string status = scene.Do("wait 1.5");
        Assert.Contains("alive=no", status);
        Assert.Contains("view=game-over,gift", status);
        Assert.Contains("[leaderboard] ObjectsDodged reported 0, best 0", Play.Log);
        Assert.Equal(0.5f, scene.board.GetComponent<BoxCollider>().size.x);

        // Half a second later, all but the middle two tiles are gone and restart is offered. A
        // second after that, the bird has been carried past x=1 at height 1.8.
        status = scene.Do("wait 0.5");
        Assert.Contains("tiles=...##...", status);
        Assert.Contains("restart", status);
        scene.Do("wait 1");
        Assert.True(scene.player.transform.position.x > 1);
        Assert.Equal(1.8f, scene.player.transform.position.y, 2);
    }

    [Theory]
    [InlineData("left", "Dead")]
    [InlineData("right", "Colliding with GrassyMountain6")]
    public void HoppingOffTheBoardDrownsTheBirdOrHitsTheMountain(string side, string seen)
    {
        Scene scene = Play.Round();
        scene.QuietSky();

        // Seven hops in one direction take the bird off the board. Going left, it drowns and Dead
        // is logged; going right, it hits the mountain and the collision is logged, with no Dead
        // line.
        for (int i = 0; i < 7; i++)
        {
            scene.Do("tap " + side, "wait 0.3");
        }
        string status = scene.Do("wait 2");

        Assert.Contains("alive=no", status);
        Assert.Contains("view=game-over", status);
        Assert.Contains(seen, Play.Log);
        Assert.Equal(side == "left", Play.Log.Contains("Dead"));
    }

    [Theory]
    [InlineData(7, true)]
    [InlineData(6, false)]
    public void TheReviveOfferNeedsSevenCoins(int coins, bool offered)
    {
        // A revive costs 7 coins. With 7, the offer shows and pressing it leaves 0. With 6, the
        // status starts with the not-on-screen message and the coins stay at 6.
        Scene scene = Play.Round("Coin2s", coins);
        scene.QuietSky();

        Play.Drop(scene.spawner.CarRed, 0);
        string status = scene.Do("wait 1.2", "press revive");

        Assert.Equal(offered, !status.StartsWith("revive is not on screen"));
        Assert.Equal(offered ? 0 : 6, PlayerPrefs.GetInt("Coin2s"));
    }

    [Fact]
    public void AReviveCountsDownBringsTheBirdBackAndIsOfferedOnceARound()
    {
        // 20 coins minus the 7-coin revive leaves 13. A car landing during the countdown scores
        // nothing. The bird is still dead 4.2 s after the press and back at y=0 by 4.4 s, after
        // which a car scores 3.
        Scene scene = Play.Round("Coin2s", 20);
        scene.QuietSky();
        Play.Drop(scene.spawner.CarRed, 0);
        scene.Do("wait 2");
        scene.QuietSky();

        string status = scene.Do("press revive");
        Assert.Contains("coins=13", status);
        Assert.Contains("countdown-3", status);
        Play.Drop(scene.spawner.CarRed, 2.5f);
        Assert.Contains("countdown-2", scene.Do("wait 1"));
        Assert.Contains("score=0", scene.Do("wait 1"));

        scene.Do("wait 2.2");
        Assert.True(scene.player.dead);
        scene.Do("wait 0.2");
        Assert.False(scene.player.dead);
        Assert.Equal(0, scene.player.transform.position.y, 1);
        Play.Drop(scene.spawner.CarRed, 2.5f);
        Assert.Contains("score=3", scene.Do("wait 1.5"));

        // A second death in the same round offers no revive.
        Play.Drop(scene.spawner.CarRed, 0);
        Assert.DoesNotContain("revive", scene.Do("wait 1.2"));
    }

    [Fact]
    public void RestartGoesBackToTheMenuWithTheBoardRegrownAndTheBirdRelaunched()
    {
        Scene scene = Play.Round();
        scene.QuietSky();
        // The first car scores and the second kills. Restart zeroes the score at once, and the
        // menu view is back within 0.2 seconds.
        Play.Drop(scene.spawner.CarRed, 2.5f);
        Play.Drop(scene.spawner.CarRed, 0);
        scene.Do("wait 2");

        string status = scene.Do("press restart");
        Assert.Contains("score=0", status);
        Assert.Contains("view=menu", scene.Do("wait 0.2"));
        // Start is held back again after a restart. Pressed 1.3 s after restart, it does nothing;
        // pressed 0.1 s later, it starts the bird with all eight tiles regrown.
        scene.Do("wait 1.1", "press start");
        Assert.True(scene.player.dead);

        status = scene.Do("wait 0.1", "press start");
        Assert.False(scene.player.dead);
        Assert.Contains("tiles=########", status);
        Assert.Equal(0, scene.player.transform.position.y, 1);
    }

    [Fact]
    public void AGoldPresentTouchingTheBirdGivesTwentyCoins()
    {
        Scene scene = Play.Round("Coin2s", 5);
        scene.QuietSky();

        // A present on the bird gives 5 + 20 = 25 coins, saves them, fires a heavy-impact haptic
        // and destroys the present.
        Play.Drop(scene.spawner.GoldCube, 0);
        string status = scene.Do("wait 1.2");

        Assert.Contains("coins=25", status);
        Assert.Equal(25, PlayerPrefs.GetInt("Coin2s"));
        Assert.Equal(HapticTypes.HeavyImpact, MMVibrationManager.Last);
        Assert.Null(Object.FindObjectOfType<PresentCollision>());
    }

    [Fact]
    public void AnInterstitialIsShownOnEverySeventhDeath()
    {
        Scene scene = Play.Round();
        // Each pass kills the bird with a car dropped at its current x, then restarts. The
        // interstitial line must be absent after deaths one to six and present after the seventh.
        for (int death = 1; death <= 7; death++)
        {
            scene.QuietSky();
            Play.Drop(scene.spawner.CarRed, scene.player.transform.position.x);
            scene.Do("wait 1.5");
            Assert.Equal(death == 7, Play.Log.Contains("[ads] interstitial YOUR_ADMOB_INTERSTITIAL_UNIT_ID shown"));
            scene.Do("press restart", "wait 1.4", "press start");
        }
    }
}
