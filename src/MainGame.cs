/*
 * Drives the in-match clock: RestartTimer holds the whole remaining match time, while TimeSlider
 * repeats 55-second rounds. SetResetTimer starts both from a given time, and Update ticks them.
 * Near the end of each round Update starts StartMsg, a ten-second countdown with sounds and a hero
 * info request. GameEnd settles the final score and opens the result window.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainGame : MonoBehaviour
{
    public static MainGame current;

    public GameInfoMsg InfoMsg;
    const float BattleTime = 55.0f;
    int KillNum = 0;

    public Text LastTimeText;
    public Text EndGameTimeText;


    public Slider TimeSlider;
    public GameResult ResultWindow;

    /// <summary>
    /// At or below zero, Update does nothing, so the clock stays idle until SetResetTimer gives a
    /// positive time.
    /// </summary>
    float RestartTimer = -1;
    public void AddWin()
    {
        KillNum++;
    }
    private void Awake()
    {
        if (current == null)
            current = this;
        else
            Debug.LogError("Not Single MainGame");
        ResetSliderTimer();
    }

    public void SetResetTimer(int time)
    {
        RestartTimer = time;
        // The slider takes the part of a round that is left: 120 seconds gives 120 % 55 = 10, and
        // 110 gives 0, which resets it to a full 55.
        TimeSlider.value = (int)(RestartTimer % BattleTime);
        if (TimeSlider.value == 0)
            ResetSliderTimer();
    }
    public void ResetSliderTimer()
    {
        TimeSlider.value = TimeSlider.maxValue = BattleTime;
    }
    private void Update()
    {
        if (RestartTimer <= 0)
            return;

        TimeSlider.value -= Time.deltaTime;
        RestartTimer -= Time.deltaTime;
        int min = (int)(RestartTimer / 60);
        // With 125.4 seconds left this shows 2 : 05.
        EndGameTimeText.text = string.Format("{0} : {1:00}", min, (int)(RestartTimer % 60));
        LastTimeText.text = string.Format("{0}s", (int)TimeSlider.value);        

        // StartMsg activates InfoMsg at once, so the activeSelf check stops it from starting again
        // on later frames inside the 9–10 window. Matches with 20 seconds or less left skip it.
        if (TimeSlider.value <= 10.0f && TimeSlider.value >= 9.0f && !InfoMsg.gameObject.activeSelf && RestartTimer > 20.0f)
        {
            StartCoroutine("StartMsg");
        }
        if (TimeSlider.value <= 0)
        {
            ResetSliderTimer();
        }
    }
    /// <summary>
    /// Runs 5 seconds of message 149, then five one-second steps, about ten seconds in all, which
    /// lines up with the slider round running out.
    /// </summary>
    IEnumerator StartMsg()
    {
        InfoMsg.gameObject.SetActive(true);
        int time = 5;

        InfoMsg.PopMsg(LanguageMgr.current.GetMsg(149), 0);
        yield return new WaitForSeconds(5.0f);
        while (time > 0)
        {
            InfoMsg.PopMsg(time + " " + LanguageMgr.current.GetMsg(150), 0);
            SoundManager.current.SoundPlay(SOUNDTYPE.BATTLE2, 3, false);
            yield return new WaitForSeconds(1.0f);
            time--;
            if (time == 3)
                SoundManager.current.SoundPlay(SOUNDTYPE.BATTLE1, 4, false);
            else if (time == 2)
                CPacketSender.GAME_HEROINFO_REQ_SEND();
        }
        SoundManager.current.SoundPlay(SOUNDTYPE.BATTLE1, 5, false);

        InfoMsg.gameObject.SetActive(false);

    }

    public void GameEnd(int point)
    {
        SoundManager.current.SoundPlay(SOUNDTYPE.BATTLE1, 6, false);
        bool DoubelPoint = RankManager.current.GetMostTeamId();
        if(DoubelPoint)
        {
            // The doubled value is the one saved under Rating and shown on the result panel.
            point *= 2;
        }
        SecurityPlayerPrefs.SetInt("Rating",point);
        ResultWindow.GameResultWindowActive(TopUI.current.Myrank, TopUI.current.Maxuser, point,KillNum,DoubelPoint);
    }
}
