using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One equipped-item slot under ItemInfoUI; a click shows that item's details.
/// </summary>
public class ItemInfoBtn : MonoBehaviour
{
    public Image Icon;
    int ItemIndex = -1;

    public void InitIcon(int index, Sprite icon)
    {
        ItemIndex = index;
        Icon.sprite = icon;
    }

    public void OnClick()
    {
        GetComponentInParent<ItemInfoUI>().SelectItem(ItemIndex);
    }
}
