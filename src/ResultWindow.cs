/*
 * Shows the end-of-match result with a matching text and image, plus a points line. The line
 * depends only on the result: a victory shows +25p and records a win, a loss shows -8p, and
 * anything else shows +8p.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultWindow : MonoBehaviour
{


    public Text WinLoseText;
    public Image WinLoseImage;
    public Text GoldText;
    public Sprite[] ResultImage;

    /// <summary>
    /// Any value other than victory or loss gets the third message.
    /// </summary>
    private string ResultToString(int index)
    {
        switch (index)
        {
            case (int)EResultValue.VICTORY:
                return LanguageMgr.current.GetMsg(164);
            case (int)EResultValue.LOSE:
                return LanguageMgr.current.GetMsg(165);
            default:
                return LanguageMgr.current.GetMsg(166);
        }
    }
    /// <summary>
    /// ResultImage needs three sprites, in the order victory, loss, other.
    /// </summary>
    private Sprite ResultToImage(int index)
    {
        switch (index)
        {
            case (int)EResultValue.VICTORY:
                return ResultImage[0];
            case (int)EResultValue.LOSE:
                return ResultImage[1];
            default:
                return ResultImage[2];
        }
    }
    public void ActiveWindow(int Result, int exp, int gold)
    {
        WinLoseText.text = ResultToString(Result);
        WinLoseImage.sprite = ResultToImage(Result);

        if (Result == (int)EResultValue.VICTORY)
        {
            GoldText.text = "+" + 25 + "p";
            MainGame.current.AddWin();
        }
        else if (Result == (int)EResultValue.LOSE)
        {
            GoldText.text = "-" + 8 + "p";
        }
        else
        {
            GoldText.text = "+" + 8 + "p";
        }

    }
}
