/*
 * Drives the data-binding components through the stub frame loop and checks what they write to
 * text, sliders, audio sources, target objects and UnityEvents. Each test wires a static or
 * scriptable value and runs a first frame so the components start. It then changes values and
 * asserts, often with no further frame, which shows that bindings react to a value change at once.
 * Animated cases run half-second frames and expect a one-second ramp: halfway at 0.5 s, done at 1
 * s. AddInactive is used where fields must be set before Awake.
 */
using System.Collections.Generic;
using Dorlavio.Common.DataBinding.Bindings;
using Dorlavio.Common.DataBinding.DynamicValues;
using Dorlavio.Common.DataBinding.Enums;
using Dorlavio.Common.DataBinding.ScriptableValues;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class BindingTests : PlayModeTest
    {
        /// <summary>
        /// Used as the animate colour; the fade checked at 1.5 s expects the point halfway between
        /// it and white.
        /// </summary>
        private static readonly Color Red = new Color(1, 0, 0, 1);

        /// <summary>
        /// Returns the binding together with the fresh IntScriptable it reads, so a test can drive
        /// the shown number by setting the asset.
        /// </summary>
        private static (SetTextByIntValue, IntScriptable) IntText()
        {
            var asset = ScriptableObject.CreateInstance<IntScriptable>();
            var binding = new GameObject("score").AddComponent<SetTextByIntValue>();
            binding.Value.ValueProvider = ValueProvider.SCRIPTABLE;
            binding.Value.ScriptableValue = asset;
            return (binding, asset);
        }

        [Fact]
        public void TextBindingsShowTheirValuesFromStartOn()
        {
            var (intText, asset) = IntText();
            intText.UsePrefix = intText.UseSuffix = intText.UseNumberFill = true;
            intText.Prefix = "#";
            intText.Suffix = "!";
            // With three fill digits 7 becomes 007, but 1234 stays whole further down, so the fill
            // only pads and never cuts.
            intText.NumberFillDigits = 3;
            asset.Value = 7;
            var floatText = new GameObject("float").AddComponent<SetTextByFloatValue>();
            floatText.Value.StaticValue = 42.4f;
            var stringText = new GameObject("string").AddComponent<SetTextByStringValue>();
            // A null string is expected to show as an empty text, replacing "old".
            stringText.Value.StaticValue = null;
            stringText.GetComponent<TextMeshProUGUI>().text = "old";

            FrameLoop.RunFrame(0.1f);
            Assert.Equal("#007!", intText.GetComponent<TextMeshProUGUI>().text);
            // 42.4 is expected as "42", with no decimals shown.
            Assert.Equal("42", floatText.GetComponent<TextMeshProUGUI>().text);
            Assert.Equal("", stringText.GetComponent<TextMeshProUGUI>().text);
            // No frame runs here: a change on the asset rewrites the text at once.
            asset.Value = 1234;
            Assert.Equal("#1234!", intText.GetComponent<TextMeshProUGUI>().text);
        }

        [Fact]
        public void AnimatedTextCountsToItsTargetOnlyAfterAnimateDuration()
        {
            var (binding, asset) = IntText();
            var text = binding.GetComponent<TextMeshProUGUI>();
            binding.Animate = true;
            binding.AnimateColorActive = Red;
            FrameLoop.RunFrame(0.1f);

            // Counting from 0 to 10: after 0.5 s the text shows 5 in the active red, and after 1 s
            // it shows 10.
            asset.Value = 10;
            FrameLoop.RunFrame(0.5f);
            Assert.Equal("5", text.text);
            Assert.Equal(Red, text.color);
            FrameLoop.RunFrame(0.5f);
            Assert.Equal("10", text.text);
            // Once the count ends, the colour fades back to white over another second: (1, 0.5,
            // 0.5) halfway, white at the end.
            FrameLoop.RunFrame(0.5f);
            Assert.Equal(new Color(1, 0.5f, 0.5f, 1), text.color);
            FrameLoop.RunFrame(0.5f);
            Assert.Equal(Color.white, text.color);

            binding.SetValueWithoutAnimation(3);
            Assert.Equal("3", text.text);
        }

        [Fact]
        public void CountdownTextShowsSecondsInItsFormat()
        {
            var asset = ScriptableObject.CreateInstance<IntScriptable>();
            var binding = new GameObject("countdown").AddComponent<SetCountdownTextByIntValue>();
            var text = binding.GetComponent<TextMeshProUGUI>();
            binding.Value.ValueProvider = ValueProvider.SCRIPTABLE;
            binding.Value.ScriptableValue = asset;
            binding.Format = SetCountdownTextByIntValue.FormatType.HoursMinutesSeconds;
            // 3725 s is 1 h 2 min 5 s.
            asset.Value = 3725;
            FrameLoop.RunFrame(0.1f);
            Assert.Equal("01:02:05", text.text);
            // The format is set before a changed value, 3726 rather than 3725, so the text is
            // rewritten; 3726 s is 62 min 6 s, and 02:06 drops the hour.
            binding.Format = SetCountdownTextByIntValue.FormatType.MinutesSeconds;
            asset.Value = 3726;
            Assert.Equal("02:06", text.text);
            binding.Format = SetCountdownTextByIntValue.FormatType.Seconds;
            asset.Value = 3725;
            // The Seconds format shows the whole count, 3725.
            Assert.Equal("3725", text.text);

            binding.Format = SetCountdownTextByIntValue.FormatType.MinutesSeconds;
            binding.Animate = true;
            // The expected 30:02 is about half of 3605 s (1802 s is 30 min 2 s), so the animated
            // count runs from 0 here, not from the 3725 shown before.
            asset.Value = 3605;
            FrameLoop.RunFrame(0.5f);
            Assert.Equal("30:02", text.text);
        }

        [Fact]
        public void SliderFollowsItsValuesAndWritesBack()
        {
            // Added inactive so the mapping, range and ReadOnly are set before the component
            // starts.
            var binding = AddInactive<SetSliderByMinMaxFloatValue>();
            var slider = binding.GetComponent<Slider>();
            var group = binding.gameObject.AddComponent<CanvasGroup>();
            // A linear curve from 0 to 1, so the group's alpha equals the slider's place in its
            // range.
            binding.SliderObjectMapping.Add(new SliderObjectMapping { CanvasGroup = group, AlphaCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1)) });
            binding.Value.StaticValue = 15;
            binding.MinValue = new FloatDynamic(10);
            binding.MaxValue = new FloatDynamic(20);
            binding.ReadOnly = false;
            binding.gameObject.SetActive(true);
            FrameLoop.RunFrame(0.1f);
            Assert.Equal((15f, 10f, 20f), (slider.value, slider.minValue, slider.maxValue));
            // 15 in 10..20 is halfway, giving alpha 0.5.
            Assert.Equal(0.5f, group.alpha);

            // Moving the slider writes 12 back to the value, and alpha becomes (12 - 10) / 10 =
            // 0.2.
            slider.value = 12;
            Assert.Equal(12, binding.Value.Value);
            Assert.Equal(0.2f, group.alpha, 5);

            binding.ReadOnly = true;
            binding.Animate = true;
            // With ReadOnly and Animate the slider does not jump to 18 but ramps from 12, reaching
            // 15 after half a second.
            binding.Value.Value = 18;
            Assert.Equal(12, slider.value);
            FrameLoop.RunFrame(0.5f);
            Assert.Equal(15, slider.value);
        }

        [Fact]
        public void AnimatedSliderKeepsWhereThePlayerMovesIt()
        {
            var binding = AddInactive<SetSliderByMinMaxFloatValue>();
            var slider = binding.GetComponent<Slider>();
            binding.Value.StaticValue = 30;
            binding.MinValue = new FloatDynamic(10);
            binding.MaxValue = new FloatDynamic(30);
            binding.ReadOnly = false;
            binding.Animate = true;
            binding.gameObject.SetActive(true);
            FrameLoop.RunFrame(1f);

            // The player's move to 15 is written back and kept over a full second; the animation
            // does not pull the slider back to 30.
            slider.value = 15;
            FrameLoop.RunFrame(0.5f);
            FrameLoop.RunFrame(0.5f);
            Assert.Equal((15f, 15f), (binding.Value.Value, slider.value));

            // A value set in code is reached by both the value and the slider after one second.
            binding.Value.Value = 20;
            FrameLoop.RunFrame(0.5f);
            FrameLoop.RunFrame(0.5f);
            Assert.Equal((20f, 20f), (binding.Value.Value, slider.value));
        }

        [Fact]
        public void ReadOnlySliderDoesNotWriteBack()
        {
            // ReadOnly is left at its default here, and moving the slider must leave the value at
            // 0.
            var binding = new GameObject("slider").AddComponent<SetSliderByMinMaxFloatValue>();
            binding.MaxValue.StaticValue = 1;
            FrameLoop.RunFrame(0.1f);
            binding.GetComponent<Slider>().value = 0.5f;
            Assert.Equal(0, binding.Value.Value);
        }

        [Fact]
        public void AudioSourceVolumeFollowsValueOrDistanceFromCenter()
        {
            var binding = new GameObject("audio").AddComponent<SetAudioSourceVolumeByFloatValue>();
            var source = binding.GetComponent<AudioSource>();
            binding.Value.StaticValue = 0.3f;
            FrameLoop.RunFrame(0.1f);
            Assert.Equal(0.3f, source.volume);

            // With distance on, volume falls from 1 at Center to 0 at MaxDistance: 7 is 2 from 5,
            // so 1 - 2/4 = 0.5; 10 is 5 away, past 4, so 0.
            binding.UseDistance.Value = true;
            binding.Center.Value = 5;
            binding.MaxDistance.Value = 4;
            binding.Value.Value = 7;
            Assert.Equal(0.5f, source.volume);
            binding.Value.Value = 10;
            Assert.Equal(0f, source.volume);
        }

        [Fact]
        public void TargetActiveWhileValueEqualsActiveValue()
        {
            var asset = ScriptableObject.CreateInstance<BoolScriptable>();
            var binding = new GameObject("switch").AddComponent<SetTargetActiveByBoolValue>();
            binding.Target = new GameObject("target");
            binding.ActiveValue.Value = true;
            binding.Value.ValueProvider = ValueProvider.SCRIPTABLE;
            binding.Value.ScriptableValue = asset;
            // The asset starts false, unequal to ActiveValue true, so the target is inactive;
            // Toggle makes it true and activates the target with no frame.
            FrameLoop.RunFrame(0.1f);
            Assert.False(binding.Target.activeSelf);
            asset.Toggle();
            Assert.True(binding.Target.activeSelf);
        }

        [Fact]
        public void ComparisonEventsFireOnEnableAndChangeUntilDisabled()
        {
            var ints = AddInactive<UnityEventByIntValueComparison>();
            var bools = AddInactive<UnityEventByBoolValueComparison>();
            var fired = new List<string>();
            // bools has only OnUnequals set, so it is expected to fire only on inequality.
            ints.OnEquals = ints.OnUnequals = bools.OnUnequals = true;
            ints.OnEqualsEvent.AddListener(() => fired.Add("int=="));
            ints.OnUnequalsEvent.AddListener(() => fired.Add("int!="));
            bools.OnEqualsEvent.AddListener(() => fired.Add("bool=="));
            bools.OnUnequalsEvent.AddListener(() => fired.Add("bool!="));
            // Enabling ints compares 0 with 0 and fires int==; enabling bools compares false with
            // false, but bools does not listen for equality.
            ints.gameObject.SetActive(true);
            bools.gameObject.SetActive(true);

            // Then 3 vs 0 fires int!=, 3 vs 3 fires int==, false vs true fires bool!=; once ints
            // is disabled, 4 vs 3 fires nothing.
            ints.SourceValue.Value = 3;
            ints.TargetValue.Value = 3;
            bools.TargetValue.Value = true;
            ints.gameObject.SetActive(false);
            ints.SourceValue.Value = 4;
            Assert.Equal(new[] { "int==", "int!=", "int==", "bool!=" }, fired);
        }
    }
}
