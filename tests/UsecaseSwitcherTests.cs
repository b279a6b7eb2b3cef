using System.Linq;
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

            FrameLoop.RunFrame(0.1f);
            Assert.Equal("a", Shown());
            FrameLoop.PressKey(KeyCode.LeftArrow);
            FrameLoop.RunFrame(0.1f);
            Assert.Equal("c", Shown());
            FrameLoop.PressKey(KeyCode.RightArrow);
            FrameLoop.RunFrame(0.1f);
            Assert.Equal("a", Shown());
            FrameLoop.PressKey(KeyCode.RightArrow);
            FrameLoop.RunFrame(0.1f);
            FrameLoop.RunFrame(0.1f);
            Assert.Equal("b", Shown());
        }
    }
}
