using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts each test in play mode on an empty scene.
    /// </summary>
    public abstract class PlayModeTest
    {
        protected PlayModeTest()
        {
            FrameLoop.StartPlayMode();
        }

        /// <summary>
        /// Adds T on a new inactive object, so that its fields are set before Awake, as in a scene.
        /// </summary>
        protected static T AddInactive<T>() where T : Component
        {
            var gameObject = new GameObject(typeof(T).Name);
            gameObject.SetActive(false);
            return gameObject.AddComponent<T>();
        }

        protected static GameObject Child(Transform parent, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent, false);
            return child;
        }
    }
}
