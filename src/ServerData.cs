/*
 * Sends save and load requests for user data through a CRankTitle object and shows the code
 * returned by a save.
 */
using UnityEngine;
using UnityEngine.UI;

public class ServerData : MonoBehaviour
{
    public static ServerData current;
    public CRankTitle SaveServer;
    public InputField InputCode;
    public Text SaveCodeText;
    public Text LoadResultText;

    private void Awake()
    {
        if (current == null)
        {
            current = this;
        }
        else
        {
            Debug.LogError("Not Single ServerData");
        }
    }


    public void OnReqCode()
    {
        // Empty, non-numeric or out-of-range input reads as zero; zero and negatives are silently
        // ignored.
        int code;
        int.TryParse(InputCode.text, out code);
        if (code > 0)
        {
            SaveServer.SAVE_LOADDATA_REQ(code);
        }
    }


    public void OnSaveServer()
    {
        SaveServer.SAVE_USERDATA_REQ();
    }

    public void OnRecvLoad(int result)
    {
        if (result == 0)
        {
        }
        else
        {
        }
    }

    /// <summary>
    /// Only results other than 0 and 2 display the code; if no code is given, that is 0.
    /// </summary>
    public void OnRecvSave(int result, int code = 0)
    {
        if (result == 0)
        {
        }
        else if (result == 2)
        {
        }
        else
        {
            SaveCodeText.text = code.ToString();
        }
    }
}
