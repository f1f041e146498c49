/*
 * Sends chat messages to the server and shows received ones in a scrolling list. OnMsg sends
 * non-empty input and then blocks sending for two seconds. AddMsg builds each message entry and
 * keeps the list at no more than twenty.
 */
using UnityEngine;
using UnityEngine.UI;
public class ChatManager : MonoBehaviour {
    public static ChatManager current;
    public Sprite image;
    public Transform CharList;
    public GameObject MsgPrefab;
    public InputField inputobj;
    private bool canSend = true;
    private void Awake()
    {
        if (current == null)
        {
            current = this;
        }
        else {
            Debug.LogError("Not Single ChatManager");
        }

    }
    public void OnMsg()
    {
        // Cleared after each send and set again by SendEnable, which Invoke calls two seconds
        // later.
        if (canSend == false) return;

		if (inputobj.text != string.Empty)
		{
            CPacketSender.GAME_CHATSEND_REQ_SEND(inputobj.text);
            inputobj.text = string.Empty;
            canSend = false;
            Invoke("SendEnable", 2.0f);
		}
        
    } 
    void SendEnable()
    {
        canSend = true;
    }
    public void AddMsg(string ID ,string chatmsg , int level,int TeamIndex)
	{
		GameObject tMsg = Instantiate(MsgPrefab, CharList);
		// The sender's ID is wrapped in a white colour tag, and the icon is the rank sprite for
		// the sender's level.
		tMsg.GetComponent<ChatMsg>().InitMsg("<color=white>"+ ID + ":</color>" + chatmsg, TopUI.current.GetRankSprite(level) , TeamIndex);
		NewImageManager.current.ActiveNewImage(1);
        inputobj.text = string.Empty;
		// Once a twenty-first entry arrives, the oldest is removed.
		if (CharList.childCount > 20)
			Destroy(CharList.GetChild(0).gameObject);


		// The list is moved up 10 units for each new message.
		CharList.Translate(new Vector3(0, 10, 0));

    }
}
