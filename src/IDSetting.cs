/*
 * Runs the account setup screen until the player has both an ID and an email. Awake chooses
 * between the name form, the email form, or going straight to the main screen. Each server
 * exchange, whether name join, email join, code request or code check, uses its own bool to allow
 * one request in flight; the success or failure handlers reset it. Success ends in JoinEnd, which
 * shows the main screen and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class IDSetting : MonoBehaviour
{
    public InputField InputName;
    public GameObject IDJoinObj;
    public GameObject EmailJoinObj;
    public static IDSetting current;
    public GameObject LoginServer;
    public GameObject MainServer;

    string pendingName = string.Empty;
    bool IsSend = false;
    public GameObject SendWindow;
    public Text NameText;

    string email = string.Empty;
    bool IsMailSend = false;
    public GameObject SendMailWindow;
    public Text MailText;

    bool IsCodeSend = false;
    string CodeSendMail = string.Empty;
    public GameObject codeWindow;

    
    void Awake()
    {
        MainServer.SetActive(false);
        // An "SN" of 0 means no account and a "Mail" of "???" means no email; in either case the
        // screen stays and becomes the singleton.
        if (DataManager.current.GetInt("SN", 0) == 0 || DataManager.current.GetString("Mail")=="???" )
        {
            if (IDSetting.current == null)
            {
                IDSetting.current = this;
            }
            else
            {
                Debug.LogError("Not Single IDSetting");
            }

            LoginServer.SetActive(true);
            if (DataManager.current.GetInt("SN", 0) == 0)
            {
                // The name form takes priority, so the email form shows only once an SN exists.
                IDJoinObj.SetActive(true);
            }
            else if (DataManager.current.GetString("Mail") == "???")
            {
                EmailJoinObj.SetActive(true);
            }
        }
        else
        {
            MainServer.SetActive(true);
            // In this branch current is never assigned, so IDSetting.current stays unset.
            Destroy(this.gameObject);
        }
    }

 

   void OnEnable()
    {

    }

    public void OnClick(string name)
    {
        // Empty input or a single space is ignored; other whitespace passes through to CheckList,
        // whose result becomes both the shown and the sent name.
        if (name == string.Empty || name ==" ") return;
        
        name = CPacketSender.CheckList(name);

        SoundManager.current.UIClick(3);
        SendWindow.SetActive(true);
        pendingName = NameText.text = name;

    }
    public void SendData()
    {
        // Blocks duplicate sends until Failed resets the flag; on success the object is destroyed
        // instead.
        if (IsSend) return ;

        CPacketSender.DB_IDJOIN_REQ_SEND(pendingName);
        IsSend = true;
        SendWindow.SetActive(false);
    }

    public void Failed()
    {
        IsSend = false;
        MsgWindow.current.OnMsg(LanguageMgr.current.GetMsg(300));
    }

    /// <summary>
    /// Stores the name that was actually sent, not whatever is now in the input field.
    /// </summary>
    public void ChangeName()
    {
        DataManager.current.SetString("ID", pendingName);
        JoinEnd();
    }

    public void OnClickMail(string mail)
    {
        if (mail == string.Empty || mail == " ") return;

        SoundManager.current.UIClick(3);
        SendMailWindow.SetActive(true);
        email = MailText.text = mail;

    }
    public void SendEmalData()
    {
        if (IsMailSend) return;

        CPacketSender.DB_IDMAIL_REQ_SEND(email);
        IsMailSend = true;
        SendMailWindow.SetActive(false);
    }

    public void FailedMail()
    {
        IsMailSend = false;
        MsgWindow.current.OnMsg(LanguageMgr.current.GetMsg(301));
    }

    public void ChangeMail()
    {
        DataManager.current.SetString("Mail", email);
        JoinEnd();
    }

    /// <summary>
    /// Destroying the object ends the setup flow; any pending flags go with it.
    /// </summary>
    public void JoinEnd()
    {
        SoundManager.current.UIClick(15);
        TopUI.current.OnReDraw();
        MainServer.SetActive(true);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// The address is kept in CodeSendMail because the later code check and OnCodeCheckOk both
    /// reuse it.
    /// </summary>
    public void OnCodeReq(string mail)
    {
        if (!IsCodeSend)
        {
            CodeSendMail = mail;
            CPacketSender.DB_IDMAIL_FIND_REQ_SEND(mail);
            IsCodeSend = true;
        }
    }

    public void SucceCodeReq()
    {
        IsCodeSend = false;
        MsgWindow.current.OnMsg(CodeSendMail + LanguageMgr.current.GetMsg(302));
        codeWindow.SetActive(true);
    }

    public void FailedCodeReq()
    {
        IsCodeSend = false;
        MsgWindow.current.OnMsg(LanguageMgr.current.GetMsg(303));
    }

    public void OnCodeCheck(string code)
    {
        // Codes of three characters or fewer are ignored. int.Parse accepts only a decimal integer
        // in int range; other text throws before the flag is set, so the user can retry.
        if (code.Length > 3 && !IsCodeSend)
        {
            CPacketSender.DB_IDMAIL_CODECHECK_REQ_SEND(CodeSendMail, int.Parse(code));
            IsCodeSend = true;
        }
    }

    public void OnCodeCheckOk(int sn, string name)
    {
        DataManager.current.SetString("ID", name);
        // SN goes straight to SecurityPlayerPrefs, while ID and Mail go through DataManager.
        SecurityPlayerPrefs.SetInt("SN", sn);

        DataManager.current.SetString("Mail", CodeSendMail);
        JoinEnd();
        // Unity destroys the object at the end of the frame, so this line still runs after
        // JoinEnd.
        IsCodeSend = false;
    }

    public void OnCodeCheckFaild()
    {
        IsCodeSend = false;
        MsgWindow.current.OnMsg(LanguageMgr.current.GetMsg(304));
    }
}
