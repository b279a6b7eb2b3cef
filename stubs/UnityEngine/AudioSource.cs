// Stand-in for Unity's UnityEngine.AudioSource: only its volume, as nothing is played here.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public float volume { get; set; } = 1;
    }
}
