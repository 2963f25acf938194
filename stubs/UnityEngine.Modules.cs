// Stand-in for the Unity engine, continued: the scene, UI and event parts that the scripts call.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Debug.Log("Load scene " + sceneBuildIndex);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount;
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);
}
