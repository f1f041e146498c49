/*
 * Offers a rewarded video ad through a button and pays a reward when it finishes. Update shows the
 * button while no ad plays and the "rewardedVideo" placement is ready; ShowRewardedAd hides it and
 * starts the ad; HandleShowResult clears adShowing on each result.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAd : MonoBehaviour
{
    /// <summary>
    /// While true, Update skips its check and further presses do nothing.
    /// </summary>
    bool adShowing = false;
    public GameObject AdButton;
    public GameObject RewardWindow;

    public void Update()
    {
        if (adShowing)
            return;

        // Only an inactive button is re-checked, so a shown button stays up until pressed.
        if (!AdButton.activeSelf)
            AdButton.SetActive(Advertisement.IsReady("rewardedVideo"));
    }

    public void ShowRewardedAd()
    {
        if (!adShowing)
        {
            SoundManager.current.UIClick(14);
            AdButton.SetActive(false);
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show("rewardedVideo", options);
            adShowing = true;
        }
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Only a finished ad pays: a server request, then 16 added to the stored GOLD and a
            // top UI redraw.
            case ShowResult.Finished:
                {
                    adShowing = false;
                    RewardWindow.SetActive(true);
                    CPacketSender.DB_ADDMONEY_REQ_SEND(3367);
                    DataManager.current.SetInt("GOLD", DataManager.current.GetInt("GOLD") + 16);
                    TopUI.current.OnReDraw();
                    SoundManager.current.UIClick(16);
                    break;
                }
            case ShowResult.Skipped:
                {
                    adShowing = false;
                    break;
                }
            case ShowResult.Failed:
                {
                    adShowing = false;
                    break;
                }
        }
    }
}
