using UnityEngine;

public class BillBoard : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Copies the camera rotation, keeping sprites parallel to the view; needs a camera tagged
        // MainCamera.
        this.transform.rotation = Camera.main.transform.rotation;
	}
}
