/*
 * Fills in a tip panel and shows it. OnInitTip plays UI click sound 3, sets the title and body
 * texts for the given index through TipSetting, and then activates this GameObject. TipSetting
 * maps each index to a fixed pair of LanguageMgr message ids, so the text comes from whatever
 * language LanguageMgr currently serves. TipIconSetting copies another object's sprite into
 * TipIcon. OnClickDisable plays click sound 15.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipMessage : MonoBehaviour
{

    public Image TipIcon;
    public Text TipContant, TipTitle;

    // Use this for initialization
    public void OnInitTip(int TipIndex)
    {
        SoundManager.current.UIClick(3);
        TipSetting(TipIndex);
        // Activation comes last, so the panel first appears with the text for this index already
        // set.
        this.gameObject.SetActive(true);
    }

    public void OnClickDisable()
    {
        SoundManager.current.UIClick(15);

    }



    public void TipIconSetting(GameObject obj)
    {
        // The given object must carry an Image component; if it does not, GetComponent finds
        // nothing and reading its sprite fails.
        TipIcon.sprite = obj.GetComponent<Image>().sprite;
    }

    void TipSetting(int TipIndex)
    {
        // Indices 0 to 15 each pick a fixed pair of message ids, the title first and the body
        // second. For example, index 8 sets the title from message 46 and the body from message
        // 80. Any other index matches no case, so both texts keep whatever they showed before.
        switch (TipIndex)
        {

            case 0:
                TipTitle.text = LanguageMgr.current.GetMsg(1);
                TipContant.text = LanguageMgr.current.GetMsg(67);
                break;
            case 1:
                TipTitle.text = LanguageMgr.current.GetMsg(68);
                TipContant.text = LanguageMgr.current.GetMsg(69);
                break;
            case 2:
                TipTitle.text = LanguageMgr.current.GetMsg(6);
                TipContant.text = LanguageMgr.current.GetMsg(70);
                break;
            case 3:
                TipTitle.text = LanguageMgr.current.GetMsg(7);
                TipContant.text = LanguageMgr.current.GetMsg(71);
                break;
            case 4:
                TipTitle.text = LanguageMgr.current.GetMsg(72);
                TipContant.text = LanguageMgr.current.GetMsg(73);
                break;
            case 5:
                TipTitle.text = LanguageMgr.current.GetMsg(74);
                TipContant.text = LanguageMgr.current.GetMsg(75);
                break;
            case 6:
                TipTitle.text = LanguageMgr.current.GetMsg(76);
                TipContant.text = LanguageMgr.current.GetMsg(77);
                break;
            case 7:
                TipTitle.text = LanguageMgr.current.GetMsg(78);
                TipContant.text = LanguageMgr.current.GetMsg(79);
                break;
            case 8:
                TipTitle.text = LanguageMgr.current.GetMsg(46);
                TipContant.text = LanguageMgr.current.GetMsg(80);
                break;
            case 9:
                TipTitle.text = LanguageMgr.current.GetMsg(47);
                TipContant.text = LanguageMgr.current.GetMsg(81);
                break;
            case 10:
                TipTitle.text = LanguageMgr.current.GetMsg(49);
                TipContant.text = LanguageMgr.current.GetMsg(82);
                break;
            case 11:
                TipTitle.text = LanguageMgr.current.GetMsg(50);
                TipContant.text = LanguageMgr.current.GetMsg(83);
                break;
            case 12:
                TipTitle.text = LanguageMgr.current.GetMsg(84);
                TipContant.text = LanguageMgr.current.GetMsg(85);
                break;
            case 13:
                TipTitle.text = LanguageMgr.current.GetMsg(86);
                TipContant.text = LanguageMgr.current.GetMsg(87);
                break;
            case 14:
                TipTitle.text = LanguageMgr.current.GetMsg(88);
                TipContant.text = LanguageMgr.current.GetMsg(89);
                break;
            case 15:
                TipTitle.text = LanguageMgr.current.GetMsg(90);
                TipContant.text = LanguageMgr.current.GetMsg(91);
                break;
        }
    }

}
