/*
 * Floating text that rises 70 units per second and destroys itself three seconds after Awake;
 * callers set its text and color through the OnDamage overloads or OnTextDraw.
 */
using UnityEngine;
using UnityEngine.UI;

public class DamageText : MonoBehaviour
{
    private Text damText;

    private void Awake()
    {
        damText = GetComponent<Text>();
        Destroy(gameObject, 3f);
    }

    public void OnDamage(float damage, Color color)
    {
        // Only an exact Color.green match gets a plus sign; 12.6 in red shows as -13.
        if(Color.green == color)
        {
            damText.text = "+" + Mathf.Round(damage);
        }
        else
        {
            damText.text = "-" + Mathf.Round(damage);
        }
        damText.color = color;
    }

    public void OnDamage(string title, Color color)
    {

        damText.text = title;
        damText.color = color;
    }

    public void OnTextDraw(string contant, Color color)
    {

        damText.text = contant;
        damText.color = color;
    }


    // Update is called once per frame
    void Update()
    {
        transform.position += Vector3.up * Time.deltaTime * 70f ;
    }
}
