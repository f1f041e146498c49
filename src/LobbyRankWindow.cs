/*
 * Ranking panel for the lobby. It asks the CRankTitle object for the full or the nearby ranking,
 * switches to the matching tab, and fills pre-placed RankContantUI rows as entries arrive. Row 0
 * of both lists is kept for the local player. It also sends the reward request once and, when the
 * reply comes, shows the reward and adds the gold and gems to the saved totals.
 */
using UnityEngine;
using UnityEngine.UI;

public class LobbyRankWindow : MonoBehaviour
{
    public RankContantUI[] UiArray;
    public static LobbyRankWindow current;
    public GameObject[] UIButtonArray;
    public CRankTitle rankingServer;

    public RankContantUI[] NearUiArray;

    private bool Reward;
    public GameObject RewardWindow;
    public Text RewardText;

    private void Awake()
    {
        if (current == null)
        {
            current = this;
        }
        else
        {
            Debug.Log("Not Single LobbyRankWindow");
        }
    }

    /// <summary>
    /// Only the panel at Index stays active.
    /// </summary>
    public void OnClickUI(int Index)
    {
        for (int i = 0; i < UIButtonArray.Length; i++)
        {
            UIButtonArray[i].SetActive(false);
        }

        UIButtonArray[Index].SetActive(true);

        SoundManager.current.UIClick(3);
    }

    public void SetRankActive()
    {
        rankingServer.SEND_RANK_LIST_REQ();
        OnClickUI(0);
    }

    private void OnEnable()
    {
    }

    public void ClearRank()
    {
        for(int i = 0; i < UiArray.Length; i++)
        {
            UiArray[i].gameObject.SetActive(false);
        }
    }

    public void SetMyPlayer(int Rank, string name, int Rating)
    {
        UiArray[0].SetRankContant(Rank, name, Rating);
        UiArray[0].gameObject.SetActive(true);
    }

    public void SetOther(int index, string name,int Rating)
    {
        // The row index is also the rank shown: row 3 displays rank 3.
        UiArray[index].SetRankContant(index , name, Rating);
        UiArray[index].gameObject.SetActive(true);
    }

    public void SetNearRankActive()
    {
        rankingServer.SEND_RANK_NEAR_LIST_REQ();
        OnClickUI(1);
    }

    public void ClearNearRank()
    {
        for (int i = 0; i < NearUiArray.Length; i++)
        {
            NearUiArray[i].gameObject.SetActive(false);
        }
    }

    public void NearSetMyPlayer(int Rank, string name, int Rating)
    {
        NearUiArray[0].SetRankContant(Rank, name, Rating);
        NearUiArray[0].gameObject.SetActive(true);
    }

    public void NearSetOther(int index, string name, int Rating, int myrank)
    {
        // Nearby rows show the rank passed in, not the row index.
        NearUiArray[index].SetRankContant(myrank, name, Rating);
        NearUiArray[index].gameObject.SetActive(true);
    }

    public void SEND_REWARD_REQ()
    {
        // Reward is never cleared here, so after the first request every tap shows message 319
        // instead.
        if(!Reward)
        {
            CPacketSender.REWARD_REQ_SEND();
            Reward = true;
        }
        else
        {
            MsgWindow.current.OnMsg(LanguageMgr.current.GetMsg(319));
        }

    }

    public void RewardRecv(int Rank, int Gold, int Gem)
    {
        RewardText.text = "최종 랭킹 : " + Rank + "위\n";
        RewardText.text += "골드 보상 : " + Gold + "\n";
        RewardText.text += "젬   보상 : " + Gem;
        RewardWindow.SetActive(true);

        // The reward amounts are added to the saved GOLD and Gem values.
        DataManager.current.SetInt("GOLD", DataManager.current.GetInt("GOLD") + Gold);
        DataManager.current.SetInt("Gem", DataManager.current.GetInt("Gem") + Gem);


    }
}
