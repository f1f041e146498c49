/*
 * One fighter entry in a list. InitBtn stores its SN and rank, fills the name, rank and trophy
 * texts, takes an icon for the level from TopUI and colors the name by team. GetSN returns the
 * stored SN.
 */
using UnityEngine;
using UnityEngine.UI;

public class FightBtn : MonoBehaviour
{
    public Image ClassImage;
    
    public Text TropyText;
    public Text RankText;
    public Text NameText;

    private int Rankdata;
    private int SN;

    //0 팀원 1 적 2 클랜원 그 외

    public int TeamInfo;
    public int GetSN()
    {
        return SN;
    }

    public void InitBtn(int _SN, string name, int Rank, int Tropy, int Team, int level)
    {
        SN = _SN;
        Rankdata = Rank;
        NameText.text = name;
        RankText.text = Rankdata.ToString();
        TropyText.text = Tropy.ToString();
        TeamInfo = Team;
        ClassImage.sprite = TopUI.current.GetRankSprite(level);
        // Team 0 is blue, 1 red and 2 yellow; any other value is green.
        switch (Team)
        {
            case 0:
                NameText.color = Color.blue;
                break;
            case 1:
                NameText.color = Color.red;
                break;
            case 2:
                NameText.color = Color.yellow;
                break;
            default:
                NameText.color = Color.green;
                break;
        }
    }
}
