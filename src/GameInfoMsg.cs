/*
 * Shows a text message in a UI label; PopMsg ignores its type argument.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameInfoMsg : MonoBehaviour
{
    public Text MsgText;
    public Image MsgImage;

    
    public void PopMsg(string msg,int type = 0)
    {
        MsgText.text = msg;
    }
}
