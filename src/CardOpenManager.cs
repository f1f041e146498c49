/*
 * Drives the card shop screen through a single static instance: buy clicks and the daily play
 * reward both go to CardWindow.InitCardWindow, which sends the open request. SetRewardTime and
 * OpenClick keep the normal and gold free-card timer labels and their claim buttons in step.
 * OnDayReward and RewardSend share recvPC and the "PCO" baseline in DataManager to track progress
 * toward five counted plays.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardOpenManager : MonoBehaviour
{

    public static CardOpenManager current;
    public CardOpenWindow    CardWindow;

    public Text NormalCard;
    public Text GoldCard;

    public GameObject NormalBtn;
    public GameObject GoldBtn;

    public Slider DayRewardSlider;
    public Text DayText;
    public GameObject DayRewardBtn;
    int recvPC = 0;

    /// <summary>
    /// A second instance logs an error but stays alive and does not replace current.
    /// </summary>
    void Awake()
    {
        if(CardOpenManager.current == null)
        {
            CardOpenManager.current = this;
        }
        else
        {
            Debug.LogError("Not Single CardOpenManager");
        }
    }
    public void OnBuyClick(int type)
    {
        CardWindow.InitCardWindow(type);
    }

    /// <summary>
    /// Each timer reads "hours:minutes" built by plain concatenation, so GTH 3 and GTM 5 show
    /// "3:5"; when both parts are zero or negative the claim button appears instead.
    /// </summary>
    public void SetRewardTime(double GTH, double GTM, double CTH, double CTM)
    {
        if (GTH <= 0 && GTM <= 0)
        {
            NormalCard.text = "수령가능";

            NormalBtn.SetActive(true);
        }
        else
        {
            NormalCard.text = GTH + ":" + GTM;
            NormalBtn.SetActive(false);
        }

        if (CTH <= 0 && CTM <= 0)
        {
            GoldCard.text = "수령가능";
            GoldBtn.SetActive(true);
        }
        else
        {
            GoldCard.text = CTH + ":" + CTM;
            GoldBtn.SetActive(false);
        }
    }

    public void OpenClick(int type)
    {
        // Type 0 is the normal card; every other value resets the gold card timer.
        if (type == 0)
        {
            NormalCard.text = "8:00";
            NormalBtn.SetActive(false);
        }
        else
        {
            GoldCard.text = "24:00";
            GoldBtn.SetActive(false);
        }
    }
    /// <summary>
    /// While time remains, RecvPC is saved as the new baseline and the bar shows 0. Once time is
    /// up, progress is RecvPC minus that baseline: baseline 12 and RecvPC 17 give "5/5" and enable
    /// the claim button.
    /// </summary>
    public void OnDayReward(int RecvPC,int Hours, int Min)
    {
        if (Hours > 0 || Min > 0)
        {
            DayText.text = "남은시간 : "+ Hours + ":" + Min;
            DayRewardSlider.maxValue = 5;
            DayRewardSlider.value = 0;
            DataManager.current.SetInt("PCO", RecvPC);
            return;
        }
        recvPC = RecvPC;
        int ReciveCount =  RecvPC - DataManager.current.GetInt("PCO", 0);
        DayText.text = ReciveCount + "/5";
        DayRewardSlider.maxValue = 5;
        DayRewardSlider.value = ReciveCount;

        if (ReciveCount >= 5)
        {
            DayRewardBtn.SetActive(true);
        }
        return;
    }

    /// <summary>
    /// Opens type 30 through the card window, then moves the baseline up to the last count so
    /// progress restarts at 0/5; skipped while a request is pending.
    /// </summary>
    public void RewardSend()
    {
        if (CardWindow.IsSend)
            return;
        CardWindow.InitCardWindow(30);
        DataManager.current.SetInt("PCO", recvPC);
        DayText.text = "0/5";
        DayRewardSlider.value = 0;
        DayRewardBtn.SetActive(false);
    }
}
