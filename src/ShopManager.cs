/*
 * Runs the shop tabs: selectShop picks one panel and the coin kind used for paying. A coin balance
 * lives in DataManager under item plus selectShop + 5, so tab 1 uses item6. OnBuyClick checks that
 * balance and hands the item to the drop window, and BuySelectCoin takes the payment and updates
 * the chart, the coin label and the total.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopManager : MonoBehaviour
{
    public static ShopManager current;
    public GameObject[] ShopList;
    public Text CoinText;

    int selectShop = 0;
    private void Awake()
    {
        if (current == null)
            current = this;
        else
            Debug.LogError("Not Single ShopManager");
    }
    public int GetSelectCoin()
    {
        return DataManager.current.GetInt("item" + (selectShop + 5));
    }
    public void BuySelectCoin(int Price)
    {
        // Does not check the balance itself; OnBuyClick makes that comparison before the drop
        // window opens.
        DataManager.current.SetInt("item" + (selectShop + 5), GetSelectCoin() - Price);
        ChartManager.current.ReDrawAverCount((selectShop + 5));
        CoinText.text = LanguageMgr.current.GetMsg(134 + selectShop) + " " + LanguageMgr.current.GetMsg(120) + " : " + GetSelectCoin();
        MsgWindow.current.OnMsg(LanguageMgr.current.GetMsg(119) + " " + LanguageMgr.current.GetMsg(123) + "!");
        // The total goes down by the price times the coin's current price from ChartManager.
        TopUI.current.AddTotal(-Price * ChartManager.current.GetCoinPrice(selectShop + 5));
    }
    public void OnBuyClick(int itemIndex)
    {
        int RPrice = ItemDataManager.current.GetItemPrice(itemIndex);
        if (GetSelectCoin() < ItemDataManager.current.GetItemPrice(itemIndex))
        {
            MsgWindow.current.OnMsg(LanguageMgr.current.GetMsg(134 + selectShop) + LanguageMgr.current.GetMsg(120) + LanguageMgr.current.GetMsg(121));
            SoundManager.current.UIClick(15);
        }
        else
        {
            SoundManager.current.UIClick(3);
            BattleManager.current.DropWindow.ActiveDrop(itemIndex);
        }
    }
    private void OnEnable()
    {
        // Restores the last selected tab on each enable, which also plays the click sound.
        OnClick(selectShop);
    }
    public void OnClick(int Shopindex)
    {
        SoundManager.current.UIClick(3);
        selectShop = Shopindex;
        CoinText.text = LanguageMgr.current.GetMsg(134 + selectShop) + " " + LanguageMgr.current.GetMsg(120) + " : " + GetSelectCoin();
        for (int i = 0; i < ShopList.Length; i++)
        {
            ShopList[i].SetActive(false);
        }
        // Shopindex must be a valid ShopList index.
        ShopList[selectShop].SetActive(true);
    }
}
