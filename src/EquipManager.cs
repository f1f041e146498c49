/*
 * Keeps what is equipped in six slots indexed by item type, with -1 for an empty slot. It
 * registers itself as the single instance on Awake. SetEquipData ignores types outside the six
 * slots, and GetEquipData returns -1 for them.
 */
using UnityEngine;

public class EquipManager : MonoBehaviour {

    int[] EquipData = new int[6];
    public static EquipManager current;
    private void Awake()
    {
        if (current == null)
        {
            current = this;
        }
        else
        {
            Debug.LogError("Not Single EquipManager");
        }

        for (int x = 0; x < EquipData.Length; x++) {
            EquipData[x] = -1;
        }
    }
    public void SetEquipData(ITEMTYPE type, int Itemindex) {
        int tType = (int)type;
        if (tType < 0 || tType >= EquipData.Length) return;
        EquipData[tType] = Itemindex;
    }
    public int GetEquipData(int type)
    {
        if (type < 0 || type >= EquipData.Length) return -1;
        return EquipData[type];
    }

}
