using UnityEngine;

public class sylaro_UVScroller : MonoBehaviour
{

    public float speedX;
    public float speedY = 0.5f;
    public int targetMaterialSlot;

    private Renderer myrender;
    private Material targetMaterial;
    private float timeWentX = 0f;
    private float timeWentY = 0f;

    // Use this for initialization
    void Start()
    {
        myrender = GetComponent<Renderer>();
        // Renderer.materials makes a new array on each call, so the slot's material is taken once.
        targetMaterial = myrender.materials[targetMaterialSlot];
    }

    // Update is called once per frame
    void Update()
    {
        // Offsets accumulate in UV units per second; speedY 0.5 reaches 1.0 after 2 seconds, one
        // texture length.
        timeWentY += Time.deltaTime * speedY;
        timeWentX += Time.deltaTime * speedX;

        targetMaterial.SetTextureOffset("_MainTex", new Vector2(timeWentX, timeWentY));
    }

}
