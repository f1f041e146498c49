/*
 * Sets up an entry's trade menu when it opens: buying is allowed only if the money covers one unit
 * and the price is at least 10, and selling only if at least one unit is held. The first-level
 * menu is shown and both amount lists are hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChartBtnShop : MonoBehaviour {

    public GameObject StartBuy;
    public GameObject BuyList;
    public GameObject SellList;
    public Button BuyBtn;
    public Button SellBtn;
    private void OnEnable()
    {
        SoundManager.current.UIClick((int)UISOUND.TOGGLE);
        ChartBtn cbtn = transform.GetComponentInParent<ChartBtn>();
        int money = DataManager.current.GetInt("Money");
        BuyBtn.interactable = money >= cbtn.GetPrice() && 10 <= cbtn.GetPrice();

        int ItemCount = cbtn.GetItemCount();
        SellBtn.interactable = ItemCount >= 1;

        StartBuy.SetActive(true);
        BuyList.SetActive(false);
        SellList.SetActive(false);
    }
}
