/*
 * Enables each buy button only when the player's money covers that button's purchase, priced at
 * the parent ChartBtn's current price. The check runs with a toggle sound each time the panel is
 * enabled, and again whenever OnBtn is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyBtnSetting : MonoBehaviour {

    public Button[] BuyBtn;
    private void OnEnable()
    {
        SoundManager.current.UIClick((int)UISOUND.TOGGLE);
        OnBtn();
    }
    public void OnBtn() {
        ChartBtn cbtn = transform.GetComponentInParent<ChartBtn>();
        int tPrice = cbtn.GetPrice();

        int money = DataManager.current.GetInt("Money");
        int buycount = 1;
        // Buttons 0 and 2 cost one unit and button 1 costs ten; at price 120 with 1000 money,
        // buttons 0 and 2 stay on and button 1 (1200) turns off.
        for (int x = 0; x < BuyBtn.Length; x++) {
            switch (x) {
                case 0: buycount = 1; break;
                case 1: buycount = 10; break;
                case 2: buycount = 1; break;
            }
            if (buycount == 100)//allin
            {
                buycount = money / tPrice;
            }
            int totalPrice = tPrice * buycount;
            BuyBtn[x].interactable = totalPrice <= money;
        }
    }
}
