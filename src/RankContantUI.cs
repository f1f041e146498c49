/*
 * One row of a ranking list that writes rank, name and rating into its three Text fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankContantUI : MonoBehaviour
{
    public Text RankText;
    public Text NameText;
    public Text RatingText;

    public void SetRankContant(int Rank, string name, int  Rating)
    {
        RankText.text = Rank.ToString();
        NameText.text = name;
        RatingText.text = Rating.ToString();
    }
}
