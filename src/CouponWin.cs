/*
 * Redeems a coupon at most once: if the secure "CouponS" flag is still 0, the typed code is
 * compared exactly against CodeList and, on a match, the server request is sent; otherwise a
 * localized message explains the refusal.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class CouponWin : MonoBehaviour
{

    public InputField inputf;
    List<string> CodeList;
    public void SendSuc()
    {
        // Any nonzero stored value means a coupon was already used, so no request is sent.
        int scouponCheck = SecurityPlayerPrefs.GetInt("CouponS", 0);
        if (scouponCheck == 0)
        {
            if (CheckString())
            {
                MsgWindow.current.OnMsg(LanguageMgr.current.GetMsg(312));
                CPacketSender.COUPON_REQ_SEND();
            }
            else
            {
                MsgWindow.current.OnMsg(LanguageMgr.current.GetMsg(313));
            }
        }
        else
        {
            MsgWindow.current.OnMsg(LanguageMgr.current.GetMsg(314));
        }
    }
    bool CheckString()
    {
        string InputString = inputf.text;
        // The match is ordinal and case-sensitive, with no trimming, so "abc " does not match
        // "abc".
        for(int i=0; i<CodeList.Count; i++)
        {
            if(CodeList[i].Equals(InputString))
            {
                return true;
            }
        }
        return false;
    }
}
