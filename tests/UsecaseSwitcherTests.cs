/*
 * Checks that a UsecaseSwitcher keeps one child active, starting with the first, and that the left
 * and right arrow keys step back and forward, wrapping at both ends. SetTextByIntValue on a child
 * writes its static int into that child's TextMeshProUGUI text once the child is shown.
 */
using System.Linq;
using Dorlavio.Common.DataBinding.Bindings;
using TMPro;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class UsecaseSwitcherTests : PlayModeTest
    {
        [Fact]
        public void UseCaseSwitcherShowsOneChildAndWrapsWithArrowKeys()
        {
            var switcher = new GameObject("switcher").AddComponent<UsecaseSwitcher>();
            var children = new[] { "a", "b", "c" }.Select(n => Child(switcher.transform, n)).ToArray();
            string Shown() => string.Join("", children.Where(c => c.activeSelf).Select(c => c.name));
            string Text(GameObject child) => child.GetComponent<TextMeshProUGUI>().text;
            // 1250 is expected back as "1250", with no digit grouping.
            children[1].AddComponent<SetTextByIntValue>().Value.StaticValue = 1250;
            children[2].AddComponent<SetTextByIntValue>().Value.StaticValue = 3;

            FrameLoop.RunFrame(0.1f);
            Assert.Equal("a", Shown());
            FrameLoop.PressKey(KeyCode.LeftArrow);
            FrameLoop.RunFrame(0.1f);
            Assert.Equal(("c", "3"), (Shown(), Text(children[2])));
            FrameLoop.PressKey(KeyCode.RightArrow);
            FrameLoop.RunFrame(0.1f);
            Assert.Equal("a", Shown());
            FrameLoop.PressKey(KeyCode.RightArrow);
            FrameLoop.RunFrame(0.1f);
            Assert.Equal(("b", "1250"), (Shown(), Text(children[1])));
            // A frame with no new key press keeps "b", so each press moves the selection once.
            FrameLoop.RunFrame(0.1f);
            Assert.Equal("b", Shown());
        }
    }
}
