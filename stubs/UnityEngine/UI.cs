// A plain stand-in for the Unity engine's UI: texts and images that hold their state. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            (GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>()).SetAlpha(alpha);
        }
    }

    public class Image : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    internal static class SceneManager { }
}
