/*
 * Holds the active deck of GlovalData.MAXCARDSLOT card ids and keeps it in step with saved data
 * and the slot buttons. Four decks are stored through DataManager under keys made of "Slot", the
 * deck number and the position, and "SelectSlot" names the active deck. LoadCardSlot copies that
 * deck into CardInfo, writing defaults when nothing is saved or when HoldingCard reports a card
 * that is not owned. Changes go through SetCardIndex, which saves, updates the array, refreshes
 * the slot button and closes both windows.
 */
using UnityEngine;
using UnityEngine.UI;
public class CardManager : MonoBehaviour
{
    public static CardManager current;
    public Transform BaseSlotList;
    private BaseCardSlot[]  BaseSlot;
    public Toggle[] BtnList;

    public GameObject CardListWindow;
    public GameObject CardInfoWindow;

    /// <summary>
    /// Cached copy of the active deck; -1 marks an empty position, which BaseCardSlot checks for.
    /// </summary>
    private int[] CardInfo = new int[GlovalData.MAXCARDSLOT];

    /// <summary>
    /// Returns the array itself, so callers see later SetCardIndex writes.
    /// </summary>
    public int[] GetCard()
    {
        return CardInfo;
    }

    /// <summary>
    /// Turns every highlight off and then the chosen one on, so only one slot is marked.
    /// </summary>
    public void SelectEffect(int index)
    {
        for(int i=0; i < BaseSlot.Length;i++)
        {
            BaseSlot[i].SetSelectEffectEnable(false);
        }
        BaseSlot[index].SetSelectEffectEnable(true);
    }

    private void Awake()
    {
        if (current == null)
        {
            current = this;
        }
        else
        {
            Debug.LogError("Not Single CardManager");
        }

        for(int i = 0; i < CardInfo.Length; i++)
        {
            CardInfo[i] = -1;
        }

        // The slot buttons must exist before LoadCardSlot, because SetCardIndex refreshes BaseSlot
        // at the position it writes; the list needs at least MAXCARDSLOT children.
        BaseSlot = new BaseCardSlot[BaseSlotList.childCount];

        for (int i = 0; i < BaseSlotList.childCount; i++)
        {
            BaseSlot[i] = BaseSlotList.GetChild(i).GetComponent<BaseCardSlot>();
            BaseSlot[i].SetSlotIndex(i);
        }

        LoadCardSlot();

        // Read after LoadCardSlot, which saves deck 0 as the choice when none existed.
        int SelectSlot = DataManager.current.GetInt("SelectSlot", -100);
        if (SelectSlot != -100)
        {
            BtnList[SelectSlot].isOn = true;
        }
    }

    private void SaveCardSlot(int slot, int index, int cardIndex)
    {
        // The key runs the two numbers together: deck 2, position 5 gives "Slot25".
        string SlotKeyValue = "Slot" + slot;
        DataManager.current.SetInt(SlotKeyValue + index, cardIndex);
    }

    public void OnSlotSelect(int index)
    {
        // Picking the deck that is already active does nothing, not even the click sound.
        if (DataManager.current.GetInt("SelectSlot") == index) return;

        SoundManager.current.UIClick(14);
        DataManager.current.SetInt("SelectSlot", index);
        LoadCardSlot();
    }

    private void LoadCardSlot()
    {
        int SelectSlot = DataManager.current.GetInt("SelectSlot", -100);
        if (SelectSlot == -100)       // 초기 데이터가 존재하지 않을경우
        {
            int[] defaultDeck = { 0, 5, 10, 15, 30, 45, 70, 100};
            for(int i = 0; i < 4 ; i++)
            {
                for(int j = 0; j < defaultDeck.Length; j++)
                {
                    SaveCardSlot(i, j, defaultDeck[j]);
                }
            }
            // Deck 1 is saved as the chosen deck, so SetCardIndex writes under "Slot0".
            SelectSlot = 0;
            DataManager.current.SetInt("SelectSlot", SelectSlot);
        }
        

        string SlotKeyValue = "Slot" + SelectSlot;

        for (int i = 0; i < GlovalData.MAXCARDSLOT; i++)
        {
            int cardIndex = DataManager.current.GetInt(SlotKeyValue + i);
            // If HoldingCard has not registered yet, saved cards load without the ownership check.
            if (HoldingCard.current != null)
            {
                // If any saved card is not owned, all four decks are reset to defaults and the
                // defaults are loaded into every position.
                if (!HoldingCard.current.CheckCard(cardIndex))
                {
                    int[] defaultDeck = { 0, 5, 10, 15, 30, 45, 70, 100 };
                    for (int j = 0; j < 4; j++)
                    {
                        for (int k = 0; k < defaultDeck.Length; k++)
                        {
                            SaveCardSlot(j, k, defaultDeck[k]);
                        }
                    }
                    // Positions loaded earlier in this loop are overwritten here.
                    for (int k = 0; k < defaultDeck.Length; k++)
                    {
                        SetCardIndex(k, defaultDeck[k]);
                    }
                    return;
                }
            }
            SetCardIndex(i, cardIndex);
        }
    }

    /// <summary>
    /// CardNum is a deck position and CardID a card id; a position out of range only logs.
    /// </summary>
    public void SetCardIndex(int CardNum, int CardID)
    {
        if (CardNum >= CardInfo.Length || CardNum < 0)
        {
            Debug.LogError("SetCardIndex Failed");
            return;
        }

        // Writes to the deck chosen in storage.
        int SelectSlot = DataManager.current.GetInt("SelectSlot", -100);
        SaveCardSlot(SelectSlot, CardNum, CardID);
        CardInfo[CardNum] = CardID;
        BaseSlot[CardNum].OnRefreshInfo();
        EnableCardListWindow(false);
        EnableCardInfoWindow(false);
    }

    public int GetCardIndex(int CardNum)
    {
        if (CardNum >= CardInfo.Length || CardNum < 0)
        {
            Debug.LogError("GetCardIndex Failed");
            // Out of range returns 0, not the -1 empty marker.
            return 0;
        }

        return CardInfo[CardNum];
    }

    public void EnableCardListWindow(bool able)
    {
        CardListWindow.SetActive(able);
    }

    public void EnableCardInfoWindow(bool able)
    {
        CardInfoWindow.SetActive(able);
    }
}
