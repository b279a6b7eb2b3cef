/*
 * Checks StaticEvent, whose listeners are held per payload type, and BehaviourEventTrigger, which
 * raises UnityEvents for the lifecycle calls whose Use flags are set.
 */
using System;
using System.Collections.Generic;
using Dorlavio.Common.Events;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class EventTests : PlayModeTest
    {
        /// <summary>
        /// A private payload type, so StaticEvent&lt;Payload&gt; holds only the listeners added
        /// here.
        /// </summary>
        private class Payload
        {
        }

        [Fact]
        public void StaticEventCallsEveryListenerWhichMayRemoveItself()
        {
            var calls = new List<string>();
            Action<Payload> once = null;
            // Removes itself while the event is calling its listeners; the second trigger must
            // still reach always but not once.
            once = p =>
            {
                calls.Add("once");
                StaticEvent<Payload>.RemoveListener(once);
            };
            Action<Payload> always = p => calls.Add("always");
            StaticEvent<Payload>.AddListener(once);
            StaticEvent<Payload>.AddListener(always);

            StaticEvent<Payload>.Trigger(new Payload());
            StaticEvent<Payload>.Trigger(new Payload());
            // Cleared at the end because the listener list is static and would outlive the test.
            StaticEvent<Payload>.RemoveListener(always);
            // Sorted so the assert does not depend on the order listeners are called in.
            calls.Sort();
            Assert.Equal(new[] { "always", "always", "once" }, calls);
        }

        [Fact]
        public void LifecycleEventsFireOnlyForTheirFlags()
        {
            // Both are added inactive so the Use flags are set before Awake; unused keeps every
            // flag off and must add nothing to fired.
            var used = AddInactive<BehaviourEventTrigger>();
            var unused = AddInactive<BehaviourEventTrigger>();
            var fired = new List<string>();
            foreach (var trigger in new[] { used, unused })
            {
                trigger.AwakeEvent.AddListener(() => fired.Add("Awake"));
                trigger.StartEvent.AddListener(() => fired.Add("Start"));
                trigger.OnEnableEvent.AddListener(() => fired.Add("OnEnable"));
                trigger.OnDisableEvent.AddListener(() => fired.Add("OnDisable"));
                trigger.OnDestroyEvent.AddListener(() => fired.Add("OnDestroy"));
            }

            used.UseAwake = used.UseStart = used.UseOnEnable = used.UseOnDisable = used.UseOnDestroy = true;
            used.gameObject.SetActive(true);
            unused.gameObject.SetActive(true);
            FrameLoop.RunFrame(0.1f);
            // A frame runs after Destroy before the assert, and the expected list ends with
            // OnDisable then OnDestroy, from used alone.
            UnityEngine.Object.Destroy(used.gameObject);
            UnityEngine.Object.Destroy(unused.gameObject);
            FrameLoop.RunFrame(0.1f);
            Assert.Equal(new[] { "Awake", "OnEnable", "Start", "OnDisable", "OnDestroy" }, fired);
        }
    }
}
