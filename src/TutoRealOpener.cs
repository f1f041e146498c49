/*
 * On enable, shows TalkObj only if the saved "ST" value (0 by default) equals Index, and otherwise
 * destroys this object.
 */
using UnityEngine;

public class TutoRealOpener : MonoBehaviour {

    public GameObject TalkObj;
    public int Index;



    // Use this for initialization
    void OnEnable () {
        int ST = PlayerPrefs.GetInt("ST", 0);
        if (ST == Index)
            TalkObj.SetActive(true);
        else
            Destroy(this.gameObject);
	}
	

}
