/*
 * One deck-position button: it shows the card CardManager holds at its slot and, when clicked,
 * either opens the owned-card list for an empty slot or shows that card's details and highlights
 * the slot. CardManager sets the slot index in its Awake and calls OnRefreshInfo whenever the
 * slot's card changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseCardSlot : MonoBehaviour
{

    public Image image;
    public Image Typeimage;
    public Image FrameImage;
    public Text GradeText;

    /// <summary>
    /// Position in CardManager's deck array, given by this object's order among its siblings.
    /// </summary>
    private int SlotIndex;
    public GameObject SelectEffect;

    public void SetSlotIndex(int index)
    {
        SlotIndex = index;
    }

    public void OnRefreshInfo()
    {
        int CardIndex = CardManager.current.GetCardIndex(SlotIndex);
        image.sprite = ImgManager.current.GetLoadImage(CardIndex);
        Typeimage.sprite = ImgManager.current.GetCardTypeSprite(SkillManager.current.GetSkillProperty(CardIndex));
        GradeText.text = SkillManager.current.GetSkillGradeText(CardIndex);
        Color rarityColor = SkillManager.current.GetSkillGradecColor(CardIndex);
        GradeText.color = rarityColor;
        FrameImage.color = rarityColor;
    }

    public void SetSelectEffectEnable(bool active)
    {
        SelectEffect.SetActive(active);
    }

    public void OnClick()
    {
        SoundManager.current.UIClick(3);
        // Set before the branch so that a later 'use' click in the detail panel places its card
        // into this slot.
        CardInfoPrint.curent.SetSlotIndex(SlotIndex);

        if (CardManager.current.GetCardIndex(SlotIndex) == -1)
        {
            // 비어있을 경우 보유 카드 풀을 띄어줌
            CardManager.current.EnableCardListWindow(true);
        }
        else
        {
            // 슬롯에 등록된 카드 정보창
            CardInfoPrint.curent.DrawInfo(CardManager.current.GetCardIndex(SlotIndex));
            CardManager.current.SelectEffect(SlotIndex);
        }
    }
}
