/*
 * A single detail panel for one card. DrawInfo fills it from SkillManager and ImgManager and
 * remembers the card, and SetSlotIndex remembers which deck position was clicked. OnUsingClick
 * then puts the remembered card into that position. The two preview images start with the card in
 * deck position 0 and then follow each card that is placed. OnChangeClick swaps this panel for the
 * owned-card list.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardInfoPrint : MonoBehaviour
{
    public static CardInfoPrint curent;
    public Image CharImage;
    public Image PropertyImage;
    public Image LsatCharImage;
    public Image StateCharImage;
    public Image FrameImage;

    public Text CardNameText;
    public Text ProPertyText;
    public Text ContinueTimeText;
    public Text WaitTimeText;
    public Text DetailText;
    public Text GradeText;

    public GameObject InfoWindow;

    /// <summary>
    /// Card shown by the last DrawInfo, which is the card OnUsingClick places.
    /// </summary>
    private int SelectIndex;
    private int SelectSlot = 0;

    private void Awake()
    {
        if (curent == null)
        {
            curent = this;
        }
        else
        {
            Debug.LogError("Not Single CardInfoPrint");
        }
    }

    /// <summary>
    /// Runs in Start so that CardManager's Awake has already loaded the deck into position 0.
    /// </summary>
    void Start()
    {
        Sprite CharSprite = ImgManager.current.GetLoadImage(CardManager.current.GetCardIndex(0));
        LsatCharImage.sprite = CharSprite;
        StateCharImage.sprite = CharSprite;
    }


    public void DrawInfo(int index)
    {
        SelectIndex = index;
        SkillData SelectCard = SkillManager.current.GetSkill(index);
        CardNameText.text = SelectCard.Name;
        WaitTimeText.text = SelectCard.Time.ToString();
        // A buff time of 0 shows a blank instead of "0".
        if (SelectCard.BuffTime == 0)
        {
            ContinueTimeText.text = " ";
        }
        else
        {
            ContinueTimeText.text = SelectCard.BuffTime.ToString();
        }
        DetailText.text = SelectCard.Detail;

        CharImage.sprite = ImgManager.current.GetLoadImage(index);
        PropertyImage.sprite = ImgManager.current.GetCardTypeSprite(SkillManager.current.GetSkillProperty(index));

        GradeText.text = SkillManager.current.GetSkillGradeText(SelectIndex);
        Color rarityColor = SkillManager.current.GetSkillGradecColor(SelectIndex);
        GradeText.color = rarityColor;
        FrameImage.color = rarityColor;
        InfoWindow.SetActive(true);
    }

    public void SetSlotIndex(int index)
    {
        SelectSlot = index;
    }

    public void OnUsingClick()
    {
        int[] deck = CardManager.current.GetCard();

        // If the card is already elsewhere in the deck, the two positions swap. With deck [3,7,9],
        // slot 0 and card 9, position 2 gets 3 and then position 0 gets 9, giving [9,7,3].
        for (int i=0; i < deck.Length;i++)
        {
            if(deck[i] == SelectIndex)
            {
                // Must run before the write below, while deck[SelectSlot] still holds the old
                // card, because GetCard returns the live array.
                CardManager.current.SetCardIndex(i, deck[SelectSlot]);
                break;
            }
        }
        SoundManager.current.UIClick(14);
        CardManager.current.SetCardIndex(SelectSlot, SelectIndex);

        Sprite CharSprite = CharImage.sprite;
        LsatCharImage.sprite = CharSprite;
        StateCharImage.sprite = CharSprite;
    }

    public void OnChangeClick()
    {
        SoundManager.current.UIClick(14);
        // The list is rebuilt before it is shown so its in-deck marks match the current deck.
        HoldingCard.current.RefreshCardList();
        CardManager.current.EnableCardListWindow(true);
        CardManager.current.EnableCardInfoWindow(false);
    }

}
