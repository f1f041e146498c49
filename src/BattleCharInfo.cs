/*
 * Shows numbers in a row of text fields, either one field at a time or a whole array rounded to
 * whole numbers.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleCharInfo : MonoBehaviour {

    public Text[] InfoText;

    public void SetInfo(int Index , string data) {
        InfoText[Index].text = data;
    }

    /// <summary>
    /// Text x shows data[x+1], so data[0] is skipped and data needs at least InfoText.Length + 1
    /// entries; {9, 12.6, 3.4} gives "13" and "3".
    /// </summary>
    public void SetInfo(float[] data) {
        for (int x = 0; x < InfoText.Length; x++) {
            InfoText[x].text = Mathf.RoundToInt(data[x+1]).ToString();
        }
    }

}
