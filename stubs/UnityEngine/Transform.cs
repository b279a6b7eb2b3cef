// Stand-in for Unity's UnityEngine.Transform: the place of a GameObject in the hierarchy, with
// positions only (no rotation or scale).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> Children = new List<Transform>();

        internal Transform()
        {
        }

        public Transform parent { get; private set; }

        public Vector3 localPosition { get; set; }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public int childCount => Children.Count;

        public Transform GetChild(int index)
        {
            return Children[index];
        }

        public int GetSiblingIndex()
        {
            // A root transform gives 0 in this stub, unlike Unity, where roots keep their own
            // order in the scene.
            return parent == null ? 0 : parent.Children.IndexOf(this);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            var worldPosition = position;
            var wasActive = gameObject.activeInHierarchy;
            parent?.Children.Remove(this);
            parent = newParent;
            parent?.Children.Add(this);
            if (worldPositionStays) position = worldPosition;
            gameObject.UpdateActive(wasActive);
        }
    }
}
