/*
 * Fills the Dropdown's option labels from LanguageMgr once, at Start.
 */
using UnityEngine;
using UnityEngine.UI;


public class DropDownLanguage : MonoBehaviour {
	// Use this for initialization
	void Start () {
        Dropdown target = GetComponent<Dropdown>();
        target.options[0].text = LanguageMgr.current.GetMsg((int)NationMessage.CardListTitle);

        // Needs at least eight options; option i gets message CardTypeEvolution + i, so option 3
        // reads CardTypeEvolution + 3.
        for (int i=1;i<8;i++)
        {
            target.options[i].text = LanguageMgr.current.GetMsg((int)NationMessage.CardTypeEvolution + i);
        }

    }

	void Update () {
		
	}
}
