using System;
using System.Collections.Generic;
using DG.Tweening;
using Dorlavio.Common.DataBinding.BehaviourValue;
using Dorlavio.Common.DataBinding.ScriptableValues;
using UnityEngine;
using UnityEngine.UI;


namespace Dorlavio.Common.DataBinding.Bindings
{
    /// <summary>
    /// Binds a Slider to a float value within a min and max, with optional tweening and per-object
    /// alpha.
    /// </summary>
    [RequireComponent(typeof(Slider))]
    public class SetSliderByMinMaxFloatValue  : SetByMinMaxBehaviour<Slider, float, FloatScriptable, FloatBehaviour>
    {
        public List<SliderObjectMapping> SliderObjectMapping;
        public bool ReadOnly = true;
        public bool Animate;
        public float AnimateDuration = 1f;

        private float _currentValue;
        private float _targetValue;

        private Tween _animation;
        private Tween _colorAnimation;

        private void OnEnable()
        {
            // Subscribed in OnEnable and removed in OnDisable, so a disabled slider does not write
            // back.
            GetComponent<Slider>().onValueChanged.AddListener(OnSliderChanged);
        }

        private void OnDisable()
        {
            GetComponent<Slider>().onValueChanged.RemoveListener(OnSliderChanged);
        }

        private void OnSliderChanged(float value)
        {
            if(ReadOnly)
                return;
            
            // The tween fields follow the dragged value first, so that the change this write
            // notifies leaves the slider where it was moved.
            SetValueWithoutAnimation(value);
            Value.Value = value;
        }

        /// <summary>
        /// Keeps the tween fields in step with the jump, so the next animation starts from this
        /// value.
        /// </summary>
        public void SetValueWithoutAnimation(float value)
        {
            _currentValue = value;
            _targetValue = value;
            Component.value = value;
        }

        public override void OnChange(IValue<float> value)
        {
            // Changes within 0.01 of the target are set directly without a tween.
            if (Animate && Math.Abs(Value.Value - _targetValue) > .01f)
            {
                _targetValue = Value.Value;
                _animation?.Kill();
                Component.value = _currentValue;
                _animation = DOTween.To(() => _currentValue, (v) =>
                {
                    _currentValue = v;
                    Component.value = _currentValue;
                }, _targetValue, AnimateDuration);
            }
            else
            {
                // The range is set first, so the slider does not clamp the value to its old bounds;
                // the animated path sets it below, before the tween's first step.
                Component.minValue = MinValue.Value;
                Component.maxValue = MaxValue.Value;
                Component.value = Value.Value;
            }
            
            Component.minValue = MinValue.Value;
            Component.maxValue = MaxValue.Value;

            // Normalised over the range. Example: value 15, min 10, max 20 gives 5/10 = 0.5.
            var normValue = Mathf.Clamp01((Value.Value - MinValue.Value) / (MaxValue.Value - MinValue.Value));
            foreach (var mapping in SliderObjectMapping)
            {
                mapping.CanvasGroup.alpha = mapping.AlphaCurve.Evaluate(normValue);
            }
        }

    }
}
