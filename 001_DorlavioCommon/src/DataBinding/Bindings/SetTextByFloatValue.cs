/*
 * Writes a float into a required TextMeshPro text as a whole number, with an optional prefix and
 * suffix. An animated change tweens an int counter from the last shown number to the floored new
 * value and briefly switches the text color. SetValueWithoutAnimation moves the counter and the
 * text to the new value without a tween.
 */
using DG.Tweening;
using Dorlavio.Common.DataBinding.BehaviourValue;
using Dorlavio.Common.DataBinding.ScriptableValues;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;

namespace Dorlavio.Common.DataBinding.Bindings
{
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class SetTextByFloatValue : SetByBehaviour<TextMeshProUGUI, float, FloatScriptable, FloatBehaviour>
    {
        public bool UseSuffix;
        public string Suffix;
        
        public bool UsePrefix;
        public string Prefix;
        
        public bool Animate;
        public float AnimateDuration = 1f;

        public Color AnimateColorActive = Color.white;
        public Color AnimateColorDefault = Color.white;
        
        private int _currentValue;
        private int _targetValue;

        private Tween _animation;
        private Tween _colorAnimation;

        public void SetValueWithoutAnimation(float value)
        {
            // Stored floored, so a later OnChange with the same whole part does not restart a
            // tween.
            _currentValue = Mathf.FloorToInt(value);
            _targetValue = Mathf.FloorToInt(value);
            Component.text = $"{(UsePrefix ? Prefix : "")}{value:N0}{(UseSuffix ? Suffix : "")}";
        }
        public override void OnChange(IValue<float> value)
        {
            // Only changes to the floored value animate: going from 3.2 to 3.9 keeps the target at
            // 3 and takes the else branch, where N0 rounds 3.9 to 4.
            if (Animate && Mathf.FloorToInt(value.Value) != _targetValue)
            {
                _targetValue = Mathf.FloorToInt(value.Value);
                _animation?.Kill();
                Component.text = $"{(UsePrefix ? Prefix : "")}{_currentValue:N0}{(UseSuffix ? Suffix : "")}";
                _animation = DOTween.To(() => _currentValue, (v) =>
                {
                    _currentValue = v;
                    Component.text = $"{(UsePrefix ? Prefix : "")}{_currentValue:N0}{(UseSuffix ? Suffix : "")}";
                }, _targetValue, AnimateDuration);

                Component.color = AnimateColorActive;
                _colorAnimation?.Kill();
                // The fade to the default color starts after one AnimateDuration, once the count
                // has run.
                _colorAnimation = DOTween.To(() => Component.color, (v) => Component.color = v, AnimateColorDefault, AnimateDuration)
                    .SetDelay(AnimateDuration);
                
            }
            else
            {
                Component.text = $"{(UsePrefix ? Prefix : "")}{value.Value:N0}{(UseSuffix ? Suffix : "")}";
            }
        }
    }
}
