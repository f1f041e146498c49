/*
 * Loading screen. On Start it picks build index 2 when the saved "ST" is 0 or unset, and the Lobby
 * scene otherwise. It then loads that scene asynchronously while showing progress on a slider and
 * a percent label.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class SceneLoader : MonoBehaviour {

    private bool loadScene = false;
    private int scene;

    public Text loadingText;
    public Slider loadingSlider;

    private void Start()
    {
        if(PlayerPrefs.GetInt("ST",0) == 0)
        {
            OnPlay(2);
        }
        else
        {
            OnPlay((int)GameScene.Lobby);
        }
    }

    public void OnPlay(int _scene)
    {
        // A time scale of 1 lets the scaled WaitForSeconds in LoadNewScene finish even if the game
        // was paused before.
        Time.timeScale = 1f;
        scene = _scene;

        if (loadScene == false)
        {
            // ..and we start loading the Scene
            StartCoroutine(LoadNewScene());
        }
    }

    IEnumerator LoadNewScene()
    {
        yield return new WaitForSeconds(1f);
        AsyncOperation async = SceneManager.LoadSceneAsync(scene);

        while (!async.isDone)
        {
            loadingSlider.value = async.progress;
            // E.g. progress 0.9 shows "90%"; the int cast truncates.
            loadingText.text = ((int)(loadingSlider.value * 100)).ToString() + "%";
            yield return null;
        }
    }
}
