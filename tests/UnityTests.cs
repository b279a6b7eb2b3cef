/*
 * Play-mode tests for the tab widget, the transform and GameObject extension helpers, and the
 * coroutine handler singleton. Frames are advanced by hand through FrameLoop, and each test
 * asserts on active flags, positions, child counts or recorded coroutine steps.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Dorlavio.Common;
using Dorlavio.Common.UI;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class UnityTests : PlayModeTest
    {
        [Fact]
        public void TabWidgetShowsTheCurrentTabAndWraps()
        {
            // Tabs are registered while the widget is inactive, so activating it afterwards is
            // what first shows tab 0.
            var widget = AddInactive<TabWidget>();
            var tabs = new[] { new GameObject("0"), new GameObject("1"), new GameObject("2") };
            widget.Tabs.AddRange(tabs);
            // Joins the names of the active tabs, so "0" means only the first tab is shown.
            string Shown() => string.Join("", tabs.Where(t => t.activeSelf).Select(t => t.name));
            widget.gameObject.SetActive(true);
            Assert.Equal("0", Shown());
            // Back from index 0 wraps to the last tab, and Forward from 2 wraps back to 0.
            widget.Back();
            Assert.Equal("2", Shown());
            widget.Forward();
            Assert.Equal("0", Shown());
            widget.SetTab(1);
            Assert.Equal("1", Shown());
        }

        [Fact]
        public void ExtensionsClearMoveToggleAndAddComponents()
        {
            var parent = new GameObject("parent");
            parent.transform.localPosition = new Vector3(1, 1, 1);
            var child = Child(parent.transform, "child");
            child.transform.SetWorldX(5);
            child.transform.SetWorldY(6);
            child.transform.SetWorldZ(7);
            // The new parent has no rotation and unit scale, so world (5, 6, 7) minus its offset
            // (1, 1, 1) gives local (4, 5, 6).
            Assert.Equal(new Vector3(4, 5, 6), child.transform.localPosition);
            Assert.Equal(9f, 3f.Squared());

            child.SetActiveIfDifferent(false);
            Assert.False(child.activeSelf);
            var added = parent.AddOrGetComponent<CanvasGroup>();
            Assert.Same(added, parent.AddOrGetComponent<CanvasGroup>());

            parent.transform.ClearChildren();
            // A frame runs before the checks so deferred destruction can finish; the destroyed
            // child then equals null through Unity's overloaded ==.
            FrameLoop.RunFrame(0.1f);
            Assert.Equal(0, parent.transform.childCount);
            Assert.True(child == null);
        }

        [Fact]
        public void CoroutineHandlerRunsCoroutinesOnlyInPlayMode()
        {
            var steps = new List<int>();
            IEnumerator Count()
            {
                for (var i = 0; i < 3; i++)
                {
                    steps.Add(i);
                    yield return null;
                }
            }

            var handler = CoroutineHandler.Instance;
            Assert.Same(handler, CoroutineHandler.Instance);
            handler.StartCoroutine(Count());
            FrameLoop.RunFrame(0.1f);
            // The first step runs inside StartCoroutine and the one frame runs the second, so only
            // 0 and 1 are recorded.
            Assert.Equal(new[] { 0, 1 }, steps);
            FrameLoop.StopPlayMode();
            Assert.Null(CoroutineHandler.Instance);
        }
    }
}
