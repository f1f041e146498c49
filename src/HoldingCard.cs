/*
 * Keeps the set of owned cards and draws them as a list. RecvCardList decodes a bitmask array into
 * ownedCards, keeps the previous set so later lists can flag new cards, and redraws.
 * RefreshCardList spawns one CardContant per owned card that matches the type dropdown and marks
 * those already in CardManager's deck. A CardContant shows one card and opens its details in
 * CardInfoPrint when clicked. The dropdown choice is saved under "CS" in PlayerPrefs and restored
 * in Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class CardContant : MonoBehaviour
{
    public Image CharImage;
    public Image SkillType;
    public Image FrameImage;
    public Text GradeText;

    public GameObject BackColor;


    // New data 
    public GameObject CardNewMsg;
    public GameObject NewCardEffect;

    private int Cardindex = -1;


    /// <summary>
    /// use turns on the in-deck backdrop and NewCard turns on the new badge and effect; false
    /// leaves them as the prefab has them.
    /// </summary>
    public void OnInit(int index, bool use = false, bool NewCard = false)
    {
        Cardindex = index;
        CharImage.sprite = ImgManager.current.GetLoadImage(Cardindex);
        SkillType.sprite = ImgManager.current.GetCardTypeSprite(SkillManager.current.GetSkillProperty(index));

        GradeText.text = SkillManager.current.GetSkillGradeText(index);
        Color rarityColor = SkillManager.current.GetSkillGradecColor(index);
        GradeText.color = rarityColor;
        FrameImage.color = rarityColor;

        if (use)
        {
            BackColor.SetActive(true);
        }

        if(NewCard)
        {
            CardNewMsg.SetActive(true);
            NewCardEffect.SetActive(true);
        }
    }

    public void OnClick()
    {
        SoundManager.current.UIClick(3);
        CardInfoPrint.curent.DrawInfo(Cardindex);
    }

}

public class HoldingCard : MonoBehaviour
{
    public GameObject CardPrefab;
    public Transform CardListChild;
    public static HoldingCard current;
    public Text GetCardText;
    /// <summary>
    /// Owned cards as of the previous RecvCardList; null until the first one arrives.
    /// </summary>
    private List<int> PreCardList = null;
    private bool IsnewCard = false;
    public Dropdown CardSortDown;

    /// <summary>
    /// Set from the second RecvCardList onward, so the first list drawn flags nothing as new.
    /// </summary>
    private bool FirstRecvNew = false;

    List<int> ownedCards = new List<int>();

    /// <summary>
    /// ownedCards is kept in ascending order.
    /// </summary>
    public bool CheckCard(int cardIndex)
    {
        for (int i = 0; i< ownedCards.Count;i++)
        {
            if(ownedCards[i] == cardIndex)
            {
                return true;
            }
        }
        return false;
    }

    private void Awake()
    {
        if (current == null)
        {
            current = this;
        }
        else
        {
            Debug.LogError("Not Single HoldingCard");
        }
        CardSortDown.value = PlayerPrefs.GetInt("CS");
    }

    public bool CheckData(int index, long data)
    {
        // Operator precedence makes this a shift by index + 1, so each card sits one bit up in its
        // word: index 0 tests 2, and index 5 tests 64.
        long mask = 1L << index + 1;
        if ((data & mask) != 0)
        {
            return true;
        }
        return false;
    }

    public bool CheckCardPre(int cardIndex)
    {
        if (PreCardList == null)
            return false;

        for (int i=0; i < PreCardList.Count;i++)
        {
            if (PreCardList[i] == cardIndex)
            {
                return true;
            }
        }
        return false;
    }

    public void RecvCardList(long[] Carddata)
    {
        if (PreCardList != null)
            FirstRecvNew = true;

        // The snapshot is taken before clearing so CheckCardPre compares against the old set.
        PreCardList = new List<int>(ownedCards);

        int previousCount = ownedCards.Count;

        ownedCards.Clear();

        int word = 0;

        for (int i=0;i < GlovalData.MAXCARD;i++)
        {
            // Each long holds 64 cards. Card 70 reads word 1 at index 6, which CheckData turns
            // into mask 128.
            word = i / 64;
            if (CheckData(i - (word * 64), Carddata[word]))
            {
                ownedCards.Add(i);
            }
        }

        // The new-card notice is raised only when the count grows from a non-empty list, so the
        // first load never raises it.
        if(previousCount != 0 && previousCount < ownedCards.Count)
        {
            IsnewCard = true;
        }

        GetCardText.text = LanguageMgr.current.GetMsg(43) + ":" + ownedCards.Count + "/" + GlovalData.MAXCARD;

        RefreshCardList();
    }

    public void NewCardOpen()
    {
        if(IsnewCard)
        {
            NewImageManager.current.ActiveNewImage(0);
        }
        IsnewCard = false;
    }



    public void RefreshCardList()
    {

        // Destroy takes effect at the end of the frame, so child indices stay stable through this
        // loop.
        for (int i = 0; i < CardListChild.childCount; i++)
        {
            Destroy(CardListChild.GetChild(i).gameObject);
        }

        GameObject clone = null;
        int[] Decklist = CardManager.current.GetCard();

        bool filteredOut = false;
        bool isUse = false;
        bool isNew = false;

        for (int i = 0; i < ownedCards.Count; i++)
        {
            filteredOut = false;
            isUse = false;

            for (int j = 0; j < Decklist.Length; j++)
            {
                // Dropdown value 0 shows every type; any other value keeps only cards whose skill
                // property equals it.
                if (CardSortDown.value != 0 && CardSortDown.value != SkillManager.current.GetSkillProperty(ownedCards[i]))
                {
                    filteredOut = true;
                    break;
                }


                if (ownedCards[i] == Decklist[j])
                {
                    isUse = true;       // 이미 덱에 들어가 있는 카드
                    break;
                }
            }

            if (!filteredOut)
            {
                if (FirstRecvNew)
                {
                    // Once FirstRecvNew holds, isNew is reassigned on every pass; before that it
                    // stays false.
                    isNew = !CheckCardPre(ownedCards[i]);
                }

                clone = Instantiate(CardPrefab, CardListChild);
                clone.GetComponent<CardContant>().OnInit(ownedCards[i], isUse , isNew);
            }
        }

        PlayerPrefs.SetInt("CS", CardSortDown.value);
    }
}
