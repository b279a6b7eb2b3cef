/*
 * Shows an int as a countdown time in a required TextMeshPro text. With Animate on, a change
 * tweens a displayed counter from the last shown number to the new one, while the text color
 * switches to AnimateColorActive and then fades back. Otherwise the text is set at once. Every
 * text update goes through FormatText with the chosen FormatType.
 */
using System;
using DG.Tweening;
using Dorlavio.Common.DataBinding.BehaviourValue;
using Dorlavio.Common.DataBinding.ScriptableValues;
using TMPro;
using UnityEngine;

namespace Dorlavio.Common.DataBinding.Bindings
{
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class SetCountdownTextByIntValue : SetByBehaviour<TextMeshProUGUI, int, IntScriptable, IntBehaviour>
    {
        public enum FormatType
        {
            HoursMinutesSeconds,
            MinutesSeconds,
            Seconds
        }
        
        public FormatType Format = FormatType.MinutesSeconds;
        public bool Animate;
        public float AnimateDuration = 1f;

        public Color AnimateColorActive = Color.white;
        public Color AnimateColorDefault = Color.white;
        
        private int _currentValue;
        private int _targetValue;

        private Tween _animation;
        private Tween _colorAnimation;
        
        public override void OnChange(IValue<int> value)
        {
            // _targetValue starts at 0, so the first animated change counts from 0. A value equal
            // to the current target skips the tween and is written directly.
            if (Animate && value.Value != _targetValue)
            {
                _targetValue = value.Value;
                _animation?.Kill();
                // Shows the current time before the tween's first step.
                Component.text = FormatText(_currentValue);
                _animation = DOTween.To(() => _currentValue, (v) =>
                {
                    _currentValue = v;
                    Component.text = FormatText(_currentValue);
                }, _targetValue, AnimateDuration);
                
                Component.color = AnimateColorActive;
                _colorAnimation?.Kill();
                // The fade back to the default color waits one AnimateDuration, so the active
                // color holds while the number runs.
                _colorAnimation = DOTween.To(() => Component.color, (v) => Component.color = v, AnimateColorDefault, AnimateDuration)
                    .SetDelay(AnimateDuration);
            }
            else
            {
                Component.text = FormatText(value.Value);
            }
        }

        private string FormatText(int value)
        {
            return ConvertSecondsToTimeString(value, Format);
        }
        
        private string ConvertSecondsToTimeString(int totalSeconds, FormatType formatType)
        {
            TimeSpan timeSpan = TimeSpan.FromSeconds(totalSeconds);
    
            switch (formatType)
            {
                case FormatType.HoursMinutesSeconds:
                    // TimeSpan.Hours leaves out whole days: 90061 seconds is 1 day 01:01:01 and
                    // shows as 01:01:01.
                    return $"{timeSpan.Hours:D2}:{timeSpan.Minutes:D2}:{timeSpan.Seconds:D2}";

                case FormatType.MinutesSeconds:
                    // Example: 3725 seconds shows as 02:05, because the hour is dropped.
                    return $"{timeSpan.Minutes:D2}:{timeSpan.Seconds:D2}";

                case FormatType.Seconds:
                    return $"{totalSeconds:D}";
                    
                default:
                    throw new ArgumentException("Invalid format type");
            }
        }

    }
}
