// Host example: small helpers the scene builders use to make GameObjects, UI controls and their
// wiring, as a Unity scene file would hold them.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The scene builders rely on these helpers to create objects already parented and in the requested
/// active state.
/// </summary>
public static class Ui
{
    /// <summary>A new GameObject under parent (null: a scene root).</summary>
    public static GameObject Obj(string name, Transform parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            // Passing false keeps the new object's local position, rotation and scale rather than
            // adjusting them to preserve a world pose.
            go.transform.SetParent(parent, false);
        }
        // Activation is set after parenting. Components later added to an object that is inactive
        // in the hierarchy do not get Awake until it is activated.
        go.SetActive(active);
        return go;
    }

    /// <summary>A new GameObject under parent carrying one component T.</summary>
    public static T Add<T>(string name, Transform parent, bool active = true) where T : Component
    {
        // The active flag applies before T is added, so T's Awake waits if the object or its
        // parent is inactive.
        return Obj(name, parent, active).AddComponent<T>();
    }

    public static Text Text(string name, Transform parent, string text = "")
    {
        Text t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }

    public static Image Image(string name, Transform parent)
    {
        return Add<Image>(name, parent);
    }

    public static Button Button(string name, Transform parent, UnityAction onClick)
    {
        Button b = Add<Button>(name, parent);
        // With a null handler the button is created with no listener.
        if (onClick != null)
        {
            b.onClick.AddListener(onClick);
        }
        return b;
    }

    public static Toggle Toggle(string name, Transform parent, UnityAction<bool> onChange, ToggleGroup group = null)
    {
        Toggle t = Add<Toggle>(name, parent);
        // A null group leaves the toggle independent of any others.
        t.group = group;
        if (onChange != null)
        {
            t.onValueChanged.AddListener(onChange);
        }
        return t;
    }

    public static InputField Input(string name, Transform parent, UnityAction<string> onEndEdit)
    {
        InputField f = Add<InputField>(name, parent);
        if (onEndEdit != null)
        {
            f.onEndEdit.AddListener(onEndEdit);
        }
        return f;
    }

    public static Slider Slider(string name, Transform parent)
    {
        return Add<Slider>(name, parent);
    }

    public static Sprite[] Sprites(string prefix, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
        {
            // Names run from prefix plus 0 up to count minus 1, e.g. "icon" with 3 gives icon0,
            // icon1 and icon2. A missing sprite leaves its slot null.
            sprites[i] = Resources.Load<Sprite>(prefix + i);
        }
        return sprites;
    }
}
