// Stand-in for Unity's UnityEngine.CanvasGroup: only its alpha, as nothing is rendered here.
namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1;
    }
}
