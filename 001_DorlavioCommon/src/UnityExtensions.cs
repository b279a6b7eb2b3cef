using UnityEngine;

namespace Dorlavio.Common
{
    /// <summary>
    /// Extension helper methods for various Unity and non-unity related classes.
    /// </summary>
    public static class UnityExtensions
    {
        /// <summary>
        /// Destroys all child game objects of the transform.
        /// </summary>
        public static void ClearChildren(this Transform transform)
        {
            // Counts down so indices stay valid when DestroyImmediate removes children at once;
            // Destroy is deferred to the end of the frame.
            for (var i = transform.childCount - 1; i >= 0; i--)
            {
                if (Application.isPlaying)
                {
                    // Destroy cannot be used outside play mode, hence DestroyImmediate below.
                    Object.Destroy(transform.GetChild(i).gameObject);
                    continue;
                }

                Object.DestroyImmediate(transform.GetChild(i).gameObject);
            }
        }

        /// <summary>
        /// Returns the value squared.
        /// </summary>
        public static float Squared(this float value)
        {
            return value * value;
        }

        /// <summary>
        /// Sets the worldPosition X
        /// </summary>
        public static void SetWorldX(this Transform transform, float value)
        {
            // position returns a copy, so the changed vector has to be assigned back.
            var position = transform.position;
            position.x = value;
            transform.position = position;
        }

        /// <summary>
        /// Sets the worldPosition Y
        /// </summary>
        public static void SetWorldY(this Transform transform, float value)
        {
            var position = transform.position;
            position.y = value;
            transform.position = position;
        }

        /// <summary>
        /// Sets the worldPosition Z
        /// </summary>
        public static void SetWorldZ(this Transform transform, float value)
        {
            var position = transform.position;
            position.z = value;
            transform.position = position;
        }

        /// <summary>
        /// Only sets the given GameObject active, if it's != null and if the bool value is different.
        /// </summary>
        public static void SetActiveIfDifferent(this GameObject gameObject, bool to)
        {
            // Unity's == also treats destroyed objects as null.
            if (gameObject != null && gameObject.activeSelf != to)
            {
                gameObject.SetActive(to);
            }
        }
        
        /// <summary>
        /// Gets or adds a given component.
        /// </summary>
        public static T AddOrGetComponent<T>(this GameObject gameObject) where T : Component
        {
            var comp = gameObject.GetComponent<T>();

            // Adds only when no component of type T exists, so an existing one keeps its settings.
            if (comp == null) comp = gameObject.AddComponent<T>();

            return comp;
        }
    }
}
