// Stand-in for Odin Inspector's Sirenix.OdinInspector.SerializedScriptableObject: an asset whose
// dictionaries Odin serializes; here a plain ScriptableObject.
using UnityEngine;

namespace Sirenix.OdinInspector
{
    public class SerializedScriptableObject : ScriptableObject
    {
    }
}
