/*
 * Shows the six equipped items as icons and opens a detail window for a picked item. Awake gathers
 * one ItemInfoBtn per child, in child order; each enable redraws the slot icons from EquipManager
 * and refreshes the player stat panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemInfoUI : MonoBehaviour
{
    ItemInfoBtn[] ItemArray;
    public Image SelectIcon;
    public Text SelectText;
    public GameObject ItemInfoWindow;
    private void Awake()
    {
        ItemArray = new ItemInfoBtn[transform.childCount];
        for (int i = 0; i < transform.childCount; i++)
        {
            ItemArray[i] = transform.GetChild(i).GetComponent<ItemInfoBtn>();
        }

    }

    private void OnEnable()
    {
        OnEquipInfoDraw();
        PlayerInfo.current.DrawInfo();
    }
    void OnEquipInfoDraw()
    {
        int getIndex = -1;
        // Assumes at least six children; EquipManager slot i fills child i.
        for (int i = 0; i < 6; i++)
        {
            getIndex = EquipManager.current.GetEquipData(i);
            ItemArray[i].InitIcon(getIndex, ImgManager.current.GetItemImage(getIndex));

        }
    }
    public void SelectItem(int ItemIndex)
    {
        SelectIcon.sprite = ImgManager.current.GetItemImage(ItemIndex);
        SelectText.text = ItemDataManager.current.ItemInfoString(ItemIndex);
        // An index of -1 still updates icon and text, with an empty description, but does not open
        // the window.
        if (ItemIndex != -1)
            ItemInfoWindow.SetActive(true);
    }
}
