/*
 * Tests for the data-binding values: scriptable assets, static values and their component holder,
 * dynamic values routed through a chosen provider, behaviour components and scriptable events.
 * Recording listeners check that assigning an equal value sends nothing, that passing true to
 * AddListener delivers the current value at once, that removal stops delivery, and that a throwing
 * listener is logged to Console.Error while the rest still run.
 */
using System;
using System.IO;
using Dorlavio.Common.DataBinding;
using Dorlavio.Common.DataBinding.BehaviourValue;
using Dorlavio.Common.DataBinding.DynamicValues;
using Dorlavio.Common.DataBinding.Enums;
using Dorlavio.Common.DataBinding.ScriptableEvents;
using Dorlavio.Common.DataBinding.ScriptableValues;
using Dorlavio.Common.DataBinding.StaticValues;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ValueTests : PlayModeTest
    {
        /// <summary>
        /// An empty concrete subclass gives the generic holder a closed type that AddComponent can
        /// take.
        /// </summary>
        public class IntHolder : BaseStaticValueHolder<int>
        {
        }

        /// <summary>
        /// On its first trigger, removes itself and adds Replacement in its place.
        /// </summary>
        private class ReplacingListener : IEventListener<Vector3>
        {
            public Vector3ScriptableEvent Event;
            public readonly Listener<Vector3> Replacement = new Listener<Vector3>();
            public int Calls;

            /// <summary>
            /// Changing the event's listener list from inside a trigger checks that dispatch
            /// survives it; the assertions show Replacement is not called in that same trigger.
            /// </summary>
            public void OnTrigger(Vector3 value, UnityEngine.Object source = null)
            {
                Calls++;
                Event.RemoveListener(this);
                Event.AddListener(Replacement);
            }
        }

        [Fact]
        public void ScriptableValuesStartAtDefaultNotifyOnChangeAndToggle()
        {
            Assert.Equal(0, ScriptableObject.CreateInstance<IntScriptable>().Value);
            Assert.Equal(0f, ScriptableObject.CreateInstance<FloatScriptable>().Value);
            Assert.Equal("", ScriptableObject.CreateInstance<StringScriptable>().Value);
            var asset = ScriptableObject.CreateInstance<BoolScriptable>();
            Assert.False(asset.Value);
            var first = new Listener<bool>();
            var second = new Listener<bool>();
            asset.AddListener(first);
            // Passing true sends the current value, false, to second at once, while first receives
            // nothing until a change.
            asset.AddListener(second, true);
            Assert.Empty(first.Values);
            Assert.Equal(new[] { false }, second.Values);

            asset.Value = true;
            // The repeated true equals the current value and sends nothing; Toggle then flips true
            // to false and notifies.
            asset.Value = true;
            asset.Toggle();
            Assert.Equal(new[] { true, false }, first.Values);
            asset.RemoveListener(first);
            asset.Toggle();
            Assert.Equal(2, first.Values.Count);
            // second holds its initial false, the true, the toggle to false and, after first was
            // removed, the toggle back to true.
            Assert.Equal(new[] { false, true, false, true }, second.Values);
        }

        [Fact]
        public void StaticValueNotifiesAndHolderForwardsToIt()
        {
            var value = new BaseStaticValue<int>(1);
            var listener = new Listener<int>();
            value.AddListener(listener);
            // 1 equals the constructor value, so only the change to 2 reaches the listener.
            value.Value = 1;
            value.Value = 2;
            Assert.Equal(new[] { 2 }, listener.Values);

            var holder = new GameObject("holder").AddComponent<IntHolder>();
            var holderListener = new Listener<int>();
            holder.AddListener(holderListener, true);
            holder.Value = 5;
            holder.RemoveListener(holderListener);
            holder.Value = 6;
            // 0 comes from the flag on AddListener and 5 from the assignment; 6 is set after
            // removal and is not recorded, though the holder keeps it.
            Assert.Equal(new[] { 0, 5 }, holderListener.Values);
            Assert.Equal(6, holder.Value);
        }

        [Fact]
        public void DynamicValueGoesThroughTheSourceItsProviderPicks()
        {
            var asset = ScriptableObject.CreateInstance<IntScriptable>();
            var behaviour = new GameObject("behaviour").AddComponent<IntBehaviour>();
            var dynamic = new IntDynamic(3);
            var listener = new Listener<int>();
            dynamic.AddListener(listener);
            dynamic.Value = 4;
            Assert.Equal(4, dynamic.StaticValue);

            dynamic.ValueProvider = ValueProvider.SCRIPTABLE;
            // With no asset assigned yet, the read yields 0.
            Assert.Equal(0, dynamic.Value);
            dynamic.ScriptableValue = asset;
            // The listener is added again after each source change; the recorded 4, 7, 9 show each
            // change reaching it once.
            dynamic.AddListener(listener);
            dynamic.Value = 7;
            Assert.Equal(7, asset.Value);

            dynamic.ValueProvider = ValueProvider.BEHAVIOUR;
            dynamic.BehaviourValue = behaviour;
            dynamic.AddListener(listener);
            behaviour.Value = 9;
            Assert.Equal(9, dynamic.Value);
            Assert.Equal(new[] { 4, 7, 9 }, listener.Values);
        }

        [Fact]
        public void StringDynamicMadeInCodeTakesAValueAndNotifies()
        {
            var dynamic = new StringDynamic();
            var listener = new Listener<string>();
            dynamic.AddListener(listener);
            dynamic.Value = "a";
            dynamic.Value = "a";
            Assert.Equal(new[] { "a" }, listener.Values);
        }

        [Fact]
        public void BehaviourValueNotifiesOnlyOnANewValue()
        {
            var text = new GameObject("text").AddComponent<StringBehaviour>();
            var number = new GameObject("number").AddComponent<FloatBehaviour>();
            var listener = new Listener<string>();
            text.AddListener(listener, true);
            // Assigning "" equals the initial value and sends nothing; the recorded "" comes from
            // the flag on AddListener.
            text.Value = "";
            text.Value = "b";
            number.Value = 1.5f;
            Assert.Equal(new[] { "", "b" }, listener.Values);
            Assert.Equal(1.5f, number.Value);
        }

        [Fact]
        public void ThrowingListenerIsLoggedAndTheRestStillRun()
        {
            IValue<int>[] values = { ScriptableObject.CreateInstance<IntScriptable>(), new BaseStaticValue<int>(), new IntDynamic() };
            var log = new StringWriter();
            // Console.Error is captured so the failure messages can be counted, and restored
            // afterwards.
            var standardError = Console.Error;
            Console.SetError(log);
            foreach (var value in values)
            {
                var last = new Listener<int>();
                value.AddListener(new Listener<int> { Throws = true });
                // Per value, the listener added without the flag throws once on the assignment and
                // this one throws once when added and once on the assignment: 3 messages times 3
                // values gives the 9 counted below.
                value.AddListener(new Listener<int> { Throws = true }, true);
                value.AddListener(last);
                value.Value = 1;
                Assert.Equal(new[] { 1 }, last.Values);
            }

            Console.SetError(standardError);
            // Splitting on the message and subtracting 1 counts its occurrences.
            Assert.Equal(9, log.ToString().Split("listener fails").Length - 1);
        }

        [Fact]
        public void ScriptableEventCallsEachListenerOncePerTrigger()
        {
            var scriptableEvent = ScriptableObject.CreateInstance<Vector3ScriptableEvent>();
            var source = new GameObject("source");
            var listener = new Listener<Vector3>();
            var removed = new Listener<Vector3>();
            // This listener throws; listener still receiving the value shows one failure does not
            // stop the others.
            scriptableEvent.AddListener(new Listener<Vector3> { Throws = true });
            scriptableEvent.AddListener(listener);
            // Added twice, yet it records one value per trigger.
            scriptableEvent.AddListener(listener);
            scriptableEvent.AddListener(removed);
            scriptableEvent.RemoveListener(removed);
            var once = new ReplacingListener { Event = scriptableEvent };
            scriptableEvent.AddListener(once);

            scriptableEvent.Trigger(new Vector3(1, 2, 3), source);
            Assert.Equal(new[] { new Vector3(1, 2, 3) }, listener.Values);
            // The source given to Trigger is passed through to listeners.
            Assert.Same(source, listener.Sources[0]);
            Assert.Empty(removed.Values);
            scriptableEvent.Trigger(new Vector3(4, 5, 6));
            // once ran only on the first trigger because it removed itself; Replacement, added
            // during that trigger, receives only the second value.
            Assert.Equal((2, 1), (listener.Values.Count, once.Calls));
            Assert.Equal(new[] { new Vector3(4, 5, 6) }, once.Replacement.Values);
        }
    }
}
