/*
 * Spins the object about its local forward axis at 15 degrees per second, independent of frame
 * rate.
 */
using UnityEngine;

public class CardBackRotation : MonoBehaviour
{
    void Update()
    {
        this.transform.Rotate(Vector3.forward, Time.deltaTime * -15);
    }
}
