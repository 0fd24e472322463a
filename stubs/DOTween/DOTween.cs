// Stand-in for DOTween (DG.Tweening), a small working replacement written from the scripts'
// calls: tweens on Transform and SpriteRenderer that run over the engine's frames from the value
// at their start to their end value with their ease's curve, with SetDelay, SetEase, OnStart and
// OnComplete; and DOTweenAnimation, tweens set up on an object and played by id.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Only five of DOTween's eases exist here; OutQuad is the default, as in DOTween.
    /// </summary>
    public enum Ease { OutQuad, OutBack, InOutBack, OutBounce, OutElastic }
    public enum RotateMode { Fast }
    public delegate void TweenCallback();

    public class Tween
    {
        static readonly List<Tween> running = new List<Tween>();

        internal UnityEngine.Object target;
        internal Func<Vector3> get;
        internal Action<Vector3> set;
        internal Vector3 from, to;
        internal bool[] axes = { true, true, true };
        internal bool angles;
        internal float duration, delay;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onStart, onComplete;
        readonly double created = Time.now;
        bool started;

        internal Tween() { running.Add(this); }

        internal static void UpdateAll()
        {
            foreach (var t in running.ToArray())
                if (!t.Update()) running.Remove(t);
        }

        /// <summary>Returns false once the tween is over, or its target is gone.</summary>
        bool Update()
        {
            if (!target) return false;
            double elapsed = Time.now - created;
            if (elapsed < delay - 1e-6) return true;
            if (!started)
            {
                started = true;
                from = get();
                if (angles)
                    for (int i = 0; i < 3; i++) to = With(to, i, Get(from, i) + Wrap(Get(to, i) - Get(from, i)));
                onStart?.Invoke();
                if (!target) return false;
            }
            double t = duration <= 0 ? 1 : Math.Min(1, (elapsed - delay) / duration);
            if (t > 1 - 1e-6) t = 1;
            float k = (float)Curve(ease, t);
            var now = get();
            for (int i = 0; i < 3; i++)
                if (axes[i]) now = With(now, i, Get(from, i) + (Get(to, i) - Get(from, i)) * k);
            set(now);
            if (t < 1) return true;
            onComplete?.Invoke();
            return false;
        }

        static float Wrap(float a) { a %= 360f; return a > 180f ? a - 360f : a < -180f ? a + 360f : a; }
        static float Get(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }
        static Vector3 With(Vector3 v, int i, float f) { if (i == 0) v.x = f; else if (i == 1) v.y = f; else v.z = f; return v; }

        internal static double Curve(Ease ease, double t)
        {
            const double s = 1.70158;
            switch (ease)
            {
                case Ease.OutBack: return 1 + (s + 1) * Math.Pow(t - 1, 3) + s * Math.Pow(t - 1, 2);
                case Ease.InOutBack:
                    const double s2 = s * 1.525;
                    return t < 0.5
                        ? Math.Pow(2 * t, 2) * ((s2 + 1) * 2 * t - s2) / 2
                        : (Math.Pow(2 * t - 2, 2) * ((s2 + 1) * (2 * t - 2) + s2) + 2) / 2;
                case Ease.OutBounce: return Bounce(t);
                case Ease.OutElastic:
                    return t <= 0 ? 0 : t >= 1 ? 1 : Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1;
                default: return 1 - (1 - t) * (1 - t);
            }
        }

        internal static double Bounce(double t)
        {
            const double n = 7.5625, d = 2.75;
            if (t < 1 / d) return n * t * t;
            if (t < 2 / d) { t -= 1.5 / d; return n * t * t + 0.75; }
            if (t < 2.5 / d) { t -= 2.25 / d; return n * t * t + 0.9375; }
            t -= 2.625 / d;
            return n * t * t + 0.984375;
        }
    }

    public class Tweener : Tween
    {
        internal Tweener(UnityEngine.Object target, Func<Vector3> get, Action<Vector3> set, Vector3 to, float duration)
        {
            this.target = target; this.get = get; this.set = set; this.to = to; this.duration = duration;
        }
    }

    public static class ShortcutExtensions
    {
        static Tweener Position(Transform t, Vector3 to, float duration, bool x, bool y, bool z)
        {
            return new Tweener(t, () => t.position, v => t.position = v, to, duration) { axes = new[] { x, y, z } };
        }

        /// <summary>
        /// The snapping argument is ignored here, while in DOTween true rounds the tweened values
        /// to whole numbers.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) { return Position(target, endValue, duration, true, true, true); }
        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false) { return Position(target, new Vector3(endValue, 0, 0), duration, true, false, false); }
        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false) { return Position(target, new Vector3(0, endValue, 0), duration, false, true, false); }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return new Tweener(target, () => target.eulerAngles, v => target.eulerAngles = v, endValue, duration) { angles = true };
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return new Tweener(target, () => new Vector3(target.color.a, 0, 0),
                v => target.color = new Color(target.color.r, target.color.g, target.color.b, v.x),
                new Vector3(endValue, 0, 0), duration) { axes = new[] { true, false, false } };
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public enum DOTweenAnimationType { Move, Scale }

    /// <summary>One tween set up on an object, waiting until DOPlayById plays its id.</summary>
    public class DOTweenAnimation : MonoBehaviour
    {
        /// <summary>
        /// Nothing plays on its own in this stub; only DOPlayById starts a tween. DOTween's
        /// DOTweenAnimation, by default, plays when the object starts.
        /// </summary>
        public string id = "";
        public DOTweenAnimationType animationType;
        public Vector3 endValueV3;
        public float duration = 1f;

        /// <summary>Plays every DOTweenAnimation of this object whose id is the one given.</summary>
        public void DOPlayById(string id)
        {
            foreach (var c in gameObject.components)
                if (c is DOTweenAnimation a && a.id == id && a) a.Play();
        }

        void Play()
        {
            if (animationType == DOTweenAnimationType.Move) transform.DOMove(endValueV3, duration);
            else transform.DOScale(endValueV3, duration);
        }
    }
}
