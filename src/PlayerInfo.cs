/*
 * Computes the player's combat stats from the six equipped items and shows them. Each getter walks
 * the equip slots, asks ItemDataManager for the item's stats and sums one entry. It then adds a
 * base value plus a count kept in DataManager. DrawInfo calls all five getters and writes the HP
 * slider and stat labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerInfo : MonoBehaviour
{
    public static PlayerInfo current;
    public GameObject TemSelecter;
    public Slider HpSlider;
    public Text HpText;
    public BattleCharInfo InfoDraw;
    float Delay = 1.0f;
    /// <summary>
    /// Scale applied to item HP entries, both here and in the item description text.
    /// </summary>
    public static float HPEXVAL = 6.0f;

    private void Awake()
    {
        if (current == null)
            current = this;
        else
            Debug.LogError("Not Single PlayerInfo");
    }
    private void OnEnable()
    {
        // Redraws on each enable and shows TemSelecter along with it.
        DrawInfo();
        TemSelecter.SetActive(true);

    }
  
    public int GetMaxHp()
    {
        float[] itemStats = null;
        float totalHp = 0;
        for (int i = 0; i < 6; i++)
        {
            // GetItemInfo returns a shared buffer, so the entry is read before the next call
            // overwrites it.
            itemStats = ItemDataManager.current.GetItemInfo(EquipManager.current.GetEquipData(i));
            totalHp += itemStats[0] * HPEXVAL;
        }

        // One item with HP entry 3 and item4 at 2 gives 115 + 18 + 16 = 149.
        return 115 + (int)totalHp + DataManager.current.GetInt("item4") * 8;
    }
    public int GetDamage()
    {
        float[] itemStats = null;
        float AllDamage = 0;
        for (int i = 0; i < 6; i++)
        {
            itemStats = ItemDataManager.current.GetItemInfo(EquipManager.current.GetEquipData(i));
            AllDamage += itemStats[1];
        }
        // The float sum is truncated before the base of 5 is added.
        return 5 + (int)AllDamage + DataManager.current.GetInt("item0");
    }
    public int GetMDamage()
    {
        float[] itemStats = null;
        float AllDamage = 0;
        for (int i = 0; i < 6; i++)
        {
            itemStats = ItemDataManager.current.GetItemInfo(EquipManager.current.GetEquipData(i));
            AllDamage += itemStats[2];
        }
        return 5 + (int)AllDamage + DataManager.current.GetInt("item1");
    }
    public int GetNArmor()
    {
        float[] itemStats = null;
        float totalArmor = 0;
        for (int i = 0; i < 6; i++)
        {
            itemStats = ItemDataManager.current.GetItemInfo(EquipManager.current.GetEquipData(i));
            totalArmor += itemStats[3] ;
        }
        return 1 + (int)totalArmor + DataManager.current.GetInt("item2");
    }
    public int GetMArmor()
    {
        float[] itemStats = null;
        float totalArmor = 0;
        for (int i = 0; i < 6; i++)
        {
            itemStats = ItemDataManager.current.GetItemInfo(EquipManager.current.GetEquipData(i));
            totalArmor += itemStats[4];
        }
        return 1 + (int)totalArmor + DataManager.current.GetInt("item3");
    }


    public float GetDelay()
    {
        return Delay;
    }


    public void DrawInfo()
    {
        // maxValue is set first so that the slider does not clamp the new value to the old
        // maximum.
        HpSlider.value = HpSlider.maxValue = GetMaxHp();
        HpText.text = HpSlider.value + "/" + HpSlider.maxValue;
        InfoDraw.SetInfo(0, GetDamage().ToString());
        InfoDraw.SetInfo(1, GetMDamage().ToString());
        InfoDraw.SetInfo(2, GetNArmor().ToString());
        InfoDraw.SetInfo(3, GetMArmor().ToString());
    }
}
