/*
 * Enables each sell button by holdings in the parent ChartBtn's entry: buttons 0 and 2 need one
 * unit and button 1 needs ten. The check runs with a toggle sound each time the panel is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class SellBtnSetting : MonoBehaviour
{

    public Button[] SellBtn;
    private void OnEnable()
    {
        SoundManager.current.UIClick((int)UISOUND.TOGGLE);
        OnBtn();
    }
    public void OnBtn() {
        ChartBtn cbtn = transform.GetComponentInParent<ChartBtn>();
        int ItemCount = cbtn.GetItemCount();
        SellBtn[0].interactable = ItemCount >= 1;
        SellBtn[1].interactable = ItemCount >= 10;
        SellBtn[2].interactable = ItemCount >= 1;
    }
}
