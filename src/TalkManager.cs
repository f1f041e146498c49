/*
 * Drives a step-by-step tutorial dialogue. The saved "ST" value picks one of three step tables,
 * and TalkIndex is the step within it; each OnNext shows the step for the current index and then
 * increments it. A step either sets the speaker and message text, or hands a target control to
 * TutoClick and hides this object. When the player clicks that control, BlindClicker reactivates
 * this object and calls OnNext again. Some steps save a new "ST" value, so later calls and later
 * launches use a later table.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TalkManager : MonoBehaviour {

    public Text CharName;
    public Text MsgText;
    /// <summary>
    /// Taken from this GameObject in Start; played as the click sound on every step, including
    /// steps that only hide the dialogue.
    /// </summary>
    private AudioSource ClickAudio;
    public AudioClip[] ClipArray;
    public AudioSource MsgVoice;

    public BlindClicker TutoClick;
    public RectTransform[] Scene2BtnArray;
    public RectTransform[] Scene3BtnArray;

    /// <summary>
    /// Index of the next step to show. It starts at 0 for each instance and is not reset when "ST"
    /// changes.
    /// </summary>
    private int TalkIndex = 0;

    /// <summary>
    /// Voice line for a step; ClipArray needs at least five clips, since the steps use indices 0 to
    /// 4.
    /// </summary>
    private void SoundPlay(int index)
    {
        MsgVoice.clip = ClipArray[index];
        MsgVoice.Play();
    }

	/// <summary>
	/// Shows step 0 right away, so the next OnNext call shows step 1.
	/// </summary>
	private void Start () {
        ClickAudio = GetComponent<AudioSource>();
        OnNext();
    }

    /// <summary>
    /// First table, used while "ST" is 0 or unset. Steps 0 to 6 are messages; step 7 saves "ST" as
    /// 1 and loads the Lobby scene, so the second table is used from then on.
    /// </summary>
    private void Scene1Message(int index)
    {
        ClickAudio.Play();
        switch (index)
        {
            case 0:
                // Steps without a SoundPlay call start no new voice clip, only the click sound.
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(267);
                SoundPlay(0);
                break;
            case 1:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(268);
                SoundPlay(1);
                break;
            case 2:
                CharName.text = LanguageMgr.current.GetMsg(266);
                MsgText.text = LanguageMgr.current.GetMsg(269);
                break;
            case 3:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(270);
                break;
            case 4:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(271);
                SoundPlay(2);
                break;
            case 5:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(272);
                break;
            case 6:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(273);
                break;
            case 7:
                PlayerPrefs.SetInt("ST", 1);
                SceneManager.LoadScene((int)GameScene.Lobby);
                break;
        }
    }
    /// <summary>
    /// Second table, used while "ST" is 1. Message steps alternate with steps that call
    /// TutoClick.SetPos on the next Scene2BtnArray entry and hide this object until that control is
    /// clicked. Scene2BtnArray needs twelve entries.
    /// </summary>
    private void Scene2Message(int index)
    {
        ClickAudio.Play();
        switch (index)
        {
            case 0:
                CharName.text = LanguageMgr.current.GetMsg(258);
                // The stored "ID" string, or "???" when unset, followed by a localized line.
                MsgText.text = DataManager.current.GetString("ID") + LanguageMgr.current.GetMsg(274);
                SoundPlay(1);
                break;
            case 1:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(275);
                SoundPlay(0);
                break;
            case 2:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(276);
                break;
            case 3:
                // Once hidden, the BlindClicker click is the only way forward: its handler
                // reactivates this object and calls OnNext, which shows step 4.
                TutoClick.SetPos(Scene2BtnArray[0]);
                gameObject.SetActive(false);
                break;
            case 4:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(277);
                break;
            case 5:
                TutoClick.SetPos(Scene2BtnArray[1]);
                gameObject.SetActive(false);
                break;
            case 6:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(278);
                break;
            case 7:
                TutoClick.SetPos(Scene2BtnArray[2]);
                gameObject.SetActive(false);
                break;
            case 8:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(279);
                break;
            case 9:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(280);
                break;
            case 10:
                TutoClick.SetPos(Scene2BtnArray[3]);
                gameObject.SetActive(false);
                break;
            case 11:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(281);
                // Branches on the stored "GOLD" value. Below 99, TalkIndex becomes 24 and OnNext's
                // increment makes it 25, so the next call runs step 25 and steps 12 to 24 are
                // skipped. With 99 or more, the next step is 12.
                if (DataManager.current.GetInt("GOLD") < 99)
                {
                    TalkIndex = 24;
                }
                break;
            case 12:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(282);
                break;
            case 13:
                TutoClick.SetPos(Scene2BtnArray[4]);
                gameObject.SetActive(false);
                break;
            case 14:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(283);
                break;
            case 15:
                TutoClick.SetPos(Scene2BtnArray[5]);
                gameObject.SetActive(false);
                break;
            case 16:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(284);
                break;
            case 17:
                TutoClick.SetPos(Scene2BtnArray[6]);
                gameObject.SetActive(false);
                break;
            case 18:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(285);
                break;
            case 19:
                TutoClick.SetPos(Scene2BtnArray[7]);
                gameObject.SetActive(false);
                break;
            case 20:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(286);
                SoundPlay(4);
                break;
            case 21:
                TutoClick.SetPos(Scene2BtnArray[8]);
                gameObject.SetActive(false);
                break;
            case 22:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(287);
                SoundPlay(3);
                break;
            case 23:
                TutoClick.SetPos(Scene2BtnArray[9]);
                gameObject.SetActive(false);
                break;
            case 24:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(288);
                break;
            case 25:
                TutoClick.SetPos(Scene2BtnArray[10]);
                gameObject.SetActive(false);
                break;
            case 26:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(289);
                break;
            case 27:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(290);
                break;
            case 28:
                // Saving 2 makes later OnNext calls and later launches use the third table.
                PlayerPrefs.SetInt("ST", 2);
                TutoClick.SetPos(Scene2BtnArray[11]);
                gameObject.SetActive(false);
                break;
            case 29:
                // Last step of this table: hides the dialogue without targeting a control.
                gameObject.SetActive(false);
                break;
        }
    }
    /// <summary>
    /// Third table, used while "ST" is 2. Scene3BtnArray needs four entries. Entry 1 is targeted
    /// twice, at steps 3 and 5; this works because BlindClicker clears its target after each click.
    /// </summary>
    private void Scene3Message(int index)
    {
        ClickAudio.Play();
        switch (index)
        {
            case 0:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(291);
                SoundPlay(0);
                break;
            case 1:
                TutoClick.SetPos(Scene3BtnArray[0]);
                gameObject.SetActive(false);
                break;
            case 2:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(292);
                break;
            case 3:
                TutoClick.SetPos(Scene3BtnArray[1]);
                gameObject.SetActive(false);
                break;
            case 4:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(293);
                break;
            case 5:
                TutoClick.SetPos(Scene3BtnArray[1]);
                gameObject.SetActive(false);
                break;
            case 6:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(294);
                break;
            case 7:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(295);
                break;
            case 8:
                TutoClick.SetPos(Scene3BtnArray[2]);
                gameObject.SetActive(false);
                break;
            case 9:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(296);
                break;
            case 10:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(297);
                break;
            case 11:
                TutoClick.SetPos(Scene3BtnArray[3]);
                gameObject.SetActive(false);
                break;
            case 12:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(298);
                break;
            case 13:
                CharName.text = LanguageMgr.current.GetMsg(258);
                MsgText.text = LanguageMgr.current.GetMsg(299);
                SoundPlay(2);
                break;
            case 14:
                // Saving 3 ends the tutorial: OnNext has no table for that value, so further calls
                // only advance TalkIndex.
                PlayerPrefs.SetInt("ST", 3);
                gameObject.SetActive(false);
                break;
        }
    }
    /// <summary>
    /// Reads "ST" on every call, runs the matching table for the current TalkIndex, then increments
    /// TalkIndex even when no table or step matches.
    /// </summary>
    public void OnNext()
    {
        switch (PlayerPrefs.GetInt("ST", 0))
        {
            case 0:
                Scene1Message(TalkIndex);
                break;
            case 1:
                Scene2Message(TalkIndex);
                break;
            case 2:
                Scene3Message(TalkIndex);
                break;
        }
        ++TalkIndex;
    }
}
