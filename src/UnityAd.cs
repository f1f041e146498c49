using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAd : MonoBehaviour
{
    bool ready = false;
    public GameObject AdButton;
    public GameObject RewardWindow;

    public void Update()
    {
        if (ready)
            return;

        if (!AdButton.activeSelf)
            AdButton.SetActive(Advertisement.IsReady("rewardedVideo"));
    }

    public void ShowRewardedAd()
    {
        if (!ready)
        {
            SoundManager.current.UIClick(14);
            AdButton.SetActive(false);
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show("rewardedVideo", options);
            ready = true;
        }
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                {
                    ready = false;
                    RewardWindow.SetActive(true);
                    CPacketSender.DB_ADDMONEY_REQ_SEND(3367);
                    DataManager.current.SetInt("GOLD", DataManager.current.GetInt("GOLD") + 16);
                    TopUI.current.OnReDraw();
                    SoundManager.current.UIClick(16);
                    break;
                }
            case ShowResult.Skipped:
                {
                    ready = false;
                    break;
                }
            case ShowResult.Failed:
                {
                    ready = false;
                    break;
                }
        }
    }
}
