// Stand-in for the Unity UI components that src/ uses: Image (fillAmount) and Text (text).
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }

    public class Text : Behaviour
    {
        public string text;
    }
}
