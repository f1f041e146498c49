// Host example: the player's hands and eyes. Finds active objects by name (NAME#k: the k-th of that
// name in hierarchy order), taps Buttons and Toggles, types into InputFields (and picks Dropdown
// options and Slider values), presses keys, and prints the screen's active Texts.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>Every object active in the hierarchy, in hierarchy order.</summary>
    public static List<GameObject> ActiveObjects()
    {
        List<GameObject> list = new List<GameObject>();
        foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            Collect(root.transform, list);
        }
        return list;
    }

    static void Collect(Transform t, List<GameObject> list)
    {
        if (t == null || !t.gameObject.activeSelf)
        {
            return;
        }
        list.Add(t.gameObject);
        for (int i = 0; i < t.childCount; i++)
        {
            Collect(t.GetChild(i), list);
        }
    }

    /// <summary>The active object called NAME, or the k-th one for NAME#k; null when there is none.</summary>
    public static GameObject Find(string name)
    {
        int k = 0;
        int hash = name.LastIndexOf('#');
        if (hash > 0 && int.TryParse(name.Substring(hash + 1), out k))
        {
            name = name.Substring(0, hash);
        }
        foreach (GameObject go in ActiveObjects())
        {
            if (go.name == name && k-- == 0)
            {
                return go;
            }
        }
        return null;
    }

    static GameObject Need(string name)
    {
        GameObject go = Find(name);
        if (go == null)
        {
            throw new ArgumentException("no active object named " + name);
        }
        return go;
    }

    /// <summary>A Button's onClick, or a Toggle flipped as a tap flips it (an on toggle of a group that must keep one stays on and reports the tap).</summary>
    public static void Click(string name)
    {
        GameObject go = Need(name);
        Selectable s = go.GetComponent<Selectable>();
        if (s != null && !s.interactable)
        {
            throw new InvalidOperationException(name + " is not interactable");
        }
        Button button = go.GetComponent<Button>();
        if (button != null)
        {
            button.onClick.Invoke();
            return;
        }
        Toggle toggle = go.GetComponent<Toggle>();
        if (toggle != null)
        {
            toggle.isOn = !toggle.isOn;
            return;
        }
        throw new ArgumentException(name + " is neither a Button nor a Toggle");
    }

    /// <summary>InputField: text then onEndEdit. Dropdown: the option of that number or text. Slider: the value.</summary>
    public static void Type(string name, string text)
    {
        GameObject go = Need(name);
        InputField input = go.GetComponent<InputField>();
        if (input != null)
        {
            input.text = text;
            input.onEndEdit.Invoke(text);
            return;
        }
        Dropdown dropdown = go.GetComponent<Dropdown>();
        if (dropdown != null)
        {
            int value;
            if (!int.TryParse(text, out value))
            {
                value = dropdown.options.FindIndex(o => o.text == text);
            }
            if (value < 0 || value >= dropdown.options.Count)
            {
                throw new ArgumentException(name + " has no option " + text);
            }
            dropdown.value = value;
            return;
        }
        Slider slider = go.GetComponent<Slider>();
        if (slider != null)
        {
            slider.value = float.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
            return;
        }
        throw new ArgumentException(name + " takes no typing");
    }

    public static void Key(string key)
    {
        KeyCode code;
        if (!Enum.TryParse(key, true, out code))
        {
            throw new ArgumentException("unknown key " + key);
        }
        EngineHost.PressKey(code);
    }

    /// <summary>The text of the named active Text.</summary>
    public static string Text(string name)
    {
        Text t = Need(name).GetComponent<Text>();
        return t == null ? null : t.text;
    }

    /// <summary>The screen: "Name: text" for each active Text that shows something, one a line.</summary>
    public static string Show()
    {
        StringBuilder sb = new StringBuilder();
        foreach (GameObject go in ActiveObjects())
        {
            Text t = go.GetComponent<Text>();
            if (t != null && t.enabled && !string.IsNullOrEmpty(t.text))
            {
                sb.Append(go.name).Append(": ").Append(t.text.Replace("\n", " / ")).Append('\n');
            }
        }
        return sb.ToString();
    }

    /// <summary>Runs one typed line; returns the game seconds to wait after it (wait), or -1 for quit.</summary>
    public static float Run(string line)
    {
        string[] parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0)
        {
            return 0f;
        }
        switch (parts[0])
        {
            case "click":
                Click(Arg(parts, 1));
                break;
            case "type":
                Type(Arg(parts, 1), parts.Length > 2 ? parts[2] : "");
                break;
            case "key":
                Key(Arg(parts, 1));
                break;
            case "wait":
                return float.Parse(Arg(parts, 1), System.Globalization.CultureInfo.InvariantCulture);
            case "show":
                Console.Write(Show());
                Console.WriteLine("--");
                break;
            case "quit":
                return -1f;
            default:
                Console.WriteLine("commands: click NAME | type NAME TEXT | key escape | wait SECONDS | show | quit");
                break;
        }
        return 0f;
    }

    static string Arg(string[] parts, int i)
    {
        if (parts.Length <= i)
        {
            throw new ArgumentException(parts[0] + " needs an argument");
        }
        return parts[i];
    }
}
