/*
 * Sets the attached Text once at Start to MsgStr followed directly by one or two LanguageMgr
 * messages.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguagePrintString : MonoBehaviour {

    public string MsgStr;
    public int TextIndex;
    public int TextIndex2;
    private void Start()
    {
        // A TextIndex2 of -1 drops the second message. E.g. MsgStr "x" with messages A and B gives
        // "xA B", and without B gives "xA".
        if (TextIndex2 != -1)
        {
            GetComponent<Text>().text = MsgStr +  LanguageMgr.current.GetMsg(TextIndex) + " "
            + LanguageMgr.current.GetMsg(TextIndex2);
        }
        else
        {
            GetComponent<Text>().text = MsgStr + LanguageMgr.current.GetMsg(TextIndex);
        }
    }
}
