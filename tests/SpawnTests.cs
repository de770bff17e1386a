/*
 * Checks the falling-hazard spawners. On the menu, a vehicle appears high above the screen at four
 * seconds and falls, and rain follows by six. In a round, the score sets the car interval, one
 * special event fires per window, and train and laser hits remove tiles and score.
 */
using UnityEngine;
using Xunit;

public class SpawnTests
{
    /// <summary>
    /// Returns the first vehicle collision of the three types that is found in the scene, or null,
    /// so the test accepts whichever vehicle was spawned.
    /// </summary>
    static Component Vehicle()
    {
        return (Component)Object.FindObjectOfType<CarFallingCollision>() ?? (Component)Object.FindObjectOfType<PinkRaceCarCollision>() ?? Object.FindObjectOfType<ShortBusCollision>();
    }

    [Fact]
    public void OnTheMenuACarFallsEveryFourSecondsAndRainEverySix()
    {
        Scene scene = Play.Launch();

        // There is no vehicle at 3.95 s and one at 4.05 s, between x -7.5 and 7.25 and above 24.9
        // up to 40. Half a second on, it is more than a unit lower.
        scene.Do("wait 3.95");
        Assert.Null(Vehicle());
        scene.Do("wait 0.1");
        Component vehicle = Vehicle();
        Assert.EndsWith("(Clone)", vehicle.name);
        Assert.InRange(vehicle.transform.position.x, -7.5f, 7.25f);
        float height = vehicle.transform.position.y;
        Assert.True(height > 24.9f && height <= 40);
        scene.Do("wait 0.5");
        Assert.True(vehicle.transform.position.y < height - 1);

        // Rain is absent at 4.55 s and present by 6.05 s.
        Assert.Null(Object.FindObjectOfType<BurstCollision>());
        scene.Do("wait 1.5");
        Assert.NotNull(Object.FindObjectOfType<BurstCollision>());
    }

    [Theory]
    [InlineData(0, 4f)]
    [InlineData(15, 3f)]
    [InlineData(30, 2.75f)]
    [InlineData(48, 2.65f)]
    [InlineData(62, 2.5f)]
    [InlineData(125, 2.25f)]
    [InlineData(138, 2f)]
    [InlineData(190, 1.75f)]
    [InlineData(210, 1.35f)]
    [InlineData(280, 1.25f)]
    [InlineData(295, 1.15f)]
    [InlineData(386, 1f)]
    [InlineData(500, 0.9f)]
    [InlineData(510, 0.875f)]
    public void TheScoreSetsHowOftenCarsFall(int score, float carsTime)
    {
        Scene scene = Play.Round();

        // The static score is set directly, and one short step lets the spawner pick its interval:
        // 0 gives 4 s, 15 gives 3 s, and so on down to 0.875 s at 510.
        Manager.scoreValue = score;
        scene.Do("wait 0.02");

        Assert.Equal(carsTime, scene.spawner.carsTime);
    }

    [Fact]
    public void OneSpecialEventFiresPerWindow()
    {
        Scene scene = Play.Round();
        Manager m = scene.manager;

        // At score 50, after 3.1 s exactly one of the two train shadows and two lasers is set, and
        // trainCount is past 100.
        Manager.scoreValue = 50;
        scene.Do("wait 3.1");

        bool[] events = { m.trainShadowLeft.GetBool("Yes"), m.trainShadowRight.GetBool("Yes"), m.laserLeftAni.GetBool("Move"), m.laserAni.GetBool("Move1") };
        Assert.Single(events, fired => fired);
        Assert.True(m.trainCount > 100);
    }

    [Fact]
    public void ATrainHitScoresFifteenTakesItsSideAndReopensTheWindow()
    {
        Scene scene = Play.Round();
        scene.QuietSky();
        Manager m = scene.manager;
        // The right train is armed by hand and moved onto the board. The hit scores 15, removes
        // the three right tiles and clears both the flag and trainCount. Once the train is moved
        // away, the tiles are still gone at 5 s and back at 5.5 s.
        m.trainShadowRight.SetBool("Yes", true);
        m.trainCount = 30;

        scene.objects["TrainRight"].transform.position = new Vector3(5, -1, 0);
        string status = scene.Do("wait 0.02");

        Assert.Contains("score=15", status);
        Assert.Contains("tiles=#####...", status);
        Assert.False(m.trainShadowRight.GetBool("Yes"));
        Assert.Equal(0, m.trainCount);
        scene.objects["TrainRight"].transform.position = new Vector3(40, -1, 0);
        Assert.Contains("tiles=#####...", scene.Do("wait 5"));
        Assert.Contains("tiles=########", scene.Do("wait 0.5"));
    }

    [Fact]
    public void ALaserSweepScoresThreeATileAndTakesItsSide()
    {
        Scene scene = Play.Round();
        scene.QuietSky();
        // Two right hops move the bird clear before the left laser at x=-2 sweeps. The test
        // expects score 12, the three left tiles gone and the bird alive.
        scene.Do("tap right", "wait 0.3", "tap right", "wait 0.3");

        scene.objects["LaserLeft"].transform.position = new Vector3(-2, -1, 0);
        string status = scene.Do("wait 0.02");

        Assert.Contains("score=12", status);
        Assert.Contains("tiles=...#####", status);
        Assert.Contains("alive=yes", status);
    }
}
