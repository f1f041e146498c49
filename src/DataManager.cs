/*
 * Scene-wide singleton that forwards typed reads and writes to SecurityPlayerPrefs, adding fixed
 * defaults for missing keys: "???" for strings and 0 for ints and floats, unless the GetInt
 * overload with a default is used.
 */
using UnityEngine;

public class DataManager : MonoBehaviour {

    public static DataManager current;

    private void Awake()
    {
        if (current == null)
        {
            current = this;
        }
        else
        {
            // A second instance only logs; current keeps pointing at the first one.
            Debug.LogError("Not Single DataManager");
        }
    }

    public void SetString(string key,string value)
    {
        SecurityPlayerPrefs.SetString(key, value);
    }
    public string GetString(string key)
    {
        return SecurityPlayerPrefs.GetString(key,"???");
    }
    public void SetInt(string key,int value)
    {
        SecurityPlayerPrefs.SetInt(key, value);
    }
    public int GetInt(string key)
    {
        return SecurityPlayerPrefs.GetInt(key, 0);
    }
    public int GetInt(string key,int value)
    {
        return SecurityPlayerPrefs.GetInt(key, value);
    }
    public void SetFloat(string key,float value)
    {
        SecurityPlayerPrefs.SetFloat(key, value);
    }
    public float GetFloat(string key)
    {
        return SecurityPlayerPrefs.GetFloat(key,0);
    }
}
