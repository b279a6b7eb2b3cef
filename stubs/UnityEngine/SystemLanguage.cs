// Stand-in for Unity's UnityEngine.SystemLanguage: the languages the project and its tests name.
namespace UnityEngine
{
    public enum SystemLanguage
    {
        Afrikaans,
        English,
        French,
        German
    }
}
