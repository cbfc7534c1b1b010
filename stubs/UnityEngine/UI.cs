// Stand-in for the Unity engine: the few UI components and the event type the scripts use.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }

    public class Slider : MonoBehaviour
    {
        public float value { get; set; }
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
    }
}
