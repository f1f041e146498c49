/*
 * Builds and updates the list of chart entries and the countdown to the next price change. Awake
 * registers the single instance, clears placeholder children, and creates one hidden ChartBtn per
 * icon at a starting price of 50. SetPrice reveals an entry and passes it a new price, and the
 * totals read every entry's price and holdings.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChartManager : MonoBehaviour {

    public Sprite[] IconImage;
    public GameObject ChartBtnPrefab;
    public Transform ChartList;
    private ChartBtn[] ChartObjList;
    public static ChartManager current;
    public Slider TimerSlider;
    public Text TimerText;
    private string[] contantName = new string[10];
    /// <summary>
    /// Index must be within the created entries; there is no range check here.
    /// </summary>
    public int GetCoinPrice(int index)
    {
        return ChartObjList[index].GetPrice();
    }
    public int GetTotalPrice() {
        int total = 0;
        for (int x = 0; x < ChartObjList.Length; x++) {
            // Holdings value is price times units held, summed over every entry.
            total += ChartObjList[x].GetPrice() * ChartObjList[x].GetItemCount();
        }
        return total;
    }
	private void Awake(){
        if (current == null)
        {
            current = this;
        }
        else
        {
            Debug.LogError("Not Single ChartManager");
        }
        // Children already under ChartList are removed so only generated entries remain.
        for (int x = 0; x < ChartList.childCount; x++)
        {
            Destroy(ChartList.GetChild(x).gameObject);
        }
        contantName[0] = LanguageMgr.current.GetMsg(46);
        contantName[1] = LanguageMgr.current.GetMsg(47);
        contantName[2] = LanguageMgr.current.GetMsg(49);
        contantName[3] = LanguageMgr.current.GetMsg(50);
        contantName[4] = LanguageMgr.current.GetMsg(52);
        contantName[5] = LanguageMgr.current.GetMsg(134);
        contantName[6] = LanguageMgr.current.GetMsg(135);
        contantName[7] = LanguageMgr.current.GetMsg(136);
        contantName[8] = LanguageMgr.current.GetMsg(137);
        contantName[9] = LanguageMgr.current.GetMsg(138);

        // One entry is made per icon, named from contantName in the same order.
        ChartObjList = new ChartBtn[IconImage.Length];
        for (int x = 0; x < ChartObjList.Length; x++)
        {
            GameObject tObj = Instantiate(ChartBtnPrefab, ChartList);
            ChartObjList[x] = tObj.GetComponent<ChartBtn>();
            ChartObjList[x].InitializedBtn(IconImage[x],   contantName[x], 50 , x);
            // Entries stay hidden until SetPrice first gives them a price.
            tObj.SetActive(false);
        }

        ChartList.position += new Vector3(0, -500, 0);
    }




    private void PriceResetLoop() {
        for (int x = 0; x < 10; x++)
        {
            // Each price is scaled by a random factor from 0.3 to 2, truncated, then raised by 10,
            // so it never drops below 10; from 50 the result lies between 25 and 110.
            SetPrice(x, (int)(ChartObjList[x].GetPrice() * Random.Range(0.3f, 2f)) + 10);
        }
	}
	public void SetPrice(int index, int price)
	{
        // Indexes past the created entries are ignored.
        if (ChartObjList.Length <= index) return;

        ChartObjList[index].gameObject.SetActive(true);
        ChartObjList[index].InfoUpdate(price);
	}
    public void ReDrawAverCount(int index)
    {
        if (ChartObjList.Length <= index) return;

        ChartObjList[index].CountPrint();
    }
    private void Update()
    {
        // The slider acts as the countdown, and the text shows its value truncated to whole
        // seconds.
        TimerSlider.value -= Time.deltaTime;
        TimerText.text = string.Format("{0}s", (int)TimerSlider.value);
        
    }
    public void SetResetTimer() {
        // The chained assignment sets maxValue to 40 before value, so the value is not clamped by
        // an older, smaller maximum.
        TimerSlider.value = TimerSlider.maxValue = 40;
    }
}
