// Stand-in for UnityEngine.UI (Unity is not rebuilt): components that hold what the game sets; nothing is drawn.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
        public TextAnchor alignment { get; set; }
    }

    public class Image : Graphic
    {
    }

    public class RawImage : Graphic
    {
    }

    public class InputField : MonoBehaviour
    {
        public string text { get; set; } = "";

        /// <summary>
        /// Does nothing in this stub, unlike Unity, where it focuses the field and starts text
        /// editing.
        /// </summary>
        public void ActivateInputField()
        {
        }
    }

    public class GridLayoutGroup : MonoBehaviour
    {
        public Vector2 cellSize { get; set; }
    }

    public class ScrollRect : MonoBehaviour
    {
        /// <summary>The descendant named Content, else this object.</summary>
        public RectTransform content
        {
            get { return (Find(transform) ?? transform) as RectTransform; }
        }

        private static Transform Find(Transform parent)
        {
            for (int i = 0; i < parent.childCount; i++)
            {
                Transform child = parent.GetChild(i);
                Transform found = child.gameObject.name == "Content" ? child : Find(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
