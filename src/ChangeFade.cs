/*
 * Hides its own GameObject when Closefade is called, usually from a UI event.
 */
using UnityEngine;

public class ChangeFade : MonoBehaviour {
    public void Closefade()
    {
        gameObject.SetActive(false);
    }
}
