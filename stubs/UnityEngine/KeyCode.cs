// Stand-in for Unity's UnityEngine.KeyCode: the keys the scripts read.
namespace UnityEngine
{
    public enum KeyCode
    {
        LeftArrow,
        RightArrow
    }
}
