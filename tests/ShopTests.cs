/*
 * Checks the bird shop. A drag distance scrolls the shop panel to a bird, buying takes its price
 * only when the coins cover it, and owned birds can be chosen to play with. Two birds unlock once
 * every bird of a group is owned, and the level panel snaps to the nearest level. Results are read
 * through PlayerPrefs keys and the shop field of the status.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    [Fact]
    public void BuyingABirdTakesItsPriceEquipsItAndKeepsItAcrossLaunches()
    {
        Scene scene = Play.Launch("Coin2s", 30);

        // A 200-unit drag lands on Mallard. The shop field shows its price of 25, an owned count
        // out of 13 that is 1 with nothing bought, and a count out of 5.
        string status = scene.Do("press shop", "drag shop -200", "wait 1");
        Assert.Contains("shop=[Mallard 25 1/ 13 0 / 5]", status);

        // Buying with 30 coins leaves 5, marks MallardTest2 owned and sets the bird's material. A
        // relaunch still shows the Mallard.
        status = scene.Do("press buy");
        Assert.Contains("coins=5", status);
        Assert.Equal(1, PlayerPrefs.GetInt("MallardTest2"));
        Assert.Equal("mallardMat", scene.player.GetComponent<MeshRenderer>().material.name);

        scene = Play.Relaunch();
        Assert.Contains("bird=MallardMesh", scene.Do("wait 0.1"));
    }

    [Fact]
    public void AnOwnedBirdCanBeChosenToPlayWith()
    {
        Scene scene = Play.Launch("CrowTest1", 1);

        scene.Do("press shop", "drag shop -2600", "wait 1");
        // For this owned bird the panel's green channel is 76/255, checked to three places. Play
        // then equips it and saves 16 under Chara.
        Assert.Equal(76 / 255f, scene.shop.panelC.color.g, 3);
        string status = scene.Do("press play");

        Assert.Contains("bird=CrowMesh", status);
        Assert.Equal(16, PlayerPrefs.GetInt("Chara"));
    }

    [Fact]
    public void APriceIsTakenOnlyWhenAffordableAndOnlyOnce()
    {
        // 84 coins do not cover the crow, so nothing changes. With 200 coins, the held press and
        // the later press together buy it only once, leaving 115.
        Scene scene = Play.Launch("Coin2s", 84);
        scene.Do("press shop", "drag shop -2600", "wait 1", "press buy");
        Assert.Equal(0, PlayerPrefs.GetInt("CrowTest1"));
        Assert.Equal(84, PlayerPrefs.GetInt("Coin2s"));

        PlayerPrefs.SetInt("Coin2s", 200);
        scene = Play.Relaunch();
        scene.Do("press shop", "drag shop -2600", "wait 1");
        scene.buttons["buy"].PointerDown();
        scene.Do("wait 1");
        scene.buttons["buy"].PointerUp();
        scene.Do("press shop", "wait 1", "press buy");

        Assert.Equal(1, PlayerPrefs.GetInt("CrowTest1"));
        Assert.Equal(115, PlayerPrefs.GetInt("Coin2s"));
    }

    [Theory]
    [InlineData(12, 1, "13/ 13")]
    [InlineData(11, 0, "12/ 13")]
    public void SeeThruUnlocksWithAllThirteenCommons(int commonsBought, int unlocked, string shown)
    {
        // Twelve common keys plus the one counted from the start make 13/ 13, which unlocks
        // SeeThru. Eleven keys show 12/ 13 and leave it locked.
        string[] keys = { "MallardTest2", "CanadaGooseTest3", "BigFootTest4", "WhiteChickenTest1", "BluejayTest1", "BigBlueTest1", "EagleTest1", "CardinalTest1", "OwlTest1", "SnowBirdTest1", "PigeonTest1", "WoodPeckerTest1" };
        Scene scene = Play.Launch();
        for (int i = 0; i < commonsBought; i++)
        {
            PlayerPrefs.SetInt(keys[i], 1);
        }

        string status = scene.Do("press shop", "drag shop -3600", "wait 1");

        Assert.Contains("shop=[SeeThru 55 " + shown, status);
        Assert.Equal(unlocked, PlayerPrefs.GetInt("SeeThruTest1"));
    }

    [Theory]
    [InlineData(5, 1)]
    [InlineData(4, 0)]
    public void DiscoUnlocksWithAllFiveRares(int raresBought, int unlocked)
    {
        // All five rare keys unlock Disco and four do not; the count out of 5 follows the number
        // of keys set.
        string[] keys = { "GreenChickenTest3", "FlavourTest1", "RunnerTest1", "CrowTest1", "NinjaTest1" };
        Scene scene = Play.Launch();
        for (int i = 0; i < raresBought; i++)
        {
            PlayerPrefs.SetInt(keys[i], 1);
        }

        string status = scene.Do("press shop", "drag shop -4200", "wait 1");

        Assert.Contains("shop=[Disco 55 1/ 13 " + raresBought + " / 5]", status);
        Assert.Equal(unlocked, PlayerPrefs.GetInt("DiscoTest1"));
    }

    [Fact]
    public void TheLevelPanelSnapsToTheNearestLevelAndPlacesTheCommonPanel()
    {
        Scene scene = Play.Launch();

        // A 250 drag snaps to -300 with no common panel. Dragging back 200 snaps to 0 and shows
        // the common panel beside the shop.
        string status = scene.Do("press shop", "drag level -250", "wait 1");
        Assert.Equal(-300, scene.levelContent.anchoredPosition.x, 0);
        Assert.DoesNotContain("common", status);

        status = scene.Do("drag level 200", "wait 1");
        Assert.Equal(0, scene.levelContent.anchoredPosition.x, 0);
        Assert.Contains("view=shop,common", status);
    }
}
