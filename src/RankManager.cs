/*
 * Keeps the match ranking list and the per-team scores. SetRank adds a ranking entry built from a
 * prefab, SetDisable clears them, and GetRankListPrint formats the first ten for the result
 * screen. Team counts and points arrive through SetTeamInfo and feed both the team labels and
 * GetMostTeamId, which decides the point bonus in MainGame.GameEnd. TeamDisable and TeamActive
 * hide and show the player's own team's entries.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RankManager : MonoBehaviour
{
    public static RankManager current;

    public GameObject RankPrefab;
    public Transform RankList;
    List<FightBtn> FightBtnList = new List<FightBtn>();
    public Text[] TeamText;
    int[] TeamCount = new int[4];
    int[] TeamPoint = new int[4];

    public int TeamIndex;
    public Text RankTimerText;
    public Slider RankTimer;
    bool TeamMenu;

    private void Awake()
    {
        if (current == null)
            current = this;
        else
            Debug.LogError("Not Single RankManager");
        SetDisable();
    }

    /// <summary>
    /// Lists entries in the order SetRank added them, two per line: three entries give #1 A(x),
    /// three spaces and #2 B(y) on one line, then #3 C(z) followed by three spaces on the next.
    /// </summary>
    public string GetRankListPrint()
    {
        string getstring = string.Empty;

        int count = FightBtnList.Count;
        if (count > 10)
        {
            count = 10;
        }
        for (int i = 0; i < count; i++)
        {
            getstring += "#" + (i + 1) + " " + FightBtnList[i].NameText.text + "(" + FightBtnList[i].TropyText.text + ")";
            if ((i + 1) % 2 == 0)
            {
                getstring += "\n";
            }
            else
            {
                getstring += "   ";
            }
        }
        return getstring;
    }
    public void SetRankTimer()
    {
        RankTimer.value = RankTimer.maxValue = 27f;
    }
    /// <summary>
    /// team must be 0..3.
    /// </summary>
    public void SetTeamInfo(int team, int count, int point)
    {
        // An index outside 0..3 throws IndexOutOfRangeException.
        TeamCount[team] = count;
        TeamPoint[team] = point;
    }
    /// <summary>
    /// True when the player's team, read from BattleManager rather than this class's TeamIndex
    /// field, has the most points. The comparison is strict, so a tie goes to the lower team index.
    /// If every team has 0 points, mostTeam stays -1.
    /// </summary>
    public bool GetMostTeamId()
    {
        int maxpoint = 0;
        int mostTeam = -1;
        for (int i = 0; i < TeamPoint.Length; i++)
        {
            if (TeamPoint[i] > maxpoint)
            {
                maxpoint = TeamPoint[i];
                mostTeam = i;
            }
        }
        if (mostTeam == BattleManager.current.TeamWindow.TeamIndex)
            return true;
        return false;
    }
    string TeamName(int index)
    {
        switch (index)
        {
            case 0: return "Blue";
            case 1: return "Red";
            case 2: return "Yellow";
            case 3: return "Green";
        }
        return string.Empty;
    }
    public void TeamInfoDraw()
    {
        string printmsg = LanguageMgr.current.GetMsg(153);
        // TeamText may hold at most four labels, the size of TeamCount and TeamPoint.
        for (int i = 0; i < TeamText.Length; i++)
        {
            TeamText[i].text = TeamName(i) + "(" + TeamCount[i] + printmsg + ")" + "(" + TeamPoint[i] + ")";
        }
    }
    private void Update()
    {
        // Counts down from the 27 set by SetRankTimer; the slider keeps its value at or above its
        // minimum.
        RankTimer.value -= Time.deltaTime;
        RankTimerText.text = string.Format("{0}s", (int)RankTimer.value);     
    }
    public void SetDisable()
    {
        SetRankTimer();
        FightBtnList.Clear();
        int Count = RankList.childCount;
        // Destroy takes effect at the end of the frame, so childCount and GetChild(i) stay valid
        // for the whole loop.
        for (int i = 0; i < Count; i++)
        {
            Destroy(RankList.GetChild(i).gameObject);
        }
    }

    public void SetRank(int index, int point, string Name,int Team,int level)
    {
        GameObject getobj = Instantiate(RankPrefab, RankList);
        FightBtn getFbtn = getobj.GetComponent<FightBtn>();
        getFbtn.InitBtn(0, Name,index,point, Team, level);
        FightBtnList.Add(getFbtn);
    }

    public void CheckActive()
    {
        // While TeamMenu is set, this hides the own-team entries again, including any added since
        // TeamDisable ran.
        if (TeamMenu)
            TeamDisable();
    }
    public void TeamActive()
    {
        TeamMenu = false;
        for (int i = 0; i < FightBtnList.Count; i++)
        {
            FightBtnList[i].gameObject.SetActive(true);
        }
        SoundManager.current.UIClick(3);
    }
    public void TeamDisable()
    {
        TeamMenu = true;
        int getteam = BattleManager.current.TeamWindow.TeamIndex;
        for (int i = 0; i < FightBtnList.Count; i++)
        {
            if (FightBtnList[i].TeamInfo == getteam)
                FightBtnList[i].gameObject.SetActive(false);
        }
        SoundManager.current.UIClick(3);
    }

}
