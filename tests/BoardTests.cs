/*
 * Checks how heavy falling hazards change the board's row of eight tiles, read from the status
 * string that each command returns. Each test starts a round with Play.Round and stills the spawn
 * ladder and spawners with QuietSky, so only dropped copies fall. It then drops a prefab at a
 * chosen x, five units up, advances game time with wait commands, and asserts on the tiles, score
 * and alive fields and on the engine log.
 */
using UnityEngine;
using Xunit;

public class BoardTests
{
    [Fact]
    public void AHeavyHitKnocksOutTilesAndABirdStandingThereFalls()
    {
        Scene scene = Play.Round();
        scene.QuietSky();
        // Three right hops, about 0.85 units each as RoundTests measures, leave the bird near
        // x=2.5. That is over the three right-hand tiles the asteroid at x=1 knocks out.
        scene.Do("tap right", "wait 0.3", "tap right", "wait 0.3", "tap right", "wait 0.3");

        Play.Drop(scene.spawner.Asteroid, 1f);
        string status = scene.Do("wait 1");
        Assert.Contains("tiles=#####...", status);
        Assert.Contains("score=4", status);

        // The death is checked 2.5 seconds after the hit, when the bird standing on the removed
        // tiles has fallen and Dead is in the log.
        status = scene.Do("wait 2.5");
        Assert.Contains("alive=no", status);
        Assert.Contains("Dead", Play.Log);
    }

    /// <summary>
    /// Each hazard splits the board at its own x thresholds. For an asteroid, 3.95 removes one
    /// right tile, 3.2 removes two and 1.5 removes three, and negative x mirrors this on the left.
    /// </summary>
    [Theory]
    [InlineData("Asteroid", 3.95f, "#######.")]
    [InlineData("Asteroid", 3.2f, "######..")]
    [InlineData("Asteroid", 1.5f, "#####...")]
    [InlineData("Asteroid", -3.8f, ".#######")]
    [InlineData("Asteroid", -3.1f, "..######")]
    [InlineData("Asteroid", -1.5f, "...#####")]
    [InlineData("rocket", 3.5f, "#######.")]
    [InlineData("rocket", 2.8f, "######..")]
    [InlineData("rocket", 1.5f, "#####...")]
    [InlineData("rocket", -3.5f, ".#######")]
    [InlineData("rocket", -2.9f, "..######")]
    [InlineData("rocket", -1.5f, "...#####")]
    [InlineData("FishTruck", 4.2f, "#######.")]
    [InlineData("FishTruck", 3.5f, "######..")]
    [InlineData("FishTruck", 2f, "#####...")]
    [InlineData("FishTruck", -4.2f, ".#######")]
    [InlineData("FishTruck", -3.5f, "..######")]
    [InlineData("FishTruck", -2f, "...#####")]
    public void WhereAHeavyHazardLandsPicksTheTilesItKnocksOut(string hazard, float x, string tiles)
    {
        Scene scene = Play.Round();
        scene.QuietSky();

        Play.Drop(scene.objects[hazard], x);

        Assert.Contains("tiles=" + tiles, scene.Do("wait 1.2"));
    }

    /// <summary>
    /// A hit at 3.95 removes the rightmost tile. If a red car on the bird at x=0 then ends the
    /// round, the tile stays gone; otherwise it is back by the last wait.
    /// </summary>
    [Theory]
    [InlineData(false, "tiles=########")]
    [InlineData(true, "tiles=#######.")]
    public void KnockedOutTilesReformOnlyWhileTheRoundIsOn(bool roundEnds, string tiles)
    {
        Scene scene = Play.Round();
        scene.QuietSky();

        Play.Drop(scene.spawner.Asteroid, 3.95f);
        scene.Do("wait 0.5");
        if (roundEnds)
        {
            Play.Drop(scene.spawner.CarRed, 0);
        }
        scene.Do("wait 1");
        scene.QuietSky();

        Assert.Contains(tiles, scene.Do("wait 3"));
    }
}
