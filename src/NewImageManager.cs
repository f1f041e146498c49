/*
 * Singleton that shows or hides the GameObject at a given index in ObjArray.
 */
using UnityEngine;

public class NewImageManager : MonoBehaviour {

    public static NewImageManager current;
    public GameObject[] ObjArray;

    private void Awake()
    {
        if (current == null)
        {
            current = this;
        }
        else
        {
            Debug.LogError("Not Single NewImageManager");
        }
    }

    public void DisableNewImage(int index)
    {
        // Indices outside 0 to Length-1 are ignored, so callers may pass any int without an
        // exception.
        if(0 > index || ObjArray.Length <= index)
        {
            return;
        }
        ObjArray[index].SetActive(false);
    }
    public void ActiveNewImage(int index)
    {
        if (0 > index || ObjArray.Length <= index)
        {
            return;
        }
        ObjArray[index].SetActive(true);
    }
}
