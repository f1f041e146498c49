/*
 * Caches this object's Animator in Awake, then HitPlay writes the given index into its integer
 * parameter "H".
 */
using UnityEngine;

public class HitEffect : MonoBehaviour
{
    Animator anim;

    void Awake()
    {
        anim = GetComponent<Animator>();
    }

    public void HitPlay(int index)
    {
        anim.SetInteger("H", index);
    }
}
