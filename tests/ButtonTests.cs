/*
 * Checks menu button sprites over time. Pressing back shows its pushed sprite, fires a selection
 * haptic and starts its sound, and releasing restores the idle sprite. The coins-video button
 * alternates between its idle and flash sprites on its own as time passes.
 */
using MoreMountains.NiceVibrations;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ButtonTests
{
    [Fact]
    public void AButtonSwapsItsSpriteOnPressAndReleaseAndIdleButtonsFlash()
    {
        Scene scene = Play.Launch();
        scene.Do("wait 0.1");
        Button back = scene.buttons["back"];
        BackButtonAni ani = back.GetComponent<BackButtonAni>();

        back.PointerDown();
        Assert.Same(ani.pushed, back.image.sprite);
        Assert.Equal(HapticTypes.Selection, MMVibrationManager.Last);
        Assert.True(ani.MusicSource.isPlaying);
        back.PointerUp();
        Assert.Same(ani.notPushed, back.image.sprite);

        Button coins = scene.buttons["coins-video"];
        VideoForCoins video = coins.GetComponent<VideoForCoins>();
        // At 0.45 s after launch the button is idle, at 0.95 s it shows the flash sprite, and at
        // 1.45 s it is idle again.
        scene.Do("wait 0.35");
        Assert.Same(video.notPushed, coins.image.sprite);
        scene.Do("wait 0.5");
        Assert.Same(video.Flash, coins.image.sprite);
        scene.Do("wait 0.5");
        Assert.Same(video.notPushed, coins.image.sprite);
    }
}
