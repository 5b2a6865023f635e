using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CoinTests
{
    [Fact]
    public void TakingACoinAddsOneSavedCoinAndShowsIt()
    {
        Game.Start(1, ("Coins", 41));
        Game.Hit("Coin1");
        Assert.Equal(42, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("42", Game.Get<Text>("CoinOMeter").text);
        Assert.False(Game.Shown("Coin1"));
    }
}
