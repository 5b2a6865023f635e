/*
 * Checks a run on stage 1: starting it, steering, trees and coins, falling, finishing, the
 * countdown, and the fall counter that shows an ad every seventh fall unless NoAds was bought.
 * Time is moved on by Host.Run and hits are made with Game.Hit against the Player object.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class StageTests
{
    /// <summary>
    /// Finds the Player again on each use, so it still works after a scene reload.
    /// </summary>
    static Transform Ball => GameObject.Find("Player").transform;

    [Fact]
    public void PlayStartsARunThatTheCameraFollows()
    {
        Game.PlayStage1();
        Host.Run(1);
        Assert.Equal("58", Game.Get<Text>("Timer").text);
        Assert.All(new[] { "Score", "LeftTrigger_Povorot", "RightTrigger_Povorot" }, o => Assert.True(Game.Shown(o)));
        Assert.All(new[] { "Play", "Logo", "ExLevel", "CoinOMeter", "ScoresReward" }, o => Assert.False(Game.Shown(o)));
        Assert.True(Ball.position.x > 8);
        // After one second the camera must sit exactly 5 above and 10 behind the ball.
        Assert.Equal("(0.00, 5.00, -10.00)", (GameObject.Find("Camera").transform.position - Ball.position).ToString());
    }

    [Fact]
    public void LeftAndRightTurnTheBallBy90Degrees()
    {
        Game.PlayStage1();
        Game.Click("LeftTrigger_Povorot");
        // A left turn points the ball's right vector at +z; two rights then make one net right
        // turn from the start, giving -z.
        Assert.Equal("(0.00, 0.00, 1.00)", Ball.right.ToString());
        Game.Click("RightTrigger_Povorot");
        Game.Click("RightTrigger_Povorot");
        Assert.Equal("(0.00, 0.00, -1.00)", Ball.right.ToString());
    }

    [Fact]
    public void EachTreeTakenCountsAndShows1To3()
    {
        Game.PlayStage1();
        for (int n = 1; n <= 3; n++)
        {
            Game.Hit("Tree" + n);
            Assert.False(Game.Shown("Tree" + n));
            // After tree n is hit, the counter reads n and the sprite is "trees" followed by n.
            Assert.Equal(n, Game.Get<IndexScore>("Score").IndexOfScore);
            Assert.Equal("trees" + n, Game.Get<Image>("Score").sprite.name);
        }
    }

    [Fact]
    public void EachCoinAddsOneSavedCoinAndTheTriggerBringsThemBack()
    {
        // Coins are collected without pressing Play: 41 + 2 = 43, saved and shown at once.
        Game.Start(1, ("Coins", 41));
        Game.Hit("Coin1");
        Game.Hit("Coin2");
        Assert.Equal(43, Game.Pref("Coins"));
        Assert.Equal("43", Game.Get<Text>("CoinOMeter").text);
        Assert.False(Game.Shown("Coin1"));

        Game.Hit("CoinActive");
        Assert.True(Game.Shown("Coin1"));
        Assert.True(Game.Shown("Coin2"));
    }

    [Fact]
    public void FallingOffResetsTheRunInPlace()
    {
        Game.PlayStage1();
        Host.Run(1);
        Game.Hit("Tree1");
        Game.Hit("Fall");
        Assert.Equal("(0.00, 0.00, 0.00)", Ball.position.ToString());
        Host.Run(1);
        Assert.Equal("(0.00, 0.00, 0.00)", Ball.position.ToString());
        Assert.True(Game.Shown("Play"));
        Assert.True(Game.Shown("Tree1"));
        Assert.False(Game.Shown("Timer"));
        Assert.Equal(0, GameObject.Find("Fall").GetComponent<FallRestart2>().index.IndexOfScore);
    }

    [Fact]
    public void EverySeventhFallShowsAnAdAndTheCountStartsAgain()
    {
        Game.PlayStage1();
        var counts = new int[14];
        // AdCounter climbs 1 to 7 and starts again, so the ad shows on falls 7 and 14 (fall % 7 ==
        // 6). Each loop closes any ad and presses Play again.
        for (int fall = 0; fall < 14; fall++)
        {
            Game.Hit("Fall");
            counts[fall] = Game.Pref("AdCounter");
            Assert.Equal(fall % 7 == 6, Advertisement.isShowing);
            Host.CloseAd(ShowResult.Finished);
            Game.Click("Play");
        }
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 1, 2, 3, 4, 5, 6, 7 }, counts);
        Assert.Equal(2, Game.Said("ad shown"));
    }

    [Fact]
    public void NoFallOrTimeUpAdOnceNoAdsWasBought()
    {
        Game.PlayStage1(("Ads", 1));
        for (int fall = 0; fall < 7; fall++)
        {
            Game.Hit("Fall");
            Game.Click("Play");
        }
        // Running one second past the stage time forces the time-up, which also must show no ad
        // once Ads is 1.
        Host.Run(Scenes.StageTime + 1);
        Assert.Equal(1, Game.Said("sound: TimeUpSound"));
        Assert.Equal(0, Game.Said("ad shown"));
    }

    [Fact]
    public void FinishStopsTheBallSavesAndShowsTheBestAndReloadRestarts()
    {
        Game.PlayStage1();
        Game.Hit("Tree1");
        Game.Hit("Tree2");
        Game.Hit("Finish");
        var stopped = Ball.position;
        Host.Run(1);
        Assert.Equal(stopped, Ball.position);
        Assert.Equal(2, Game.Pref("TreeTaked_stage1"));
        Assert.Equal("trees2", Game.Get<Image>("ScoresReward").sprite.name);
        Assert.False(Game.Shown("Timer"));

        Game.Click("Reload");
        // "scene loaded: 1" counts both the first load and the reload.
        Assert.Equal(2, Game.Said("scene loaded: 1"));
        Assert.True(Game.Shown("Play"));
        Assert.Equal("trees2", Game.Get<Image>("ScoresReward").sprite.name);
    }

    [Fact]
    public void BestTreeCountIsNotLowered()
    {
        // A saved best of 3 stays at 3 when a run with one tree finishes.
        Game.Start(1, ("TreeTaked_stage1", 3));
        Game.Click("Play");
        Game.Hit("Tree1");
        Game.Hit("Finish");
        Assert.Equal(3, Game.Pref("TreeTaked_stage1"));
        Assert.Equal("trees3", Game.Get<Image>("ScoresReward").sprite.name);
    }

    [Fact]
    public void TimerCountsDownAndAtZeroStopsTheBallShowsAnAdAndReloads()
    {
        Game.PlayStage1();
        // The total elapsed times are 40, 50.5 and 59.5 seconds; the timer reads 19, 9 and 0.
        Host.Run(40);
        Assert.Equal("19", Game.Get<Text>("Timer").text);
        Host.Run(10.5f);
        Assert.Equal("9", Game.Get<Text>("Timer").text);
        Host.Run(9);
        Assert.Equal("0", Game.Get<Text>("Timer").text);
        Assert.False(GameObject.Find("Player").GetComponent<MoveWhile>().enabled);
        Assert.Equal(1, Game.Said("sound: TimeUpSound"));
        Assert.True(Advertisement.isShowing);

        // One more second, with the ad never closed, is enough for stage 1 to reload.
        Host.Run(1);
        Assert.Equal(2, Game.Said("scene loaded: 1"));
        Assert.True(Game.Shown("Play"));
    }
}
