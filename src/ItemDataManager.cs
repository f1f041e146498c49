/*
 * Holds the fixed item catalogue as switch tables keyed by item index 0 to 69: a price, a slot
 * type and a five-entry stat vector for each item. Indices come in ten blocks of seven tiers, and
 * each block shares a type and a rising value curve. GetItemInfo writes the stats into one shared
 * array that it also returns, and ItemInfoString and the stat getters of PlayerInfo read that
 * array right after each call. Indices outside 0 to 69, such as -1, fall to defaults: price 10,
 * type END and all-zero stats.
 */
using UnityEngine;

public class ItemDataManager : MonoBehaviour
{
    /// <summary>
    /// Singleton reference set by the first instance to wake; later instances only log an error and
    /// leave it unchanged.
    /// </summary>
    public static ItemDataManager current;

    /// <summary>
    /// Shared output buffer for GetItemInfo, one entry per stat. PlayerInfo scales entry 0 by
    /// HPEXVAL into max HP and sums entries 1 to 4 in GetDamage, GetMDamage, GetNArmor and
    /// GetMArmor. Every call overwrites it, so a caller that keeps the returned reference sees the
    /// next item's values after the next call.
    /// </summary>
    float[] itemStats = new float[5];

    private void Awake()
    {
        if (current == null)
            current = this;
        else
            Debug.LogError("Not Single ItemDataManager");
    }
    /// <summary>
    /// Returns the cost that ShopManager compares against the selected coin balance. The blocks
    /// from 0–6 through 56–62 each repeat the curve 2, 5, 10, 21, 42, 56, 70 over their seven
    /// tiers; only the last block, 63–69, uses 2, 7, 14, 28, 56, 70, 91.
    /// </summary>
    public int GetItemPrice(int index)
    {
        switch (index)
        {
            // First tier of the first block; the same tier position in every block up to 63 also
            // costs 2.
            case 0:
                return 2;
            case 1:
                return 5;
            case 2:
                return 10;
            case 3:
                return 21;
            case 4:
                return 42;
            case 5:
                return 56;
            case 6:
                return 70;
            case 7:
                return 2;
            case 8:
                return 5;
            case 9:
                return 10;
            case 10:
                return 21;
            case 11:
                return 42;
            case 12:
                return 56;
            case 13:
                return 70;
            case 14:
                return 2;
            case 15:
                return 5;
            case 16:
                return 10;
            case 17:
                return 21;
            case 18:
                return 42;
            case 19:
                return 56;
            case 20:
                return 70;
            case 21:
                return 2;
            case 22:
                return 5;
            case 23:
                return 10;
            case 24:
                return 21;
            case 25:
                return 42;
            case 26:
                return 56;
            case 27:
                return 70;
            case 28:
                return 2;
            case 29:
                return 5;
            case 30:
                return 10;
            case 31:
                return 21;
            case 32:
                return 42;
            case 33:
                return 56;
            case 34:
                return 70;
            // Each block restarts the curve at its first index, so below 63 the tier is index % 7:
            // index 38 is tier 3 and costs 21.
            case 35:
                return 2;
            case 36:
                return 5;
            case 37:
                return 10;
            case 38:
                return 21;
            case 39:
                return 42;
            case 40:
                return 56;
            case 41:
                return 70;
            case 42:
                return 2;
            case 43:
                return 5;
            case 44:
                return 10;
            case 45:
                return 21;
            case 46:
                return 42;
            case 47:
                return 56;
            case 48:
                return 70;
            case 49:
                return 2;
            case 50:
                return 5;
            case 51:
                return 10;
            case 52:
                return 21;
            case 53:
                return 42;
            case 54:
                return 56;
            case 55:
                return 70;
            case 56:
                return 2;
            case 57:
                return 5;
            case 58:
                return 10;
            case 59:
                return 21;
            case 60:
                return 42;
            case 61:
                return 56;
            case 62:
                return 70;
            // The accessory block breaks the repeating curve and costs more from its second tier
            // on: index 65 costs 14, where index 2 costs 10.
            case 63:
                return 2;
            case 64:
                return 7;
            case 65:
                return 14;
            case 66:
                return 28;
            case 67:
                return 56;
            case 68:
                return 70;
            case 69:
                return 91;
            // Unknown indices, including negatives, get a price of 10 rather than an error.
            default:
                return 10;
        }
    }
    //해당 아이템의 타입정보
    public ITEMTYPE GetItemType(int index)
    {
        // Maps each seven-item block to one slot type: 0–6 and 14–20 WEAPON, 7–13 and 21–27 ARM,
        // 28–34 and 42–48 BODY, 35–41 and 49–55 HEAD, 56–62 REG, 63–69 ACC. ShopItemBtn turns the
        // result into a label.
        switch (index)
        {//Sword Start
            case 0:
                return ITEMTYPE.WEAPON;
            case 1:
                return ITEMTYPE.WEAPON;
            case 2:
                return ITEMTYPE.WEAPON;
            case 3:
                return ITEMTYPE.WEAPON;
            case 4:
                return ITEMTYPE.WEAPON;
            case 5:
                return ITEMTYPE.WEAPON;
            case 6:
                return ITEMTYPE.WEAPON;
            // ARM items start here; the ARM block at 21 mirrors this one, with its two stats
            // swapped in GetItemInfo.
            case 7:
                return ITEMTYPE.ARM;
            case 8:
                return ITEMTYPE.ARM;
            case 9:
                return ITEMTYPE.ARM;
            case 10:
                return ITEMTYPE.ARM;
            case 11:
                return ITEMTYPE.ARM;
            case 12:
                return ITEMTYPE.ARM;
            case 13:
                return ITEMTYPE.ARM;
            case 14:
                return ITEMTYPE.WEAPON;
            case 15:
                return ITEMTYPE.WEAPON;
            case 16:
                return ITEMTYPE.WEAPON;
            case 17:
                return ITEMTYPE.WEAPON;
            case 18:
                return ITEMTYPE.WEAPON;
            case 19:
                return ITEMTYPE.WEAPON;
            case 20:
                return ITEMTYPE.WEAPON;
            case 21:
                return ITEMTYPE.ARM;
            case 22:
                return ITEMTYPE.ARM;
            case 23:
                return ITEMTYPE.ARM;
            case 24:
                return ITEMTYPE.ARM;
            case 25:
                return ITEMTYPE.ARM;
            case 26:
                return ITEMTYPE.ARM;
            case 27:
                return ITEMTYPE.ARM;
            // The armour pieces follow the weapons, and BODY and HEAD blocks alternate in the same
            // way that WEAPON and ARM do above.
            case 28:
                return ITEMTYPE.BODY;
            case 29:
                return ITEMTYPE.BODY;
            case 30:
                return ITEMTYPE.BODY;
            case 31:
                return ITEMTYPE.BODY;
            case 32:
                return ITEMTYPE.BODY;
            case 33:
                return ITEMTYPE.BODY;
            case 34:
                return ITEMTYPE.BODY;
            case 35:
                return ITEMTYPE.HEAD;
            case 36:
                return ITEMTYPE.HEAD;
            case 37:
                return ITEMTYPE.HEAD;
            case 38:
                return ITEMTYPE.HEAD;
            case 39:
                return ITEMTYPE.HEAD;
            case 40:
                return ITEMTYPE.HEAD;
            case 41:
                return ITEMTYPE.HEAD;
            case 42:
                return ITEMTYPE.BODY;
            case 43:
                return ITEMTYPE.BODY;
            case 44:
                return ITEMTYPE.BODY;
            case 45:
                return ITEMTYPE.BODY;
            case 46:
                return ITEMTYPE.BODY;
            case 47:
                return ITEMTYPE.BODY;
            case 48:
                return ITEMTYPE.BODY;
            case 49:
                return ITEMTYPE.HEAD;
            case 50:
                return ITEMTYPE.HEAD;
            case 51:
                return ITEMTYPE.HEAD;
            case 52:
                return ITEMTYPE.HEAD;
            case 53:
                return ITEMTYPE.HEAD;
            case 54:
                return ITEMTYPE.HEAD;
            case 55:
                return ITEMTYPE.HEAD;
            case 56:
                return ITEMTYPE.REG;
            case 57:
                return ITEMTYPE.REG;
            case 58:
                return ITEMTYPE.REG;
            case 59:
                return ITEMTYPE.REG;
            case 60:
                return ITEMTYPE.REG;
            case 61:
                return ITEMTYPE.REG;
            case 62:
                return ITEMTYPE.REG;
            case 63:
                return ITEMTYPE.ACC;
            case 64:
                return ITEMTYPE.ACC;
            case 65:
                return ITEMTYPE.ACC;
            case 66:
                return ITEMTYPE.ACC;
            case 67:
                return ITEMTYPE.ACC;
            case 68:
                return ITEMTYPE.ACC;
            case 69:
                return ITEMTYPE.ACC;
            // END marks an index outside the catalogue; ShopItemBtn prints an empty type label for
            // it.
            default:
                return ITEMTYPE.END;
        }
    }
    //각 아이템의 정보확인
    public float[] GetItemInfo(int index)
    {
        // Clears all five entries first. Without this, an index that sets only one or two entries,
        // or the default case, would leave the previous item's values in the rest.
        for (int i = 0; i < itemStats.Length; i++)
        {
            itemStats[i] = 0;
        }
        // Each block fills a fixed subset of the entries and rises over its seven tiers; the
        // single-entry blocks all follow 3, 8, 15, 30, 60, 80, 100.
        switch (index)
        {//Sword Start
            case 0:
                itemStats[1] = 3f;
                break;
            case 1:
                itemStats[1] = 8f;
                break;
            case 2:
                itemStats[1] = 15f;
                break;
            case 3:
                itemStats[1] = 30f;
                break;
            case 4:
                itemStats[1] = 60f;
                break;
            case 5:
                itemStats[1] = 80f;
                break;
            case 6:
                itemStats[1] = 100f;
                break;
            // ARM tiers give both damage entries, with entry 1 the larger one: index 10 gives 20
            // and 10.
            case 7://Arm Start
                itemStats[1] = 2f;
                itemStats[2] = 1f;
                break;
            case 8:
                itemStats[1] = 5f;
                itemStats[2] = 3f;
                break;
            case 9:
                itemStats[1] = 10f;
                itemStats[2] = 5f;
                break;
            case 10:
                itemStats[1] = 20f;
                itemStats[2] = 10f;
                break;
            case 11:
                itemStats[1] = 40f;
                itemStats[2] = 20f;
                break;
            case 12:
                itemStats[1] = 50f;
                itemStats[2] = 30f;
                break;
            case 13:
                itemStats[1] = 70f;
                itemStats[2] = 30f;
                break;
            // This second weapon block sets only entry 2, the value GetMDamage sums, mirroring the
            // entry 1 block at 0–6.
            case 14:
                itemStats[2] = 3f;
                break;
            case 15:
                itemStats[2] = 8f;
                break;
            case 16:
                itemStats[2] = 15f;
                break;
            case 17:
                itemStats[2] = 30f;
                break;
            case 18:
                itemStats[2] = 60f;
                break;
            case 19:
                itemStats[2] = 80f;
                break;
            case 20:
                itemStats[2] = 100f;
                break;
            // Same values as the block at 7 but with entries 1 and 2 swapped: index 24 gives 10
            // and 20.
            case 21://armN Start
                itemStats[1] = 1f;
                itemStats[2] = 2f;
                break;
            case 22:
                itemStats[1] = 3f;
                itemStats[2] = 5f;
                break;
            case 23:
                itemStats[1] = 5f;
                itemStats[2] = 10f;
                break;
            case 24:
                itemStats[1] = 10f;
                itemStats[2] = 20f;
                break;
            case 25:
                itemStats[1] = 20f;
                itemStats[2] = 40f;
                break;
            case 26:
                itemStats[1] = 30f;
                itemStats[2] = 50f;
                break;
            case 27:
                itemStats[1] = 30f;
                itemStats[2] = 70f;
                break;
            // BODY and HEAD blocks repeat the same four patterns on entries 3 and 4, which
            // GetNArmor and GetMArmor sum.
            case 28://Body Start
                itemStats[3] = 3f;
                break;
            case 29:
                itemStats[3] = 8f;
                break;
            case 30:
                itemStats[3] = 15f;
                break;
            case 31:
                itemStats[3] = 30f;
                break;
            case 32:
                itemStats[3] = 60f;
                break;
            case 33:
                itemStats[3] = 80f;
                break;
            case 34:
                itemStats[3] = 100f;
                break;
            case 35://Head Start
                itemStats[3] = 2f;
                itemStats[4] = 1f;
                break;
            case 36:
                itemStats[3] = 5f;
                itemStats[4] = 3f;
                break;
            case 37:
                itemStats[3] = 10f;
                itemStats[4] = 5f;
                break;
            case 38:
                itemStats[3] = 20f;
                itemStats[4] = 10f;
                break;
            case 39:
                itemStats[3] = 40f;
                itemStats[4] = 20f;
                break;
            case 40:
                itemStats[3] = 50f;
                itemStats[4] = 30f;
                break;
            case 41:
                itemStats[3] = 70f;
                itemStats[4] = 30f;
                break;
            // Second BODY block: entry 4 only, mirroring the entry 3 block at 28–34.
            case 42:
                itemStats[4] = 3f;
                break;
            case 43:
                itemStats[4] = 8f;
                break;
            case 44:
                itemStats[4] = 15f;
                break;
            case 45:
                itemStats[4] = 30f;
                break;
            case 46:
                itemStats[4] = 60f;
                break;
            case 47:
                itemStats[4] = 80f;
                break;
            case 48:
                itemStats[4] = 100f;
                break;
            // Second HEAD block, with entries 3 and 4 swapped relative to 35–41: index 52 gives 10
            // and 20.
            case 49:
                itemStats[3] = 1f;
                itemStats[4] = 2f;
                break;
            case 50:
                itemStats[3] = 3f;
                itemStats[4] = 5f;
                break;
            case 51:
                itemStats[3] = 5f;
                itemStats[4] = 10f;
                break;
            case 52:
                itemStats[3] = 10f;
                itemStats[4] = 20f;
                break;
            case 53:
                itemStats[3] = 20f;
                itemStats[4] = 40f;
                break;
            case 54:
                itemStats[3] = 30f;
                itemStats[4] = 50f;
                break;
            case 55:
                itemStats[3] = 30f;
                itemStats[4] = 70f;
                break;
            // REG block: entry 0 only. PlayerInfo multiplies it by HPEXVAL, so index 58 adds 15 ×
            // 6 = 90 max HP.
            case 56:
                itemStats[0] = 3f;
                break;
            case 57:
                itemStats[0] = 8f;
                break;
            case 58:
                itemStats[0] = 15f;
                break;
            case 59:
                itemStats[0] = 30f;
                break;
            case 60:
                itemStats[0] = 60f;
                break;
            case 61:
                itemStats[0] = 80f;
                break;
            case 62:
                itemStats[0] = 100f;
                break;
            // ACC block: an HP entry plus equal amounts of both damage entries. Index 66 gives 20
            // × 6 = 120 HP and adds 10 to each damage total.
            case 63:
                itemStats[0] = 2f;
                itemStats[1] = 1f;
                itemStats[2] = 1f;
                break;
            case 64:
                itemStats[0] = 5f;
                itemStats[1] = 3f;
                itemStats[2] = 3f;
                break;
            case 65:
                itemStats[0] = 10f;
                itemStats[1] = 5f;
                itemStats[2] = 5f;
                break;
            case 66:
                itemStats[0] = 20f;
                itemStats[1] = 10f;
                itemStats[2] = 10f;
                break;
            case 67:
                itemStats[0] = 40f;
                itemStats[1] = 20f;
                itemStats[2] = 20f;
                break;
            case 68:
                itemStats[0] = 50f;
                itemStats[1] = 25f;
                itemStats[2] = 25f;
                break;
            case 69:
                itemStats[0] = 70f;
                itemStats[1] = 30f;
                itemStats[2] = 30f;
                break;
            // Unknown indices return the cleared all-zero array, so they add nothing to the
            // player's totals.
            default:
                break;
        }
        // Returns the shared field itself, not a copy.
        return itemStats;
    }
    /// <summary>
    /// Builds the multi-line description shown by the shop entries and the item window, with one
    /// line per nonzero stat in entry order.
    /// </summary>
    public string ItemInfoString(int index)
    {
        // Fills itemStats, which the loop below reads directly instead of the return value.
        GetItemInfo(index);
        string getstring = string.Empty;

        for (int i = 0; i < itemStats.Length; i++)
        {
            // Zero entries are skipped, so an unknown index yields an empty string.
            if (itemStats[i] != 0)
            {
                // Only entry 0 has no leading newline, so when it is zero the text starts with a
                // line break. The HP line shows the scaled value: index 63 reads the GetMsg(52)
                // label with 12, then the GetMsg(46) and GetMsg(47) labels with 1 each on new
                // lines.
                if (i == 0)
                    getstring += LanguageMgr.current.GetMsg(52) + " : " + itemStats[i] * PlayerInfo.HPEXVAL;
                else if (i == 1)
                    getstring += "\n" + LanguageMgr.current.GetMsg(46) + " : " + itemStats[i];
                else if (i == 2)
                    getstring += "\n" + LanguageMgr.current.GetMsg(47) + " : " + itemStats[i];
                else if (i == 3)
                    getstring += "\n" + LanguageMgr.current.GetMsg(49) + " : " + itemStats[i];
                else if (i == 4)
                    getstring += "\n" + LanguageMgr.current.GetMsg(50) + " : " + itemStats[i];
            }
        }
        return getstring;
    }
}
