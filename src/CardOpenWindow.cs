/*
 * Reveals cards bought from the server one at a time. InitCardWindow clears the queue and sends
 * the request with IsSend set. AddOpenCardIndex fills the queue, and RecvEnd shows the window, or
 * BuyFaild shows an error; either one clears IsSend so another request can go out. Each
 * OnOpenClick takes the front card, RecvOpenChest draws it, and after one second ButtonOpen shows
 * either the next-card or the finish button.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class CardOpenWindow : MonoBehaviour {

    List<int> OpenCardIndex = new List<int>();

    public GameObject   OpenBtn;
    public GameObject   OpenChest;
    public Image        HeroImage;
    public Image         CardType;
    public Image         FrameImage;
    public Text         GradeText;


    int            MaxOpenCount        = 0;
    public Text    OpenCountText;

    public bool IsSend = false;
    public Text OpenText;
    
    public GameObject[] ButtonBtn;

    //-----------------------------------------
    //                SEND
    //-----------------------------------------
    public void AddOpenCardIndex(int cardindex)
    {
        OpenCardIndex.Add(cardindex);
    }

    /// <summary>
    /// Ignored while a request is pending; clearing here keeps cards from an earlier batch out of
    /// the new queue.
    /// </summary>
    public void InitCardWindow(int Opentype)
    {
        if (IsSend)
            return;
        IsSend = true;
        OpenCardIndex.Clear();
        CPacketSender.DB_CARDOPEN_REQ_SEND(Opentype);
    }

    public void RecvEnd()
    {
        SoundManager.current.UIClick(16);
        // The batch size is fixed here so the counter starts full, for example "3/3", and counts
        // down as cards are opened.
        MaxOpenCount = OpenCardIndex.Count;
        OpenCountText.text = OpenCardIndex.Count + "/" + MaxOpenCount;
        OpenBtn.SetActive(true);
        OpenChest.SetActive(false);
        this.gameObject.SetActive(true);

        for (int i = 0; i < ButtonBtn.Length ; i++)
        {
            ButtonBtn[i].SetActive(false);
        }
        IsSend = false;
    }

    public void BuyFaild()
    {
        SoundManager.current.UIClick(15);
        MsgWindow.current.OnMsg(LanguageMgr.current.GetMsg(125));
        IsSend = false;
    }

    public void OnOpenClick()
    {
        SoundManager.current.UIClick(7);

        // Cards open in the order they were queued; with an empty queue only the counter is
        // refreshed.
        if (OpenCardIndex.Count > 0)
        {
           RecvOpenChest(OpenCardIndex[0]);
           OpenCardIndex.RemoveAt(0);
        }
        OpenCountText.text = OpenCardIndex.Count + "/" + MaxOpenCount;
    }


    public void RecvOpenChest(int CardIndex)
    {
        //중복체크.
        if (HoldingCard.current.CheckCardPre(CardIndex))
        {
            // When CheckCardPre is true, the text adds a gold amount of (grade + 1) × 10, so a
            // grade 2 card shows "+30G".
            OpenText.text = LanguageMgr.current.GetMsg(127)+" +" + ((1 + SkillManager.current.GetSkillGrade(CardIndex)) * 10) + "G";
        }
        else
        {
            OpenText.text = LanguageMgr.current.GetMsg(126);
        }
        OpenBtn.SetActive(false);
        OpenChest.SetActive(true);

        HeroImage.sprite = ImgManager.current.GetLoadImage(CardIndex);
        CardType.sprite = ImgManager.current.GetCardTypeSprite(SkillManager.current.GetSkillProperty(CardIndex));
        GradeText.text = SkillManager.current.GetSkillGradeText(CardIndex);

        Color rarityColor = SkillManager.current.GetSkillGradecColor(CardIndex);
        GradeText.color = rarityColor;
        FrameImage.color = rarityColor;



        for(int i=0; i<ButtonBtn.Length ; i++)
        {
            ButtonBtn[i].SetActive(false);
        }
        // Invoke calls by method name, so renaming ButtonOpen silently stops the buttons from ever
        // showing.
        Invoke("ButtonOpen",1f);
    }

    public void ButtonOpen()
    {
        // Uses ButtonBtn[1] while cards remain and ButtonBtn[0] after the last one, so the array
        // needs at least two entries.
        if (OpenCardIndex.Count > 0)
        {
            ButtonBtn[1].SetActive(true);
        }
        else
        {
            ButtonBtn[0].SetActive(true);
        }
        HoldingCard.current.NewCardOpen();
    }
}
