// Host example: the scene builders Unity's scene files stand for. Build index 0 is the loading
// screen, 1 the lobby with the battle menu (Scene1.cs, BattleMenu.cs), 2 the first tutorial.
// Each builder makes its roots inactive, creates the objects and references, then activates the
// roots in order, so the managers others read in Awake wake first.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        EngineHost.RegisterScene(0, Scene0);
        EngineHost.RegisterScene(1, Scene1.Build);
        EngineHost.RegisterScene(2, Scene2);
    }

    /// <summary>The loading screen: SceneLoader with its percent text and slider.</summary>
    public static void Scene0()
    {
        GameObject root = Ui.Obj("Loading", null, false);
        SceneLoader loader = Ui.Add<SceneLoader>("SceneLoader", root.transform);
        loader.loadingText = Ui.Text("LoadingText", root.transform, "0%");
        loader.loadingSlider = Ui.Slider("LoadingSlider", root.transform);
        root.SetActive(true);
    }

    /// <summary>The first tutorial: a TalkManager that a tap moves on.</summary>
    public static void Scene2()
    {
        GameObject root = Ui.Obj("Tutorial", null, false);
        Ui.Add<LanguageMgr>("LanguageMgr", root.transform);
        Talk(root.transform, true);
        root.SetActive(true);
    }

    /// <summary>
    /// The talk panel "Talk": a tap calls OnNext; the click sound is the AudioSource on its own
    /// object, the voice another one, five voice clips.
    /// </summary>
    public static TalkManager Talk(Transform parent, bool active)
    {
        GameObject go = Ui.Obj("Talk", parent, active);
        go.AddComponent<AudioSource>().clip = Make.Clip("click");
        TalkManager talk = go.AddComponent<TalkManager>();
        talk.CharName = Ui.Text("CharName", go.transform);
        talk.MsgText = Ui.Text("MsgText", go.transform);
        talk.MsgVoice = Ui.Add<AudioSource>("Voice", go.transform);
        talk.ClipArray = Make.Clips("voice", 5);
        talk.Scene2BtnArray = new RectTransform[0];
        talk.Scene3BtnArray = new RectTransform[0];
        go.AddComponent<Button>().onClick.AddListener(talk.OnNext);
        return talk;
    }
}

/// <summary>Small builders the scene files share (Ui.cs holds the common ones).</summary>
public static class Make
{
    /// <summary>A placeholder clip (the sound files are missing).</summary>
    public static AudioClip Clip(string name)
    {
        return AudioClip.Create(name, 44100, 1, 44100, false);
    }

    public static AudioClip[] Clips(string prefix, int count)
    {
        AudioClip[] clips = new AudioClip[count];
        for (int i = 0; i < count; i++)
        {
            clips[i] = Clip(prefix + i);
        }
        return clips;
    }

    /// <summary>A Text filled by LanguagePrint with message msg at Start.</summary>
    public static Text Label(string name, Transform parent, int msg)
    {
        Text t = Ui.Text(name, parent);
        t.gameObject.AddComponent<LanguagePrint>().TextIndex = msg;
        return t;
    }

    /// <summary>A Button with a LanguagePrint label child.</summary>
    public static Button Button(string name, Transform parent, int msg, UnityEngine.Events.UnityAction onClick)
    {
        Button b = Ui.Button(name, parent, onClick);
        if (msg >= 0)
        {
            Label(name + "Label", b.transform, msg);
        }
        return b;
    }

    /// <summary>A button that closes window through the window's ChangeFade.Closefade.</summary>
    public static Button Closer(string name, GameObject window, int msg = 66)
    {
        ChangeFade fade = window.GetComponent<ChangeFade>();
        if (fade == null)
        {
            fade = window.AddComponent<ChangeFade>();
        }
        return Button(name, window.transform, msg, fade.Closefade);
    }

    /// <summary>A Toggle set to on before its handler is attached (as a scene file holds it).</summary>
    public static Toggle Toggle(string name, Transform parent, ToggleGroup group, bool on, UnityEngine.Events.UnityAction<bool> onChange, int msg = -1)
    {
        Toggle t = Ui.Toggle(name, parent, null, group);
        t.isOn = on;
        t.onValueChanged.AddListener(onChange);
        if (msg >= 0)
        {
            Label(name + "Label", t.transform, msg);
        }
        return t;
    }

    /// <summary>A Toggle that shows panel while on.</summary>
    public static Toggle Tab(string name, Transform parent, ToggleGroup group, GameObject panel, int msg, UnityEngine.Events.UnityAction onOn = null)
    {
        return Toggle(name, parent, group, panel.activeSelf, on =>
        {
            panel.SetActive(on);
            if (on && onOn != null)
            {
                onOn();
            }
        }, msg);
    }
}
