/*
 * Sets the icon and label of one fight entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class FightIcon : MonoBehaviour {

    public Text IconText;
    public Image IconImage;
    public void Initialize(Sprite Icon,string name)
    {
        IconImage.sprite = Icon;
        IconText.text = name;
    }
}
