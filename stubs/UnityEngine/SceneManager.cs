// Stand-in for the Unity engine: UnityEngine.SceneManagement (Scene, SceneManager) and AsyncOperation.
// Loading happens at the end of the frame (an async load's after AsyncOperation.LoadSeconds, its progress
// rising to 0.9 meanwhile): the current objects are destroyed and the builder that the host registered
// with EngineHost.RegisterScene creates the new ones.
using System.Linq;

namespace UnityEngine
{
    public class AsyncOperation
    {
        internal const float LoadSeconds = 1f;
        internal double startedAt = Time.clock;
        public bool isDone { get; internal set; }
        public float progress => isDone ? 1f : (float)System.Math.Min(0.9, 0.9 * (Time.clock - startedAt) / LoadSeconds);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal int index;
        public int buildIndex => index;
        public GameObject[] GetRootGameObjects() =>
            EngineHost.objects.Where(o => !o.destroyed && o.transform.parent is null).ToArray();
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { index = EngineHost.sceneIndex };
        public static void LoadScene(int sceneBuildIndex) => EngineHost.RequestLoad(sceneBuildIndex, null);

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            var op = new AsyncOperation();
            EngineHost.RequestLoad(sceneBuildIndex, op);
            return op;
        }
    }
}
