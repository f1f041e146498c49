/*
 * Singleton popup that shows a text message, and that can quit the application two seconds after
 * GameFailed is called.
 */
using UnityEngine;
using UnityEngine.UI;


public class MsgWindow : MonoBehaviour
{
    public Text MsgText;
    public GameObject MSGWindow;
    public static MsgWindow current;

    private void Awake()
    {
        if (current == null)
            current = this;
        else
            Debug.LogError("Not Single MsgWindow");
    }

    public void OnMsg(string msg)
    {
        MsgText.text = msg;
        MSGWindow.SetActive(true);
    }
    public void GameFailed()
    {
        // Invoke finds ExitGame by its name, so renaming that method breaks this call.
        Invoke("ExitGame", 2.0f);
    }
    void ExitGame()
    {
        Application.Quit();
    }
}
