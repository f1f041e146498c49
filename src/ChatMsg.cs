/*
 * Fills one chat entry with its text and icon, colouring the text by team: 0 blue, 1 red, 2
 * yellow, any other value green.
 */
using UnityEngine;
using UnityEngine.UI;
public class ChatMsg : MonoBehaviour {


    public Image ChatIcon;
    public Text ChatText;
    public void InitMsg(string msg , Sprite image , int TeamIndex)
    {
        switch (TeamIndex) {
            case 0:ChatText.color = Color.blue; break;
            case 1:ChatText.color = Color.red; break;
            case 2:ChatText.color = Color.yellow; break;
            default:ChatText.color = Color.green; break;
        }

        ChatText.text = msg;
        ChatIcon.sprite = image;

    }
}
