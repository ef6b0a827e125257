// Stand-in for Unity's UI components (UnityEngine.UI) and for ScrollSnap from Unity UI Extensions
// (UnityEngine.UI.Extensions): plain components that keep what the scripts set; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.UI.Extensions
{
    /// <summary>Snaps a scroll view to its pages, one a child; the host sets the position (0 at the
    /// first page, 1 at the last) as a swipe would.</summary>
    public class ScrollSnap : MonoBehaviour
    {
        public float horizontalNormalizedPosition;

        public int CurrentPage()
        {
            return (int)System.Math.Round(horizontalNormalizedPosition * (transform.childCount - 1));
        }
    }
}
