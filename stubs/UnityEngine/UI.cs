// Stand-in for Unity's UI and scene management, which can't be had here: a Text holds its text, a Slider its value,
// and LoadScene asks the engine stand-in to load the scene at the end of the frame.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Slider : Component
    {
        public float minValue = 0, maxValue = 1;
        float current;

        public float value
        {
            get { return current; }
            set { current = System.Math.Clamp(value, minValue, maxValue); }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.loading = sceneName; }
    }
}
