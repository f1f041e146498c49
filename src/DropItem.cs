/*
 * Offers dropped items one at a time beside the item already equipped in the same slot, with the
 * offer's price. Offers that arrive while one is shown wait in DropItemList. OnYes buys and equips
 * the offer if the selected coin covers the price. OnNo discards it, and both then move on to the
 * next waiting offer or close the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DropItem : MonoBehaviour {

    public Image OriImage;
    public Text OriText;
    public Image newImage;
    public Text newText;

    public Text BuyPriceText;

    /// <summary>
    /// -1 means no offer is shown; otherwise it holds the offered item's index.
    /// </summary>
    int DropItemIndex = -1;
    List<int> DropItemList = new List<int>();
    
	public void ActiveDrop (int ItemIndex) {
        // An offer already on screen sends new items to the waiting list.
        if (DropItemIndex != (-1))
        {
            DropItemList.Add(ItemIndex);
            return;
        }
        // The slot is chosen from the offered item's type, so the comparison shows the item it
        // would replace.
        int OriIndex = EquipManager.current.GetEquipData((int)ItemDataManager.current.GetItemType(ItemIndex));
        // DropItemIndex is -1 at this point, so this returns only for an item index of -1.
        if (DropItemIndex == ItemIndex) {
            return;
        }
        OriImage.sprite = ImgManager.current.GetItemImage(OriIndex);
        OriText.text = ItemDataManager.current.ItemInfoString(OriIndex);

        newImage.sprite = ImgManager.current.GetItemImage(ItemIndex);
        newText.text = ItemDataManager.current.ItemInfoString(ItemIndex);

        BuyPriceText.text = ItemDataManager.current.GetItemPrice(ItemIndex) + LanguageMgr.current.GetMsg(120);
        DropItemIndex = ItemIndex;
        gameObject.SetActive(true);
    }
    public void OnYes() {
        if (DropItemIndex < 0) return;

        int AllPrice = ItemDataManager.current.GetItemPrice(DropItemIndex);
        // If the coin does not cover the price, the offer stays in place and nothing is charged.
        if (ShopManager.current.GetSelectCoin() >= AllPrice) {
            EquipManager.current.SetEquipData(ItemDataManager.current.GetItemType(DropItemIndex), DropItemIndex);
            DropItemIndex = -1;
            ShopManager.current.BuySelectCoin(AllPrice);
        }



        // Shows the next queued drop, or closes the panel when none are left and the offer was taken.
        if (DropItemList.Count > 0) {
            ActiveDrop(DropItemList[0]);
            DropItemList.RemoveAt(0);
        }
        else if (DropItemIndex < 0)
            gameObject.SetActive(false);

        PlayerInfo.current.DrawInfo();
        SoundManager.current.UIClick((int)UISOUND.BUY);
    }
    public void OnNo() {
        SoundManager.current.UIClick((int)UISOUND.CANCEL);

        // The current offer is dropped without buying before the next one is shown.
        DropItemIndex = -1;
        if (DropItemList.Count > 0)
        {
            ActiveDrop(DropItemList[0]);
            DropItemList.RemoveAt(0);
        }
        else
            gameObject.SetActive(false);
    }
}
