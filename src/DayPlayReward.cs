/*
 * A component whose Start and Update are both empty, so it adds no behaviour.
 */
using UnityEngine;

public class DayPlayReward : MonoBehaviour
{

    void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}
}
