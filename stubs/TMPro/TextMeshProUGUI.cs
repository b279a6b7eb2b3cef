// Stand-in for TextMeshPro's TMPro.TextMeshProUGUI: a UI text and its colour, with nothing drawn.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text { get; set; } = "";

        public Color color { get; set; } = Color.white;
    }
}
