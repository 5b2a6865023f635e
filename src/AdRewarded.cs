/*
 * Shows a rewarded video ad when this object is clicked, and adds 100 to the saved Coins total
 * only when the ad plays to the end.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AdRewarded : MonoBehaviour
{
    void Awake()
    {
        //Инициализация рекламного блока
        if (Advertisement.isSupported)
        {
            // Initialization runs only where the ads library reports support; the second argument
            // turns test mode off.
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        }
    }

    private void OnMouseDown()
    {
        ShowRewardedAd();
    }
    public void ShowRewardedAd()
    {
        // If no rewardedVideo ad is loaded yet, the click does nothing and no callback fires.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // Rewrites the shared Coins total, so a stored 250 becomes 350; skipped or failed
                // ads leave it unchanged.
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 100);
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
    
}
