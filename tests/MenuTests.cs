/*
 * Checks the main menu. A launch restores the saved coins and bird, and the start button ignores
 * presses for about the first 1.4 seconds. Starting a round hides the menu light, slides the shop
 * button and tree, and switches to the play view. Clicking the lock image is logged.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void LaunchLoadsTheSavedGameAndHoldsTheStartButtonBack()
    {
        Scene scene = Play.Launch("Coin2s", 30, "Chara", 1);

        // Pressed right at launch, start is ignored, and the bird stays dead above the board.
        // Pressed again at 1.4 s it works and leaves the bird alive at the origin.
        string status = scene.Do("press start", "wait 1");
        Assert.True(scene.player.dead);
        Assert.True(scene.player.transform.position.y > 0.5f);
        Assert.Contains("coins=30", status);
        Assert.Contains("bird=MallardMesh", status);
        Assert.Contains("[ads] banner YOUR_ADMOB_BANNER_UNIT_ID loaded", Play.Log);

        scene.Do("wait 0.4", "press start", "wait 1");
        Assert.False(scene.player.dead);
        // Replace folds a negative zero into 0.00, so the position text matches whatever the sign.
        Assert.Contains("onboard=yes pos=(0.00, 0.00, 0.00)", scene.Do("status").Replace("-0.00", "0.00"));
    }

    [Fact]
    public void StartingARoundFadesTheMenuAndSlidesThePlayLayoutIn()
    {
        Scene scene = Play.Launch();

        string status = scene.Do("wait 1.5", "press start", "wait 2");

        Assert.Contains("score=0", status);
        Assert.Contains("view=play", status);
        Assert.False(Object.FindObjectOfType<Light>().enabled);
        Assert.Equal(-360, scene.buttons["shop"].transform.localPosition.y, 0);
        Assert.Equal(8.4f, Object.FindObjectOfType<moveTree1>().transform.position.x, 1);
    }

    [Fact]
    public void ClickingTheLockImageLogsAHit()
    {
        Scene scene = Play.Launch();

        scene.Do("wait 0.1", "click LockImg");

        Assert.Contains("HIT", Play.Log);
    }
}
