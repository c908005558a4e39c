/*
 * Wraps Unity Ads: it initializes on first need, reports whether the rewarded placement is ready,
 * and shows rewarded or interstitial videos. A rewarded video's result calls back into Player to
 * revive the run or end it.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it refers to the most recently awoken instance.
    /// </summary>
    public static AdsManager instance;
    public string gameID = "game";

    const string rewardedPlacement = "rewardedVideo", interstitialPlacement = "video";

    void Awake()
    {
        instance = this;
    }

    public void checkToLoadAdvert()
    {
        if (!Advertisement.isInitialized)
        {
            Advertisement.Initialize(gameID);
        }
    }

    public bool isRewardedVideoAdLoaded()
    {
        return Advertisement.IsReady(rewardedPlacement);
    }

    /// <summary>
    /// Only a video watched to the end revives; a skipped or failed one ends the run.
    /// </summary>
    public void showRewardedVideoAd()
    {
        Advertisement.Show(rewardedPlacement, new ShowOptions { resultCallback = handleRewardedResult });
    }

    void handleRewardedResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            Player.instance.rewardTheUser();
        }
        else
        {
            Player.instance.showGameOverPanel();
        }
    }

    public void showInterstitialWithoutDelay()
    {
        Advertisement.Show(interstitialPlacement);
    }
}
