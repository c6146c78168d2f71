// Stand-in for the DOTween package (DG.Tweening): a Tween handle, and DORotate adding a local rotation
// over each duration, linear, for the loops asked (-1 forever), advanced with scaled time.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum RotateMode { LocalAxisAdd }

    public enum Ease { Linear }

    public class Tween
    {
        readonly Func<float> length, position;
        readonly Action<float> seek;
        readonly Func<bool> playing;
        internal int loops = 1;

        internal Tween(Func<float> length, Func<float> position, Action<float> seek, Func<bool> playing)
        {
            this.length = length;
            this.position = position;
            this.seek = seek;
            this.playing = playing;
        }

        public bool IsPlaying() => playing();

        public float Duration(bool includeLoops = true) =>
            !includeLoops ? length() : loops < 0 ? float.PositiveInfinity : length() * loops;

        /// <summary>Seconds from the start, loops included; setting it puts the target there.</summary>
        public float fullPosition { get => position(); set => seek(value); }
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// SetEase ignores its argument in this stub, so every tween stays linear. In DOTween it
        /// sets the tween's easing, and the default there is OutQuad.
        /// </summary>
        public static T SetEase<T>(this T t, Ease ease) where T : Tween => t;

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.loops = loops;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            var driver = target.gameObject.AddComponent<RotateTween>();
            driver.by = endValue;
            driver.duration = duration;
            return driver.tween = new Tween(() => duration, () => driver.elapsed, driver.Seek,
                () => driver && driver.elapsed < driver.tween.Duration());
        }
    }

    class RotateTween : MonoBehaviour
    {
        internal Vector3 by;
        internal float duration, elapsed;
        internal Tween tween;

        void Update() => Seek(elapsed + Time.deltaTime);

        internal void Seek(float to)
        {
            to = Math.Clamp(to, 0, tween.Duration());
            float share = (to - elapsed) / duration;
            transform.localRotation = transform.localRotation * Quaternion.Euler(by.x * share, by.y * share, by.z * share);
            elapsed = to;
        }
    }
}
