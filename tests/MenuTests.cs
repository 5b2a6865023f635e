/*
 * Checks the menu scene (scene 0) through the Game helper: each test starts from a clean state
 * with the prefs it names, clicks objects by name, then checks prefs, shown objects, audio and the
 * gathered output lines. Ads, key presses and extra frames are driven straight through Host.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// The AudioSource is taken before leaving the menu, so after the trip to stage 1 and back it
    /// must still be playing, and exactly one "sound: Music" line proves no second music was
    /// started.
    /// </summary>
    [Fact]
    public void MusicStartsOnceAndLivesOnAcrossScenesWhileTheCoinCountIsShown()
    {
        Game.Start(0, ("Coins", 7));
        var music = Game.Get<AudioSource>("Music");
        Assert.Equal("7", Game.Get<Text>("Coins").text);

        Game.Click("Play");
        Game.Click("ExLevel");
        Assert.Equal(0, Host.SceneIndex);
        Assert.True(music.isPlaying);
        Assert.Equal(1, Game.Said("sound: Music"));
    }

    /// <summary>
    /// The path finds the stage's Play button under the Player's canvas, not a menu button.
    /// </summary>
    [Fact]
    public void PlayOpensStage1()
    {
        Game.Start(0);
        Game.Click("Play");
        Assert.Equal(1, Host.SceneIndex);
        Assert.True(Game.Shown("Player/Canvas/Play"));
    }

    /// <summary>
    /// With sound on by default, Off is not expected back after the page closes; only On is.
    /// </summary>
    [Fact]
    public void HowToPageHidesTheMenuButtonsAndClosingItBringsThemBack()
    {
        string[] buttons = { "Play", "HowTo", "NoAds", "AdRewarded", "On" };
        Game.Start(0);
        Game.Click("HowTo");
        Assert.True(Game.Shown("HowToPage"));
        Assert.All(buttons, b => Assert.False(Game.Shown(b)));

        Game.Click("HowToPage");
        Assert.False(Game.Shown("HowToPage"));
        Assert.All(buttons, b => Assert.True(Game.Shown(b)));
        Assert.False(Game.Shown("Off"));
    }

    /// <summary>
    /// Clicking On turns sound off, which sets MainS to 1 and mutes the listener; Off is the button
    /// that turns it back on.
    /// </summary>
    [Fact]
    public void SoundOffIsRememberedAcrossASceneLoadUntilTurnedOnAgain()
    {
        Game.Start(0);
        Game.Click("On");
        Assert.Equal(1, Game.Pref("MainS"));
        Assert.Equal(0, AudioListener.volume);

        Game.Click("Play");
        Game.Click("ExLevel");
        Assert.Equal(0, AudioListener.volume);
        Assert.False(Game.Shown("On"));

        Game.Click("Off");
        Assert.Equal(0, Game.Pref("MainS"));
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Game.Shown("On"));
        Assert.False(Game.Shown("Off"));
    }

    /// <summary>
    /// Starting from 5 coins, a finished ad gives 5 + 100 = 105. The frame runs before the checks,
    /// so any work queued by the ad callback can complete.
    /// </summary>
    [Fact]
    public void FinishedRewardedAdAdds100CoinsAndTheMusicPausesMeanwhile()
    {
        Game.Start(0, ("Coins", 5));
        var music = Game.Get<AudioSource>("Music");
        Game.Click("AdRewarded");
        Assert.True(Advertisement.isShowing);
        Assert.False(music.isPlaying);

        Assert.True(Host.CloseAd(ShowResult.Finished));
        Game.Frame();
        Assert.True(music.isPlaying);
        Assert.Equal(105, Game.Pref("Coins"));
    }

    /// <summary>
    /// CloseAd's result is ignored here; two clicks give two "ad closed" lines and the coins stay
    /// at 5.
    /// </summary>
    [Fact]
    public void SkippedOrFailedRewardedAdAddsNothing()
    {
        Game.Start(0, ("Coins", 5));
        foreach (var result in new[] { ShowResult.Skipped, ShowResult.Failed })
        {
            Game.Click("AdRewarded");
            Host.CloseAd(result);
        }
        Assert.Equal(2, Game.Said("ad closed"));
        Assert.Equal(5, Game.Pref("Coins"));
    }

    [Fact]
    public void NoAdsPurchaseIsDeclinedByTheStoreAndChangesNothing()
    {
        Game.Start(0);
        Game.Click("NoAds");
        Game.Frame();
        Assert.Equal(1, Game.Said("log: Purchase failed"));
        Assert.Equal(0, Game.Pref("Ads"));
        Assert.True(Game.Shown("NoAds"));
    }

    [Fact]
    public void PaidNoAdsPurchaseSetsAdsAndHidesTheButtonOnTheNextFrame()
    {
        Game.Start(0);
        var manager = Game.Get<PurchaseManager>("NoAds");
        var paid = new PurchaseEventArgs(new Product(new ProductDefinition(manager.NoAdsProduct, ProductType.NonConsumable)));
        Assert.Equal(PurchaseProcessingResult.Complete, manager.ProcessPurchase(paid));
        Assert.Equal(1, Game.Pref("Ads"));
        Game.Frame();
        Assert.False(Game.Shown("NoAds"));
    }

    [Fact]
    public void EscapeQuitsAndResetsTheAdCounterAndTheSound()
    {
        // MainS starts at 1, so the check after Escape shows that quitting resets it to 0.
        Game.PlayStage1(("MainS", 1));
        Game.Hit("Fall");
        Assert.Equal(1, Game.Pref("AdCounter"));

        Host.Press(KeyCode.Escape);
        Assert.True(Host.HasQuit);
        Assert.Equal(0, Game.Pref("AdCounter"));
        Assert.Equal(0, Game.Pref("MainS"));
    }

    [Fact]
    public void ProgressResetWipesTreesUnlocksAndNoAds()
    {
        Game.Start(0, ("TreeTaked_stage4", 3), ("UnlockLvl12", 1), ("Ads", 1));
        // Registering the scenes again with reset and reloading the menu wipes the prefs that
        // Start had just saved.
        Scenes.Register(reset: true);
        Host.Load(0);
        Assert.Equal(0, Game.Pref("TreeTaked_stage4"));
        Assert.Equal(0, Game.Pref("UnlockLvl12"));
        Assert.Equal(0, Game.Pref("Ads"));
    }
}
