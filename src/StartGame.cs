/*
 * Starts a battle: plays clip 12 once on the BATTLE1 source, destroys the lobby and both coupon
 * objects, and shows the battle menu.
 */
using UnityEngine;

public class StartGame : MonoBehaviour {

    public GameObject MainLobby;
    public GameObject BattleMenu;
    public GameObject CuponObj;
    public GameObject CuponWIN;
    public void GamePlay()
    {
        SoundManager.current.SoundPlay(SOUNDTYPE.BATTLE1, 12, false);
        Destroy(MainLobby);
        Destroy(CuponObj);
        Destroy(CuponWIN);
        BattleMenu.SetActive(true);
    }

}
