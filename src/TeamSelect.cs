/*
 * Shows a team choice that closes itself ten seconds after opening. Picking a team sends it to the
 * server, records the index and closes the panel.
 */
using UnityEngine;

public class TeamSelect : MonoBehaviour {

    public int TeamIndex;
    private void OnEnable()
    {
        // Any pending close is cancelled first, so each reopening gets a full ten seconds.
        CancelInvoke("CloseObj");
        Invoke("CloseObj", 10);
    }
    private void CloseObj()
    {
        gameObject.SetActive(false);
    }
    public void OnTeamSelect(int index) {
        SoundManager.current.UIClick((int)UISOUND.TOGGLE);

        CPacketSender.GAME_TEAMSELECT_REQ(index);
        TeamIndex = index;
        gameObject.SetActive(false);
    }
}
