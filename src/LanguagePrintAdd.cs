/*
 * Sets the attached Text once at Start to two LanguageMgr messages, TextIndex then TextIndex2,
 * joined by one space.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguagePrintAdd : MonoBehaviour {

    public int TextIndex;
    public int TextIndex2;

    private void Start() {
        GetComponent<Text>().text = LanguageMgr.current.GetMsg(TextIndex) + " "
            + LanguageMgr.current.GetMsg(TextIndex2);
    }
}
