// Stand-in for Unity's UnityEngine.GameObject: a named object in the scene holding components and
// a place in the hierarchy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        /// <summary>
        /// Every GameObject of the scene that is not destroyed, for the frame loop.
        /// </summary>
        internal static readonly List<GameObject> All = new List<GameObject>();

        internal readonly List<Component> Components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Components.Add(transform);
            All.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Adds first what the class's RequireComponent names; Awake and OnEnable run at once when
        /// the object is active, else when it first becomes active.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            foreach (RequireComponent require in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!Components.Any(require.Type.IsInstanceOfType)) AddComponentInternal(require.Type).Wake(activeInHierarchy);
            }

            var component = AddComponentInternal(typeof(T));
            component.Wake(activeInHierarchy);
            return (T)component;
        }

        public T GetComponent<T>()
        {
            return Components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            var wasActive = activeInHierarchy;
            activeSelf = value;
            UpdateActive(wasActive);
        }

        internal Component AddComponentInternal(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            Serializer.FillDefaults(component, 0);
            Components.Add(component);
            return component;
        }

        /// <summary>
        /// Sends OnEnable or OnDisable down the hierarchy when the active state in it has changed.
        /// </summary>
        internal void UpdateActive(bool wasActive)
        {
            var active = activeInHierarchy;
            if (wasActive == active) return;
            foreach (var component in Components.ToList())
            {
                if (active) component.Wake(true);
                else component.Sleep();
            }

            foreach (var child in transform.Children.ToList())
            {
                if (child.gameObject.activeSelf) child.gameObject.UpdateActive(wasActive);
            }
        }

        /// <summary>
        /// Builds an inactive copy of the hierarchy, recording each original and its copy.
        /// </summary>
        internal GameObject CloneInactive(Dictionary<Object, Object> map)
        {
            var clone = new GameObject(name) { activeSelf = false };
            clone.transform.localPosition = transform.localPosition;
            map[this] = clone;
            map[transform] = clone.transform;
            foreach (var component in Components.Where(c => c != transform))
            {
                map[component] = clone.AddComponentInternal(component.GetType());
            }

            foreach (var child in transform.Children)
            {
                var childClone = child.gameObject.CloneInactive(map);
                childClone.transform.SetParent(clone.transform, false);
                childClone.activeSelf = child.gameObject.activeSelf;
            }

            return clone;
        }

        internal override void DestroyNow()
        {
            SetActive(false);
            foreach (var child in transform.Children.ToList())
            {
                child.gameObject.DestroyNow();
            }

            foreach (var component in Components)
            {
                component.DestroyNow();
            }

            transform.SetParent(null, false);
            All.Remove(this);
            base.DestroyNow();
        }
    }
}
