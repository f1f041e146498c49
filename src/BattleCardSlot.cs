/*
 * Shows one card's picture, type icon and grade-coloured label. It holds the card id itself rather
 * than a deck position, so SetCardIndex must be called before OnRefreshInfo.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleCardSlot : MonoBehaviour
{

    public Image image;
    public Image Typeimage;
    public Image Frameimage;
    public Text GradeText;

    private int CardIndex;

    public void SetCardIndex(int index)
    {
        CardIndex = index;
    }

    public void OnRefreshInfo()
    {
        image.sprite = ImgManager.current.GetLoadImage(CardIndex);
        Typeimage.sprite = ImgManager.current.GetCardTypeSprite(SkillManager.current.GetSkillProperty(CardIndex));
        GradeText.text = SkillManager.current.GetSkillGradeText(CardIndex);
        Color RarityColor = SkillManager.current.GetSkillGradecColor(CardIndex);
        GradeText.color = RarityColor;
        Frameimage.color = RarityColor;
    }
}
