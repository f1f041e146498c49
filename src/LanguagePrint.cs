/*
 * Sets the attached Text once, at Start, to the LanguageMgr message at TextIndex.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguagePrint : MonoBehaviour {

    public int TextIndex;

    private void Start()
    {
        GetComponent<Text>().text = LanguageMgr.current.GetMsg(TextIndex);
    }
}
