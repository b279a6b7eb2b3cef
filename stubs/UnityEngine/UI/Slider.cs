// Stand-in for Unity's UnityEngine.UI.Slider: its value and range, with nothing drawn.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        private float _value;

        public UnityEvent<float> onValueChanged { get; } = new UnityEvent<float>();

        public float minValue { get; set; }

        public float maxValue { get; set; } = 1;

        /// <summary>
        /// Clamped to minValue..maxValue; invokes onValueChanged when the value changes.
        /// </summary>
        public float value
        {
            get => _value;
            set
            {
                value = value < minValue ? minValue : value > maxValue ? maxValue : value;
                if (_value == value) return;
                _value = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
