// Replacement for the DOTween tween library (DG.Tweening): the three shortcuts the game calls. Each moves
// its transform from where it is to the target over seconds of scaled time, frame by frame through the
// engine stand-in, and ends exactly on the target.
using System;
using System.Collections;
using UnityEngine;

namespace DG.Tweening
{
    public enum RotateMode { Fast }

    public static class TweenShortcuts
    {
        public static void DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Host.Run(Tween(target, target.localScale, endValue - target.localScale, endValue, duration, v => target.localScale = v), null);
        }

        public static void DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Host.Run(Tween(target, target.localPosition, endValue - target.localPosition, endValue, duration, v => target.localPosition = v), null);
        }

        // Fast: each angle turns the short way round.
        public static void DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Vector3 from = target.localEulerAngles;
            Vector3 change = new Vector3(Shortest(endValue.x - from.x), Shortest(endValue.y - from.y), Shortest(endValue.z - from.z));
            Host.Run(Tween(target, from, change, endValue, duration, v => target.localEulerAngles = v), null);
        }

        static float Shortest(float degrees)
        {
            degrees = (degrees % 360 + 540) % 360;
            return degrees - 180;
        }

        static IEnumerator Tween(Transform target, Vector3 from, Vector3 change, Vector3 endValue, float duration, Action<Vector3> set)
        {
            float elapsed = 0;
            do
            {
                yield return null;
                if (!target) yield break;
                elapsed += Time.deltaTime;
                set(elapsed < duration ? from + change * (elapsed / duration) : endValue);
            } while (elapsed < duration);
        }
    }
}
