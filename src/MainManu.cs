/*
 * Lets a ToggleGroup go empty during battle. StartBattle records the first toggle that is on,
 * clears the group and allows all-off. EndBattle forbids all-off again and restores the recorded
 * toggle if none is on.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainManu : MonoBehaviour {

    public ToggleGroup TBTMGroup;
    private Toggle BaseToggle;
    Toggle[] ToggleArray;

    public void StartBattle()
    {
        // Needs ToggleArray from Start; if no toggle is on, BaseToggle keeps its earlier value.
        for (int i = 0; i < ToggleArray.Length; i++)
        {
            if (ToggleArray[i].isOn == true)
            {
                BaseToggle = ToggleArray[i];
                break;
            }
        }
        TBTMGroup.SetAllTogglesOff();
        TBTMGroup.allowSwitchOff = true;
    }

    public void EndBattle()
    {
        TBTMGroup.allowSwitchOff = false;
        for (int i = 0; i < ToggleArray.Length; i++)
        {
            if (ToggleArray[i].isOn == true)
            {
                return;
            }
        }
        
        BaseToggle.isOn = true;
    }

    void Start () {
        ToggleArray = new Toggle[transform.childCount];
        for (int i = 0; i < transform.childCount; ++i)
        {
            ToggleArray[i] = transform.GetChild(i).GetComponent<Toggle>();
        }
    }
}
