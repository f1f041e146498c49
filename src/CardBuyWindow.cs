/*
 * Confirmation dialog for a card purchase: OnInit remembers the purchase type, plays a click,
 * shows the matching localized prompt and opens the window, and OnClickYes hands that same type to
 * CardOpenManager before closing.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardBuyWindow : MonoBehaviour
{

    public Text MsgText;  

    int SelectType = 0;
    public void OnInit(int type)
    {
        SelectType = type;
        SoundManager.current.UIClick(3);
        // Only types 0 to 3, 88 and 89 have a prompt; any other type leaves MsgText showing its
        // previous text but is still stored and sent on confirmation.
        switch (SelectType)
        {
            case 0:
                MsgText.text = LanguageMgr.current.GetMsg(250);
                break;
            case 1:
                MsgText.text = LanguageMgr.current.GetMsg(251);
                break;
            case 2:
                MsgText.text = LanguageMgr.current.GetMsg(252);
                break;
            case 3:
                MsgText.text = LanguageMgr.current.GetMsg(253);
                break;
            case 88:
                MsgText.text = LanguageMgr.current.GetMsg(254);
                break;
            case 89:
                MsgText.text = LanguageMgr.current.GetMsg(255);
                break;
        }
        this.gameObject.SetActive(true);
    }
    public void OnClickYes()
    {
        CardOpenManager.current.OnBuyClick(SelectType);
        this.gameObject.SetActive(false);
    }
}
