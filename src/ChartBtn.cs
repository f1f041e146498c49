/*
 * Drives one tradable entry in a price chart: its icon, name, live price, change arrow, holdings
 * and average buy price. ChartManager creates it and passes new prices through InfoUpdate. The buy
 * and sell menus call BuyItem and SellItem, which move the value between the saved "Money" entry
 * and the saved count for this entry. Every price read goes through GetPrice, which checks the
 * stored value against two plain copies.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChartBtn : MonoBehaviour {

    public Image IconImage;
    public Text EventName;
    public Text Price;
    public Text TransPercent;
    public Text AverPrice;
    public Image ArrowImage;
    /// <summary>
    /// Colour the arrow and change text fade towards in Update; clear until the first price change.
    /// </summary>
    private Color Lastcolor;

    /// <summary>
    /// Stays -1 until InitializedBtn runs, and BuyItem and SellItem do nothing while it is -1.
    /// </summary>
    private int EventIndex = -1;
    private int currentPrice;
    /// <summary>
    /// Plain copies of the price that GetPrice compares with the value kept in currentPrice.
    /// </summary>
    private int ffprice1;
    private int ffprice2;
    /// <summary>
    /// Shown price, eased towards the real price each frame.
    /// </summary>
    private float PrintPrice;

    /// <summary>
    /// Running totals of purchases since holdings last reached zero, used for the average price;
    /// they live only on this instance and are not saved.
    /// </summary>
    private int totalPrice = 0;// 총 가격
    private int totalCount = 0;// 총 개수

    private void Start()
    {
        // Joins the parent's ToggleGroup so the chart buttons in the list switch as one group.
        GetComponent<Toggle>().group = transform.parent.GetComponent<ToggleGroup>();
    }
    public int GetItemCount() {
        // Holdings are saved under "item" followed by the entry's index.
        return DataManager.current.GetInt("item" + EventIndex);
    }
    public void InitializedBtn(Sprite iconImage, string BtnName, int price,int Index)
    {
        EventIndex = Index;
        Lastcolor = Color.clear;
        IconImage.sprite = iconImage;
        EventName.text = BtnName;
        TransPercent.text = string.Empty;
        SetCurrentPrice(price);
        CountPrint();
    }
    private void SetCurrentPrice(int price) {
        // All three stored forms are written together, which is what lets GetPrice expect them to
        // agree.
        ffprice2 = ffprice1 = price;
        currentPrice = SecurityValue.SecureInt(price);
    }
    public int GetPrice() {
        int price = SecurityValue.SecureInt(currentPrice);
        // A mismatch between the value from currentPrice and either copy logs an error and quits
        // the application.
        if (ffprice2 != ffprice1 || ffprice1 != price || ffprice2 != price)
        {
            Debug.LogError("Bug1");
            Application.Quit();
        }
        return price;
	}
    public void InfoUpdate(int newPrice)
    {
        // The change is measured against the old price, so SetCurrentPrice must come after it; 50
        // to 60 gives a change of 10 and a percentage of round(10 / 50 * 100) = 20.
        int priceChange = newPrice - GetPrice();
		// With an old price of 0 the percentage would divide by zero, so the arrow and text are
		// left unchanged.
		if (GetPrice() != 0) {
			if (priceChange > 0) {
				ArrowImage.transform.localScale = new Vector3 (1, 1, 1);
				Lastcolor = Color.red;
			} else {
				ArrowImage.transform.localScale = new Vector3 (1, -1, 1);
				Lastcolor = Color.green;
			}
			TransPercent.text = priceChange + LanguageMgr.current.GetMsg(27) + "(" + Mathf.RoundToInt ((float)priceChange / GetPrice () * 100) + ")%";
		}
        SetCurrentPrice(newPrice);
        CountPrint();
	}
	private void Update()
	{
        // Lerping by deltaTime makes the displayed figure ease towards a new price instead of
        // jumping.
        PrintPrice = Mathf.Lerp(PrintPrice, GetPrice(), Time.deltaTime);
        Price.text = Mathf.RoundToInt(PrintPrice) + "G";
        ArrowImage.color = Color.Lerp(ArrowImage.color,Lastcolor,Time.deltaTime);
        TransPercent.color = Color.Lerp(TransPercent.color, Lastcolor, Time.deltaTime);
    }
    public void CountPrint() {
        int iCount = DataManager.current.GetInt("item" + EventIndex);
        // The average part reads 0G until purchases have been tracked; buying 2 at 50 and 1 at 80
        // shows 180 / 3 = 60G.
        if (totalCount == 0)
        {
            AverPrice.text = iCount + LanguageMgr.current.GetMsg(27) + "(" + (iCount * GetPrice()) + "G)," + LanguageMgr.current.GetMsg(145) + ":0G";
        }
        else
        {
            AverPrice.text = iCount + LanguageMgr.current.GetMsg(27) + "(" + (iCount * GetPrice()) + "G)," + LanguageMgr.current.GetMsg(145) + ":" + (totalPrice / totalCount) + "G";
        }
    }
    public void BuyItem(int amount) {

        if (EventIndex == -1) return;

        // An amount of 100 buys as many units as the money allows; 1000 money at price 30 buys 33
        // units for 990.
        if (amount == 100)//allin
        {
            amount = DataManager.current.GetInt("Money") / GetPrice();
        }

        int allPrice = GetPrice() * amount;
        // Nothing is charged or recorded unless the full price fits within the current money.
        if (allPrice <= DataManager.current.GetInt("Money"))
        {
            DataManager.current.SetInt("Money", DataManager.current.GetInt("Money") - allPrice);
            DataManager.current.SetInt("item" + EventIndex, DataManager.current.GetInt("item" + EventIndex) + amount);
            TopUI.current.OnReDraw();
            TopUI.current.AddTotal(allPrice);
            totalPrice += allPrice;
            totalCount += amount;
            CountPrint();
            SoundManager.current.UIClick((int)UISOUND.BUY);
        }
    }
    public void SellItem(int amount)
    {

        if (EventIndex == -1) return;

        // An amount of 100 sells every unit held.
        if (amount == 100)//allin
        {
            amount = DataManager.current.GetInt("item" + EventIndex);
        }

        if (DataManager.current.GetInt("item" + EventIndex) >= amount)
        {
            DataManager.current.SetInt("item" + EventIndex, DataManager.current.GetInt("item" + EventIndex) - amount);
            DataManager.current.SetInt("Money", DataManager.current.GetInt("Money") + (GetPrice() * amount));
            TopUI.current.OnReDraw();
            TopUI.current.AddTotal(-(GetPrice() * amount));
            // Selling leaves the average untouched until holdings reach zero, where the purchase
            // totals start over.
            if (DataManager.current.GetInt("item" + EventIndex) == 0)
            {
                totalPrice = 0;
                totalCount = 0;
            }
            CountPrint();
            SoundManager.current.UIClick((int)UISOUND.SELL);
        }
    }
}
