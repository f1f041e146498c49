/*
 * Reconnect prompt: each time it is enabled it shows a waiting message that pulses in and out,
 * then after five seconds a fixed message and the connect button.
 */
using UnityEngine;
using UnityEngine.UI;

public class ServerReconnect : MonoBehaviour
{
    public Text ServerConnectMsg;
    public GameObject ConnectBtn;

    void OnEnable()
    {
        ServerConnectMsg.text = LanguageMgr.current.GetMsg(29);
        ConnectBtn.SetActive(false);
        // Cancelling first stops a re-enable within five seconds from queuing a second call.
        CancelInvoke("ActiveBtn");
        Invoke("ActiveBtn", 5f);
    }

    void ActiveBtn()
    {
        ServerConnectMsg.text = LanguageMgr.current.GetMsg(30);
        ServerConnectMsg.color = Color.white;
        ConnectBtn.SetActive(true);
    }

    void Update()
    {
        if (!ConnectBtn.activeSelf)
        {
            // Scaling white also scales alpha, so the text fades between invisible and white each
            // second.
            ServerConnectMsg.color = Color.white * Mathf.PingPong(Time.time, 1);
        }
    }
}
