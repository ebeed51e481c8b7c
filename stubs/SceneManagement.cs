// A plain stand-in for Unity's SceneManagement and TextMeshPro.
using System;

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex);

    public static class SceneManager
    {
        // Scenes are editor files: the host hands in what builds one.
        public static Action<int> build;
        static int loaded;
        public static Scene GetActiveScene() => new(loaded);

        public static void LoadScene(int buildIndex)
        {
            loaded = buildIndex;
            Object.scene.Clear();
            build(buildIndex);
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
    }
}
