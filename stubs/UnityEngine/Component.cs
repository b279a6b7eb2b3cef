// Stand-in for Unity's UnityEngine.Component: a part of a GameObject, which gets Unity's messages.
namespace UnityEngine
{
    public class Component : Object
    {
        private bool _awoken;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        /// <summary>
        /// A component goes by the name of its GameObject.
        /// </summary>
        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        /// <summary>
        /// True between OnEnable and OnDisable.
        /// </summary>
        internal bool Enabled { get; private set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Awake once, then OnEnable, while the object is active.
        /// </summary>
        internal void Wake(bool active)
        {
            if (!active) return;
            if (!_awoken)
            {
                _awoken = true;
                SendMessageInternal("Awake");
            }

            if (Enabled) return;
            Enabled = true;
            SendMessageInternal("OnEnable");
        }

        internal void Sleep()
        {
            if (!Enabled) return;
            Enabled = false;
            SendMessageInternal("OnDisable");
        }

        internal override void DestroyNow()
        {
            if (_awoken) SendMessageInternal("OnDestroy");
            base.DestroyNow();
        }
    }
}
