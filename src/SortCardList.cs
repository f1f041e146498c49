/*
 * Has empty Start and Update methods, so it does nothing per frame.
 */
using UnityEngine;

public class SortCardList : MonoBehaviour {

	void Start () {
		
	}
	
	
	void Update () {
		
	}
}
