/*
 * One shop entry: on Start it fills its labels and icon for the item index set on the component,
 * and a click forwards that index to ShopManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopItemBtn : MonoBehaviour
{
    public Text ItemTypeText;
    public Text ItemContantText;
    public Text ItemPriceText;
    public Image ItemIcon;
    public int ItmeIndex;
    public void OnBuyClick()
    {
        ShopManager.current.OnBuyClick(ItmeIndex);
    }
    private void Start()
    {
        // Relies on the ItemDataManager, ImgManager and LanguageMgr singletons already being
        // assigned. Start can count on that for objects active at scene load, since it runs after
        // their Awake.
        ItemContantText.text = ItemDataManager.current.ItemInfoString(ItmeIndex);
        ItemTypeText.text = ItemTypePrint(ItemDataManager.current.GetItemType(ItmeIndex));
        ItemIcon.sprite = ImgManager.current.GetItemImage(ItmeIndex);
        ItemPriceText.text = ItemDataManager.current.GetItemPrice(ItmeIndex) + LanguageMgr.current.GetMsg(27);
    }
    string ItemTypePrint(ITEMTYPE type)
    {
        if (type == ITEMTYPE.WEAPON)
            return LanguageMgr.current.GetMsg(128);
        else if (type == ITEMTYPE.REG)
            return LanguageMgr.current.GetMsg(132);
        else if (type == ITEMTYPE.HEAD)
            return LanguageMgr.current.GetMsg(129);
        else if (type == ITEMTYPE.BODY)
            return LanguageMgr.current.GetMsg(130);
        else if (type == ITEMTYPE.ARM)
            return LanguageMgr.current.GetMsg(131);
        else if (type == ITEMTYPE.ACC)
            return LanguageMgr.current.GetMsg(133);
        // ITEMTYPE.END and any other unlisted type get an empty label.
        return string.Empty;
    }
    private void Update()
    {
    }
}
