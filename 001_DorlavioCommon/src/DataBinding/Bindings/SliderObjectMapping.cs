/*
 * Serializable pair of a CanvasGroup and an AnimationCurve for its alpha.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Dorlavio.Common.DataBinding.Bindings
{
    [Serializable]
    public class SliderObjectMapping
    {
        public CanvasGroup CanvasGroup;
        public AnimationCurve AlphaCurve;
    }
}
