// The DOTween stand-in's own: the component that steps every running tween once a frame.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    internal class TweenRunner : MonoBehaviour
    {
        internal readonly List<Tween> Tweens = new List<Tween>();

        private void Update()
        {
            foreach (var tween in Tweens.ToArray())
            {
                if (!tween.Step(Time.deltaTime)) Tweens.Remove(tween);
            }
        }
    }
}
