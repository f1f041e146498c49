/*
 * Singleton top bar showing the player's ID, rank badge and title, gold, gems, game money and a
 * coin total, all read through DataManager. On every run, Start writes 0 to "item0" through
 * "item9" and 3000 to "Money", then draws. Rank numbers map to a badge and a localized title
 * through the same bands; smaller numbers are higher tiers.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopUI : MonoBehaviour {

    public Text IDText;
    public Text RankText;
    public Text MoneyText;
    public Text TotalText;
    public Text GameMoneyText;
    public Text CoinTotalText;
    public static TopUI current;
    /// <summary>
    /// GetRankSprite uses indices 0 to 7, so at least eight sprites are needed.
    /// </summary>
    public Sprite[] Gradeimage;
    public Image myImage;
    public Image myTitleImage;
    public Text MyClassName;

    private int CoinTotal = 0;
    /// <summary>
    /// Last values passed to SetRankText; separate from the stored "MyRank" key read in OnReDraw.
    /// </summary>
    public int Myrank;
    public int Maxuser;

    public Text GameRankText;

    private void Awake()
    {
        if (current == null)
        {
            current = this;
        }
        else
        {
            Debug.LogError("Not Single TopUI");
        }
    }

    private void Start()
    {
        for (int i = 0; i < 10;++i)
        {
            DataManager.current.SetInt("item" + i.ToString(), 0);
        }
        DataManager.current.SetInt("Money", 3000);

        OnReDraw();
    }
    /// <summary>
    /// Bands: 1-10 gives sprite 7, 11-100 gives 6, 101-500 gives 5, 501-1000 gives 4, 1001-5000
    /// gives 3, 5001-10000 gives 2 and 10001-20000 gives 1. Zero, negatives and anything above
    /// 20000 give 0. E.g. rank 250 gets sprite 5.
    /// </summary>
    public Sprite GetRankSprite(int rank)
    {
        // 눈에띄지 않음
        if (rank <= 0)
        {
            return Gradeimage[0];
        }
        // 신
        else if (rank <= 10)
        {
            return Gradeimage[7];
        }
        // 마스터
        else if (rank <= 100)
        {
            return Gradeimage[6];
        }
        // 챔피언
        else if (rank <= 500)
        {
            return Gradeimage[5];
        }
        // 엘리트
        else if (rank <= 1000)
        {
            return Gradeimage[4];
        }
        // 슈프림
        else if (rank <= 5000)
        {
            return Gradeimage[3];
        }
        // 마에스트로
        else if (rank <= 10000)
        {
            return Gradeimage[2];
        }
        else if (rank <= 20000)
        {
            return Gradeimage[1];
        }
        return Gradeimage[0];
    }

    /// <summary>
    /// Same bands as GetRankSprite, mapped to messages 16 down to 11. Zero, negatives and anything
    /// above 10000 share message 8. E.g. rank 3000 returns message 12.
    /// </summary>
    public string GetRankString(int rank)
    {
        // 눈에띄지 않음
        if (rank <= 0)
        {
            return LanguageMgr.current.GetMsg(8);
        }
        // 신
        else if (rank <= 10)
        {
            return LanguageMgr.current.GetMsg(16);
        }
        // 마스터
        else if (rank <= 100)
        {
            return LanguageMgr.current.GetMsg(15);
        }
        // 챔피언
        else if (rank <= 500)
        {
            return LanguageMgr.current.GetMsg(14);
        }
        // 엘리트
        else if (rank <= 1000)
        {
            return LanguageMgr.current.GetMsg(13);
        }
        // 슈프림
        else if (rank <= 5000)
        {
            return LanguageMgr.current.GetMsg(12);
        }
        // 마에스트로
        else if (rank <= 10000)
        {
            return LanguageMgr.current.GetMsg(11);
        }
        else if (rank <= 20000)
        {
            return LanguageMgr.current.GetMsg(8);
        }
        return LanguageMgr.current.GetMsg(8);
    }

    public void OnReDraw()
    {
        int myRank = DataManager.current.GetInt("MyRank");
        myImage.sprite = GetRankSprite(myRank);
        // The title sprite and class name are updated only when myTitleImage is assigned.
        if (myTitleImage != null)
        {
            myTitleImage.sprite = myImage.sprite;
            if (MyClassName != null)
            {
                MyClassName.text = GetRankString(myRank);
            }
        }
        if (0 >= myRank)
        {
            RankText.text = LanguageMgr.current.GetMsg(8);
        }
        else
        {
            // E.g. rank 42 gives message 20, a space, "42", then message 35.
            RankText.text = LanguageMgr.current.GetMsg(20) + " " + myRank + LanguageMgr.current.GetMsg(35);
        }

        IDText.text = DataManager.current.GetString("ID");
		MoneyText.text = DataManager.current.GetInt("GOLD").ToString();
        TotalText.text = DataManager.current.GetInt("Gem").ToString();
        GameMoneyText.text = DataManager.current.GetInt("Money").ToString();
        // Only the label is reset here; CoinTotal changes only through SetTotal and AddTotal.
        CoinTotalText.text = "0";
    }

    public void SetTotal()
    {
        CoinTotal = ChartManager.current.GetTotalPrice();
        CoinTotalText.text = CoinTotal.ToString();
    }

    public void AddTotal(int newPrice)
    {
        CoinTotal += newPrice;
        CoinTotalText.text = CoinTotal.ToString();
    }

    /// <summary>
    /// Stores the values and formats them as "#rank/max(point)". E.g. rank 3 of 50 with 1200 points
    /// gives "#3/50(1200)".
    /// </summary>
    public void SetRankText(short rank, short maxcount, int point)
    {
        Myrank = rank;
        Maxuser = maxcount;
        GameRankText.text = "#" + rank + "/" + maxcount + "(" + point + ")";
    }
}
