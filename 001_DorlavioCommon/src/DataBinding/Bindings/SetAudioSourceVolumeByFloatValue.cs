/*
 * Sets the required AudioSource's volume from a float value, either directly or by linear falloff
 * around a center value.
 */
using Dorlavio.Common.DataBinding.BehaviourValue;
using Dorlavio.Common.DataBinding.DynamicValues;
using Dorlavio.Common.DataBinding.ScriptableValues;
using UnityEngine;

namespace Dorlavio.Common.DataBinding.Bindings
{
    [RequireComponent(typeof(AudioSource))]
    public class SetAudioSourceVolumeByFloatValue  : SetByBehaviour<AudioSource, float, FloatScriptable, FloatBehaviour>
    {
        public BoolDynamic UseDistance;
        public FloatDynamic Center;
        public FloatDynamic MaxDistance;
        
        public override void OnChange(IValue<float> value)
        {
            // Example: value 7, Center 5, MaxDistance 4 gives 1 - 2/4 = 0.5; value 10 gives -0.25,
            // which is clamped to 0.
            if(UseDistance.Value)
                Component.volume = Mathf.Clamp01(1 - (Mathf.Abs(value.Value - Center.Value)/MaxDistance.Value));
            else
                Component.volume = value.Value;
        }
    }
}
