/*
 * Fills an end-of-match result panel and, once the panel is active, counts down twelve seconds
 * before loading the lobby scene. GameResultWindowActive writes every label from its arguments and
 * from RankManager, then activates the object, which lets Update start ticking the countdown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GameResult : MonoBehaviour
{
    public Text TotalRankText;
    public Text ResultText;
    public Text MyRankText;
    public Text MyWinText;
    public Text RewardText;
    public Text RewardGoldText;
    public Text AllRankText;
    public Text QuitMsgText;

    public Text TeamBonuseMsgText;
    
    
    float EndTimer = 12.0f;

    /// <summary>
    /// Rank 1 has its own message, and the other ranks fall into bands: rank 15 gets message 308,
    /// and any rank above 60 gets 311.
    /// </summary>
    string GetResultMsg(int rank)
    {
        if (rank == 1)
        {
            return LanguageMgr.current.GetMsg(307);
        }
        else if (rank <= 10)
        {
            return "TOP 10!";
        }
        else if (rank <= 20)
        {
            return LanguageMgr.current.GetMsg(308);
        }
        else if (rank <= 40)
        {
            return LanguageMgr.current.GetMsg(309);
        }
        else if (rank <= 60)
        {
            return LanguageMgr.current.GetMsg(310);
        }
        return LanguageMgr.current.GetMsg(311);
    }




    public void GameResultWindowActive(int myRank, int MaxUser, int point,int kill,bool DoublePoint)
    {
        ResultText.text = GetResultMsg(myRank); 
        TotalRankText.text = "#" + myRank + "/" + MaxUser;
        MyRankText.text = "#" + myRank;
        MyWinText.text = kill + LanguageMgr.current.GetMsg(170);
        RewardText.text = point.ToString();
        // Gold is a tenth of the points, truncated: 57 points give 5.
        RewardGoldText.text = ((int)(point * 0.1f)).ToString();
        AllRankText.text = RankManager.current.GetRankListPrint();
        if (DoublePoint)
        {
            TeamBonuseMsgText.text = LanguageMgr.current.GetMsg(168);
        }
        else
        {
            TeamBonuseMsgText.text = string.Empty;
        }
        this.gameObject.SetActive(true);


    }
    private void Update()
    {
        EndTimer -= Time.deltaTime;
        // Seconds are truncated, so 11.6 seconds left shows as 11.
        QuitMsgText.text = (int)EndTimer + " " + LanguageMgr.current.GetMsg(169);
        if (EndTimer <= 0.0f)
        {
            SceneManager.LoadScene((int)GameScene.Lobby);
        }
    }
}
