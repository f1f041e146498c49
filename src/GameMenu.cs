/*
 * Menu buttons that each play the back sound before acting: close this menu, load the lobby scene,
 * or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameMenu : MonoBehaviour {

    public void OnCancel()
    {
        SoundManager.current.UIClick(SoundList.backsound);

        gameObject.SetActive(false);
    }
    public void OnGoToLobby()
    {
        SoundManager.current.UIClick(SoundList.backsound);

        // The GameScene enum value is used as the scene's build index.
        SceneManager.LoadScene((int)GameScene.Lobby);
    }
    public void OnQuitGame()
    {
        SoundManager.current.UIClick(SoundList.backsound);

        Application.Quit();
    }
}
