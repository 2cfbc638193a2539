// Stands in for Unity's UI text (UnityEngine.UI): it holds the text; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
