/*
 * Lazily creates, on first access in play mode, a single component on its own GameObject that
 * survives scene loads.
 */
using UnityEngine;

namespace Dorlavio.Common
{
    public class CoroutineHandler : MonoBehaviour
    {
        private static CoroutineHandler _instance;

        public static CoroutineHandler Instance
        {
            get
            {
                // Outside play mode no object is created and callers get null.
                if (!Application.isPlaying) return null;
                if (_instance != null) return _instance;

                _instance = new GameObject(nameof(CoroutineHandler)).AddComponent<CoroutineHandler>();
                DontDestroyOnLoad(_instance);
                return _instance;
            }
        }
    }
}
