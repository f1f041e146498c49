using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif

public class SecurityValue : MonoBehaviour {

    private static int xorCode = (Random.Range(0, 10000) + Random.Range(0, 10000) + Random.Range(0, 10000)).GetHashCode();
	public static int SecureInt(int data)
    {
        return data ^ xorCode;
    }
}
