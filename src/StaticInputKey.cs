/*
 * Each Escape key press flips EndWindow between shown and hidden.
 */
using UnityEngine;

public class StaticInputKey : MonoBehaviour {
    public GameObject EndWindow;

    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            EndWindow.SetActive(!EndWindow.activeSelf);
        }
    }
}
