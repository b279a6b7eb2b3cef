/*
 * Relays Unity lifecycle callbacks to events configured in the inspector, each gated by its own
 * flag.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Dorlavio.Common.Events
{
    public class BehaviourEventTrigger : MonoBehaviour
    {
        /// <summary>
        /// Events are created at construction, so invoking one without configured listeners is
        /// harmless.
        /// </summary>
        public UnityEvent AwakeEvent = new UnityEvent();
        public UnityEvent StartEvent = new UnityEvent();
        public UnityEvent OnEnableEvent = new UnityEvent();
        public UnityEvent OnDisableEvent = new UnityEvent();
        public UnityEvent OnDestroyEvent = new UnityEvent();

        /// <summary>
        /// Each flag is read when its callback runs; all default to false, so nothing fires until
        /// one is set.
        /// </summary>
        public bool UseAwake;

        public bool UseStart;

        public bool UseOnEnable;

        public bool UseOnDisable;

        public bool UseOnDestroy;

        private void Awake()
        {
            if (!UseAwake) return;
            AwakeEvent.Invoke();
        }

        private void Start()
        {
            if (!UseStart) return;
            StartEvent.Invoke();
        }

        /// <summary>
        /// OnEnable and OnDisable run on every activation change, unlike Awake and Start, which run
        /// once.
        /// </summary>
        private void OnEnable()
        {
            if (!UseOnEnable) return;
            OnEnableEvent.Invoke();
        }

        private void OnDisable()
        {
            if (!UseOnDisable) return;
            OnDisableEvent.Invoke();
        }

        private void OnDestroy()
        {
            if (!UseOnDestroy) return;
            OnDestroyEvent.Invoke();
        }
    }
}
