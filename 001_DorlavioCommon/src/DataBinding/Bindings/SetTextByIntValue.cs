/*
 * Writes an int value into a TextMeshPro label, with optional zero padding, prefix and suffix.
 * OnChange either sets the text at once or, with Animate on, tweens a displayed counter toward the
 * new target. While counting, it shows the active colour, then fades back to the default colour
 * once the count is done. _currentValue and _targetValue are shared between the tween and
 * SetValueWithoutAnimation, which resets both.
 */
using TMPro;
using UnityEngine;
using DG.Tweening;
using Dorlavio.Common.DataBinding.ScriptableValues;
using Dorlavio.Common.DataBinding.BehaviourValue;

namespace Dorlavio.Common.DataBinding.Bindings
{
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class SetTextByIntValue : SetByBehaviour<TextMeshProUGUI, int, IntScriptable, IntBehaviour>
    {
        public bool UseSuffix;
        public string Suffix;
        public bool UsePrefix;
        public string Prefix;
        public bool UseNumberFill;
        public int NumberFillDigits;
        public bool Animate;
        public float AnimateDuration = 1.0f;
        public Color AnimateColorActive = Color.white;
        public Color AnimateColorDefault = Color.white;

        private int _currentValue;
        private int _targetValue;
        private Tweener _animation;
        private Tweener _colorAnimation;

        public void SetValueWithoutAnimation(int value)
        {
            _currentValue = value;
            _targetValue = value;
            Component.text = ValueToString(value);
        }

        private string ValueToString(int value)
        {
            string valueString = value.ToString();
            if (UseNumberFill)
            {
                // Pads on the left up to NumberFillDigits, so 7 with 3 digits becomes "007"; a
                // string that is already long enough stays unchanged.
                for (int i = valueString.Length; i < NumberFillDigits; i++)
                {
                    valueString = "0" + valueString;
                }
            }

            return (UsePrefix ? Prefix : "") + valueString + (UseSuffix ? Suffix : "");
        }

        public override void OnChange(IValue<int> value)
        {
            // When the incoming value equals the pending target, no new tween starts and the else
            // branch writes the text directly.
            if (Animate && value.Value != _targetValue)
            {
                _targetValue = value.Value;

                // Killing the old tween leaves _currentValue at its last interpolated number, so
                // the new count starts from what is on screen.
                _animation?.Kill();

                Component.text = ValueToString(_currentValue);
                _animation =
                    DOTween.To(() => _currentValue, v =>
                    {
                        _currentValue = v;
                        Component.text = ValueToString(_currentValue);
                    }, _targetValue, AnimateDuration);

                Component.color = AnimateColorActive;
                _colorAnimation?.Kill();
                // The delay holds the active colour for the whole count, and the fade back begins
                // only after AnimateDuration.
                _colorAnimation = DOTween.To(() => Component.color, v => Component.color = v, AnimateColorDefault, AnimateDuration).SetDelay(AnimateDuration);
            } 
            else
                Component.text = ValueToString(value.Value);
        }
    }
}
