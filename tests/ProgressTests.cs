/*
 * Checks stage progress across scenes 1 to 15, where stage n is scene n: moving to the next and
 * previous stage, when NextLevel is offered, and unlocking a stage with coins.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProgressTests
{
    [Fact]
    public void NextAndPreviousStageAreOneSceneAway()
    {
        Game.Start(2, ("TreeTaked_stage2", 2));
        Game.Click("NextLevel");
        Assert.Equal(3, Host.SceneIndex);
        Game.Click("ExLevel");
        Assert.Equal(2, Host.SceneIndex);
        // Only the sum is checked: the two taps together must give two sound lines.
        Assert.Equal(2, Game.Said("sound: NextLevel (tap)") + Game.Said("sound: ExLevel (tap)"));
    }

    [Fact]
    public void NextIsHiddenBelowTwoTreesAndOnStage15()
    {
        // Each Start begins from a clean state, so the second run sees only its own tree count.
        Game.Start(3, ("TreeTaked_stage3", 1));
        Assert.False(Game.Shown("NextLevel"));
        Game.Start(3, ("TreeTaked_stage3", 2));
        Assert.True(Game.Shown("NextLevel"));
        Game.Start(14, ("TreeTaked_stage14", 2));
        Game.Click("NextLevel");
        Assert.Equal(15, Host.SceneIndex);
        Assert.False(Game.Shown("NextLevel"));
    }

    [Fact]
    public void AfterAFallNextStaysWhereTwoTreesWereTaken()
    {
        // NextLevel is hidden during the run and comes back after the fall, since two trees are
        // saved for stage 7.
        Game.Start(7, ("TreeTaked_stage7", 2));
        Game.Click("Play");
        Assert.False(Game.Shown("NextLevel"));
        Game.Hit("Fall");
        Assert.True(Game.Shown("NextLevel"));
    }

    [Fact]
    public void YesPaysTheStagePriceAndUnlocksItForGood()
    {
        // Stage 12 is locked, so Play is hidden until it is bought; 4500 coins less its price
        // leave 500.
        Game.Start(12, ("Coins", 4500));
        Assert.False(Game.Shown("Play"));
        Game.Click("Lock");
        Assert.True(Game.Shown("YES"));
        Assert.True(Game.Shown("NO"));
        Assert.False(Game.Shown("Lock"));

        Game.Click("YES");
        Game.Frame();
        Assert.Equal(500, Game.Pref("Coins"));
        Assert.Equal("500", Game.Get<Text>("CoinOMeter").text);
        Assert.True(Game.Shown("Play"));
        Assert.False(Game.Shown("YES"));

        // Going to scene 11 and back reloads stage 12, which must stay unlocked.
        Game.Click("ExLevel");
        Game.Click("NextLevel");
        Assert.Equal(12, Host.SceneIndex);
        Assert.True(Game.Shown("Play"));
        Assert.False(Game.Shown("Lock"));
    }

    [Fact]
    public void LockWithTooFewCoinsOnlyPlaysTheNoSound()
    {
        // 4999 coins are not enough for stage 13, so only the "no" sound plays and no question
        // opens.
        Game.Start(13, ("Coins", 4999));
        Game.Click("Lock");
        Assert.Equal(1, Game.Said("sound: Lock (no)"));
        Assert.Equal(0, Game.Said("sound: Lock (yes)"));
        Assert.True(Game.Shown("Lock"));
        Assert.False(Game.Shown("YES"));
    }

    [Fact]
    public void NoClosesTheQuestionAndBringsTheLockBack()
    {
        Game.Start(11, ("Coins", 3000));
        Game.Click("Lock");
        // The frame runs before the checks; NO must leave the 3000 coins untouched.
        Game.Click("NO");
        Game.Frame();
        Assert.True(Game.Shown("Lock"));
        Assert.False(Game.Shown("YES"));
        Assert.False(Game.Shown("NO"));
        Assert.False(Game.Shown("Play"));
        Assert.Equal(3000, Game.Pref("Coins"));
    }
}
