/*
 * Singleton mixer. AudioArray holds one AudioSource per SOUNDTYPE value, indexed by that value,
 * and SoundArray holds the clips that callers pick by index. Awake restores mute, music and effect
 * volume from PlayerPrefs into the UI controls and the sources; OnDisable writes them back.
 */
using UnityEngine;
using UnityEngine.UI;

public enum SOUNDTYPE
{
    BGM = 0,
    FX = 1,
    BATTLE1 = 2,
    BATTLE2 = 3,
    CHATSOUND = 4
}

public class SoundManager : MonoBehaviour {
    public static SoundManager current;

    public Toggle MuteToggle;
    public Slider BGMSlider;
    public Slider FxSlider;

    public AudioClip[] SoundArray;
    public AudioSource[] AudioArray;

    private void Awake()
    {
        if (current == null)
        {
            current = this;
        }
        else
        {
            Debug.LogError("Not Single SoundManager");
        }

        // Mute pauses the global AudioListener, so it silences every source, not only these.
        MuteToggle.isOn = PlayerPrefs.GetInt("MT",0) == 1;
        Mute(MuteToggle.isOn);
        BGMSlider.value = PlayerPrefs.GetFloat("BGM",1);
        BGMVoulumeHanle(BGMSlider.value);
        FxSlider.value = PlayerPrefs.GetFloat("FX",1);
        EffectVoulumeHanle(FxSlider.value);
    }

    public void Mute(bool value)
    {
        AudioListener.pause = value;
    }

    public void OnDisable()
    {
        PlayerPrefs.SetInt("MT", AudioListener.pause ? 1 : 0);
        // Volumes are read back from the sources, so they hold whatever the volume handlers last
        // set.
        PlayerPrefs.SetFloat("BGM", AudioArray[(int)SOUNDTYPE.BGM].volume);
        PlayerPrefs.SetFloat("FX", AudioArray[(int)SOUNDTYPE.FX].volume);
    }

    public void UIClick(int clip)
    {
        AudioArray[(int)SOUNDTYPE.FX].clip = SoundArray[clip];
        AudioArray[(int)SOUNDTYPE.FX].Play();
    }

    public void SoundPlay(SOUNDTYPE type,int clip,bool Loop = false)
    {
        AudioArray[(int)type].clip = SoundArray[clip];
        AudioArray[(int)type].loop = Loop;
        AudioArray[(int)type].Play();
    }

    public void BGMVoulumeHanle(float value)
    {
        AudioArray[(int)SOUNDTYPE.BGM].volume = value;
    }

    public void EffectVoulumeHanle(float value)
    {
        // Covers indices 1 to 3 (FX, BATTLE1, BATTLE2); BGM and CHATSOUND keep their own volume.
        // AudioArray needs at least four entries.
        for (int i = 1, l = 4; i < l; ++i)
        {
            AudioArray[i].volume = value;
        }
    }
}
