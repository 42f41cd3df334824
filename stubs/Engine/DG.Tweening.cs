// Stand-in for DOTween (DG.Tweening): tweens and sequences that run on the player loop's simulated time,
// moved by a hidden MonoBehaviour that ticks them each frame with Time.deltaTime.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions { public bool snapping; }
    public struct VectorOptions { public bool snapping; }
    public struct ColorOptions { public bool alphaOnly; }
    public struct QuaternionOptions { public RotateMode rotateMode; }
    public struct NoOptions { }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public T2 startValue, endValue, changeValue;
        public TPlugOptions plugOptions;
        public DOGetter<T1> getter;
        public DOSetter<T1> setter;
        internal Func<T1, T2> read;
        internal Func<T2, T2, T2> add, sub;
        internal Func<TweenerCore<T1, T2, TPlugOptions>, float, T1> eval;
        internal Action<TweenerCore<T1, T2, TPlugOptions>> afterStartup;
        internal bool startSet;

        internal override void Startup()
        {
            if (!startSet) startValue = read(getter());
            if (isRelative && !isFrom && add != null) endValue = add(startValue, endValue);
            afterStartup?.Invoke(this);
            changeValue = sub != null ? sub(endValue, startValue) : endValue;
        }

        internal override void Apply(float eased) => setter(eval(this, eased));

        internal override void NextIncrement()
        {
            if (add == null) return;
            startValue = endValue;
            endValue = add(endValue, changeValue);
        }

        internal override void MakeFrom(bool relative)
        {
            T2 now = read(getter());
            startValue = relative && add != null ? add(now, endValue) : endValue;
            endValue = now;
            isFrom = startSet = true;
            setter(eval(this, 0f));
        }
    }
}

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);

    /// <summary>
    /// This enum lacks DOTween's Elastic, Bounce and Flash kinds and custom curves, so code that
    /// names them will not compile against this stub.
    /// </summary>
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo,
        InCirc, OutCirc, InOutCirc, InBack, OutBack, InOutBack,
    }
    public enum LoopType { Restart, Yoyo, Incremental }
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    public abstract class Tween
    {
        /// <summary>
        /// Only onComplete and onUpdate exist here; DOTween's onStart, onPlay, onPause and onKill
        /// callbacks and their setters are absent.
        /// </summary>
        public TweenCallback onComplete, onUpdate;
        internal TweenCallback onStepComplete;
        internal object target;
        internal GameObject link;
        internal float duration, delay, delayElapsed, fullPosition;
        internal int bornFrame;
        internal int loops = 1, completedLoops;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool autoKill = true, isRelative, isFrom, active = true, isPlaying = true, isComplete, isSequenced, startupDone, unscaled;

        internal virtual void Startup() { }
        internal abstract void Apply(float eased);
        internal virtual void NextIncrement() { }
        internal virtual void MakeFrom(bool relative) { }
        internal virtual void ResetLoop() { }
        internal float FullDuration => loops < 0 ? float.PositiveInfinity : duration * loops;

        // Puts the tween at fullPos (time past its delay). Returns false if the tween died meanwhile.
        internal bool Goto(float fullPos, bool update, bool withCallbacks = true)
        {
            if (!startupDone)
            {
                startupDone = true;
                try { Startup(); }
                catch (Exception e) { Debug.LogWarning("DOTween: target missing, tween killed (" + e.Message + ")"); DOTween.KillTween(this, false); return false; }
            }
            if (fullPos < 0) fullPos = 0;
            bool done = loops >= 0 && fullPos >= FullDuration;
            if (done) fullPos = FullDuration;
            fullPosition = fullPos;
            int loop = done ? Math.Max(loops, 1) - 1 : duration > 0 ? (int)(fullPos / duration) : 0;
            float pos = done ? duration : fullPos - loop * duration;
            while (completedLoops < loop)
            {
                if (!Evaluate(duration, update, withCallbacks)) return false;
                completedLoops++;
                if (loopType == LoopType.Incremental) NextIncrement();
                ResetLoop();
                if (update) DOTween.Call(onStepComplete);
                if (!active) return false;
            }
            if (!Evaluate(pos, update, withCallbacks)) return false;
            DOTween.Call(onUpdate);
            if (!active) return false;
            if (done && !isComplete)
            {
                isComplete = true;
                isPlaying = false;
                if (update) DOTween.Call(onStepComplete);
                DOTween.Call(onComplete);
                if (autoKill && !isSequenced && active) DOTween.KillTween(this, false);
            }
            return active;
        }

        bool Evaluate(float pos, bool update, bool withCallbacks)
        {
            if (loopType == LoopType.Yoyo && completedLoops % 2 == 1) pos = duration - pos;
            float t = duration > 0 ? pos / duration : 1f;
            try { ApplyAt(t, update, withCallbacks); }
            catch (Exception e) when (this is Tweener)
            {
                Debug.LogWarning("DOTween: target missing, tween killed (" + e.Message + ")");
                DOTween.KillTween(this, false);
            }
            return active;
        }

        internal virtual void ApplyAt(float t, bool update, bool withCallbacks) => Apply(EaseCurve.Evaluate(ease, t));

        internal void Tick(float dt)
        {
            if (!active || !isPlaying) return;
            if (target is UnityEngine.Object o && o == null) { DOTween.KillTween(this, false); return; }
            if (delayElapsed < delay)
            {
                delayElapsed += dt;
                if (delayElapsed < delay) return;
                dt = delayElapsed - delay;
                delayElapsed = delay;
            }
            Goto(fullPosition + dt, true);
        }
    }

    public abstract class Tweener : Tween { }

    public sealed class Sequence : Tween
    {
        class Item { internal float at; internal Tween tween; internal TweenCallback callback; internal bool fired; }
        readonly List<Item> items = new List<Item>();
        float lastInsert;
        bool sorted;

        internal Sequence() { ease = Ease.Linear; }

        internal void Add(float at, Tween t, TweenCallback cb)
        {
            if (t != null)
            {
                if (!t.active) { Debug.LogWarning("DOTween: a killed tween can't be added to a Sequence"); return; }
                if (t.isSequenced) { Debug.LogWarning("DOTween: a tween can be in one Sequence only"); return; }
                DOTween.Detach(t);
                t.isSequenced = true;
                t.autoKill = false;
                if (t.loops < 0) t.loops = 1;
                at += t.delay;
                t.delay = t.delayElapsed = 0;
                duration = Math.Max(duration, at + t.FullDuration);
            }
            else duration = Math.Max(duration, at);
            items.Add(new Item { at = at, tween = t, callback = cb });
        }
        internal void Append(Tween t) { float at = duration; Add(at, t, null); lastInsert = at; }
        internal void Join(Tween t) { float at = lastInsert; Add(at, t, null); lastInsert = at; }
        internal void Insert(float at, Tween t) { Add(at, t, null); lastInsert = at; }
        internal void InsertCallback(float at, TweenCallback cb) { Add(at, null, cb); lastInsert = at; }
        internal void AppendInterval(float interval) { lastInsert = duration; duration += interval; }

        internal override void Apply(float eased) { }

        internal override void ApplyAt(float t, bool update, bool withCallbacks)
        {
            if (!sorted) { sorted = true; StableSort(); }
            float pos = EaseCurve.Evaluate(ease, t) * duration;
            foreach (Item it in items.ToArray())
            {
                if (!active) return;
                if (it.at > pos + 1e-6f) continue;
                if (it.callback != null)
                {
                    if (it.fired) continue;
                    it.fired = true;
                    if (withCallbacks) DOTween.Call(it.callback);
                }
                else if (it.tween.active && !(it.tween.isComplete && pos - it.at >= it.tween.FullDuration))
                    it.tween.Goto(Math.Min(pos - it.at, it.tween.FullDuration), update, withCallbacks);
            }
        }

        internal override void ResetLoop()
        {
            foreach (Item it in items)
            {
                it.fired = false;
                if (it.tween != null) { it.tween.isComplete = false; it.tween.completedLoops = 0; it.tween.fullPosition = 0; it.tween.ResetLoop(); }
            }
        }

        internal void KillNested()
        {
            foreach (Item it in items) if (it.tween != null && it.tween.active) DOTween.KillTween(it.tween, false);
        }

        void StableSort()
        {
            var sortedItems = new List<Item>(items);
            for (int i = 1; i < sortedItems.Count; i++)
            {
                Item x = sortedItems[i];
                int j = i - 1;
                while (j >= 0 && sortedItems[j].at > x.at) { sortedItems[j + 1] = sortedItems[j]; j--; }
                sortedItems[j + 1] = x;
            }
            items.Clear();
            items.AddRange(sortedItems);
        }
    }

    static class EaseCurve
    {
        const float Back = 1.70158f;
        internal static float Evaluate(Ease e, float t)
        {
            if (t <= 0f) return 0f;
            if (t >= 1f) return 1f;
            double PI = Math.PI;
            switch (e)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return (float)(1 - Math.Cos(t * PI / 2));
                case Ease.OutSine: return (float)Math.Sin(t * PI / 2);
                case Ease.InOutSine: return (float)(-(Math.Cos(PI * t) - 1) / 2);
                case Ease.InQuad: return t * t;
                case Ease.Unset:
                case Ease.OutQuad: return 1 - (1 - t) * (1 - t);
                case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : 1 - (float)Math.Pow(-2 * t + 2, 2) / 2;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: return 1 - (float)Math.Pow(1 - t, 3);
                case Ease.InOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - (float)Math.Pow(-2 * t + 2, 3) / 2;
                case Ease.InQuart: return t * t * t * t;
                case Ease.OutQuart: return 1 - (float)Math.Pow(1 - t, 4);
                case Ease.InOutQuart: return t < 0.5f ? 8 * t * t * t * t : 1 - (float)Math.Pow(-2 * t + 2, 4) / 2;
                case Ease.InQuint: return t * t * t * t * t;
                case Ease.OutQuint: return 1 - (float)Math.Pow(1 - t, 5);
                case Ease.InOutQuint: return t < 0.5f ? 16 * t * t * t * t * t : 1 - (float)Math.Pow(-2 * t + 2, 5) / 2;
                case Ease.InExpo: return (float)Math.Pow(2, 10 * t - 10);
                case Ease.OutExpo: return 1 - (float)Math.Pow(2, -10 * t);
                case Ease.InOutExpo: return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, -20 * t + 10)) / 2;
                case Ease.InCirc: return 1 - (float)Math.Sqrt(1 - t * t);
                case Ease.OutCirc: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
                case Ease.InOutCirc: return t < 0.5f ? (1 - (float)Math.Sqrt(1 - 4 * t * t)) / 2 : ((float)Math.Sqrt(1 - Math.Pow(-2 * t + 2, 2)) + 1) / 2;
                case Ease.InBack: return (Back + 1) * t * t * t - Back * t * t;
                case Ease.OutBack: { float u = t - 1; return 1 + (Back + 1) * u * u * u + Back * u * u; }
                case Ease.InOutBack:
                {
                    const float c = Back * 1.525f;
                    return t < 0.5f
                        ? (float)(Math.Pow(2 * t, 2) * ((c + 1) * 2 * t - c)) / 2
                        : (float)(Math.Pow(2 * t - 2, 2) * ((c + 1) * (t * 2 - 2) + c) + 2) / 2;
                }
                default: return t;
            }
        }
    }

    // The hidden object of the player loop that moves the tweens.
    sealed class DOTweenComponent : MonoBehaviour
    {
        void Update() { DOTween.ManualUpdate(Time.deltaTime, Time.unscaledDeltaTime); }
    }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static GameObject driver;

        internal static void Call(TweenCallback cb)
        {
            if (cb == null) return;
            try { cb(); }
            catch (Exception e) { Debug.LogWarning("DOTween: an error in a tween callback: " + e); }
        }

        static void EnsureDriver()
        {
            if (driver != null) return;
            driver = new GameObject("[DOTween]");
            UnityEngine.Object.DontDestroyOnLoad(driver);
            driver.AddComponent<DOTweenComponent>();
        }

        internal static T Register<T>(T t, object target) where T : Tween
        {
            EnsureDriver();
            t.target = target;
            t.bornFrame = Time.frameCount;
            tweens.Add(t);
            return t;
        }

        internal static void Detach(Tween t) { tweens.Remove(t); }

        internal static void KillTween(Tween t, bool complete)
        {
            if (!t.active) return;
            if (complete) CompleteTween(t, false);
            if (!t.active) return;
            t.active = t.isPlaying = false;
            tweens.Remove(t);
            if (t is Sequence s) s.KillNested();
        }

        internal static bool CompleteTween(Tween t, bool withCallbacks)
        {
            if (!t.active || t.isComplete || t.loops < 0) return false;
            t.delayElapsed = t.delay;
            t.Goto(t.FullDuration, false, withCallbacks);
            return true;
        }

        // Moves every playing tween (not those made during this frame) by deltaTime.
        public static void ManualUpdate(float deltaTime, float unscaledDeltaTime)
        {
            // Unlike DOTween, where ManualUpdate moves only tweens set to UpdateType.Manual, here
            // it moves every tween, and the hidden driver already calls it each frame, so a call
            // by hand gives all tweens an extra step.
            int now = Time.frameCount;
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.active || t.isSequenced) continue;
                if (t.bornFrame == now) continue;
                if (!ReferenceEquals(t.link, null) && t.link == null) { KillTween(t, false); continue; }
                t.Tick(t.unscaled ? unscaledDeltaTime : deltaTime);
            }
        }

        internal static int Filtered(object target, Func<Tween, bool> op)
        {
            int n = 0;
            foreach (Tween t in tweens.ToArray()) if (t.active && ReferenceEquals(t.target, target) && op(t)) n++;
            return n;
        }

        public static Sequence Sequence() => Register(new Sequence(), null);

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            float current = startValue;
            return Float(() => current, v => { current = v; setter(v); }, endValue, duration, null);
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
            => Vector2Tween(getter, setter, endValue, duration, null, false);

        internal static TweenerCore<float, float, FloatOptions> Float(DOGetter<float> getter, DOSetter<float> setter, float end, float duration, object target)
            => Make<float, float, FloatOptions>(getter, setter, end, duration, target, v => v, (a, b) => a + b, (a, b) => a - b,
                (t, e) => t.startValue + t.changeValue * e);

        internal static TweenerCore<Vector2, Vector2, VectorOptions> Vector2Tween(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 end, float duration, object target, bool snapping)
        {
            var tw = Make<Vector2, Vector2, VectorOptions>(getter, setter, end, duration, target, v => v, (a, b) => a + b, (a, b) => a - b,
                (t, e) => { Vector2 v = t.startValue + t.changeValue * e; return t.plugOptions.snapping ? new Vector2((float)Math.Round(v.x), (float)Math.Round(v.y)) : v; });
            tw.plugOptions.snapping = snapping;
            return tw;
        }

        internal static TweenerCore<Vector3, Vector3, VectorOptions> Vector3Tween(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 end, float duration, object target, bool snapping)
        {
            var tw = Make<Vector3, Vector3, VectorOptions>(getter, setter, end, duration, target, v => v, (a, b) => a + b, (a, b) => a - b,
                (t, e) => { Vector3 v = t.startValue + t.changeValue * e; return t.plugOptions.snapping ? new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z)) : v; });
            tw.plugOptions.snapping = snapping;
            return tw;
        }

        // One axis of a Vector3 (0 x, 1 y, 2 z); the other axes keep their current values.
        internal static TweenerCore<Vector3, Vector3, VectorOptions> AxisTween(DOGetter<Vector3> getter, DOSetter<Vector3> setter, int axis, float end, float duration, object target, bool snapping)
        {
            var endV = new Vector3(axis == 0 ? end : 0, axis == 1 ? end : 0, axis == 2 ? end : 0);
            var tw = Vector3Tween(getter, setter, endV, duration, target, snapping);
            tw.afterStartup = t => { Vector3 v = t.endValue, s = t.startValue; t.endValue = new Vector3(axis == 0 ? v.x : s.x, axis == 1 ? v.y : s.y, axis == 2 ? v.z : s.z); };
            var whole = tw.eval;
            tw.eval = (t, e) =>
            {
                Vector3 v = whole(t, e), cur = t.getter();
                return new Vector3(axis == 0 ? v.x : cur.x, axis == 1 ? v.y : cur.y, axis == 2 ? v.z : cur.z);
            };
            return tw;
        }

        internal static TweenerCore<Vector2, Vector2, VectorOptions> Axis2Tween(DOGetter<Vector2> getter, DOSetter<Vector2> setter, int axis, float end, float duration, object target, bool snapping)
        {
            var endV = new Vector2(axis == 0 ? end : 0, axis == 1 ? end : 0);
            var tw = Vector2Tween(getter, setter, endV, duration, target, snapping);
            tw.afterStartup = t => { Vector2 v = t.endValue, s = t.startValue; t.endValue = new Vector2(axis == 0 ? v.x : s.x, axis == 1 ? v.y : s.y); };
            var whole = tw.eval;
            tw.eval = (t, e) =>
            {
                Vector2 v = whole(t, e), cur = t.getter();
                return new Vector2(axis == 0 ? v.x : cur.x, axis == 1 ? v.y : cur.y);
            };
            return tw;
        }

        internal static TweenerCore<Color, Color, ColorOptions> ColorTween(DOGetter<Color> getter, DOSetter<Color> setter, Color end, float duration, object target)
            => Make<Color, Color, ColorOptions>(getter, setter, end, duration, target, v => v, (a, b) => a + b, (a, b) => a - b,
                (t, e) => t.startValue + t.changeValue * e);

        internal static TweenerCore<Color, Color, ColorOptions> AlphaTween(DOGetter<Color> getter, DOSetter<Color> setter, float end, float duration, object target)
        {
            var tw = Make<Color, Color, ColorOptions>(getter, setter, new Color(0, 0, 0, end), duration, target, v => v, (a, b) => a + b, (a, b) => a - b,
                (t, e) => { Color c = t.getter(); c.a = t.startValue.a + t.changeValue.a * e; return c; });
            tw.plugOptions.alphaOnly = true;
            tw.afterStartup = t => { if (!t.isRelative) t.endValue = new Color(t.startValue.r, t.startValue.g, t.startValue.b, t.endValue.a); };
            return tw;
        }

        internal static TweenerCore<Quaternion, Quaternion, NoOptions> QuaternionTween(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Quaternion end, float duration, object target)
            => Make<Quaternion, Quaternion, NoOptions>(getter, setter, end, duration, target, v => v, (a, b) => a * b, (a, b) => Quaternion.Inverse(a) * b,
                (t, e) => Quaternion.SlerpUnclamped(t.startValue, t.endValue, e));

        internal static TweenerCore<Quaternion, Vector3, QuaternionOptions> EulerTween(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Vector3 end, float duration, object target, RotateMode mode)
        {
            var tw = Make<Quaternion, Vector3, QuaternionOptions>(getter, setter, end, duration, target, q => q.eulerAngles, (a, b) => a + b, (a, b) => a - b,
                (t, e) => Quaternion.Euler(t.startValue + t.changeValue * e));
            tw.plugOptions.rotateMode = mode;
            tw.afterStartup = t =>
            {
                // Only Fast is treated specially. WorldAxisAdd and LocalAxisAdd tween the Euler
                // angles straight from start to end here, whereas DOTween adds the end value as a
                // rotation about world or local axes.
                if (t.isRelative || t.plugOptions.rotateMode != RotateMode.Fast) return;
                Vector3 s = t.startValue, d = t.endValue - s;
                t.endValue = s + new Vector3(Shortest(d.x), Shortest(d.y), Shortest(d.z));
            };
            return tw;
        }

        static float Shortest(float d) { d %= 360f; if (d > 180f) d -= 360f; else if (d < -180f) d += 360f; return d; }

        static TweenerCore<T1, T2, TO> Make<T1, T2, TO>(DOGetter<T1> getter, DOSetter<T1> setter, T2 end, float duration, object target,
            Func<T1, T2> read, Func<T2, T2, T2> add, Func<T2, T2, T2> sub, Func<TweenerCore<T1, T2, TO>, float, T1> eval) where TO : struct
        {
            var t = new TweenerCore<T1, T2, TO> { getter = getter, setter = setter, endValue = end, read = read, add = add, sub = sub, eval = eval };
            t.duration = Math.Max(0f, duration);
            return Register(t, target);
        }
    }

    public static class DOVirtual
    {
        public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
        {
            Sequence s = DOTween.Sequence();
            s.AppendInterval(delay);
            s.onStepComplete = callback;
            s.unscaled = ignoreTimeScale;
            return s;
        }

        public static Tweener Float(float from, float to, float duration, TweenCallback<float> onVirtualUpdate)
            => DOTween.To(v => onVirtualUpdate(v), from, to, duration);
    }

    /// <summary>
    /// There is no SetUpdate here: only DelayedCall can choose unscaled time, whereas DOTween lets
    /// any tween pick its update type and independence from time scale.
    /// </summary>
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { if (t != null && t.active) t.ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { if (t != null && t.active && !t.isSequenced) t.delay = delay; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            if (t == null || !t.active || t.isSequenced) return t;
            t.loops = loops < 0 ? -1 : loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }
        public static T SetLink<T>(this T t, GameObject gameObject) where T : Tween { if (t != null && t.active) t.link = gameObject; return t; }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween { if (t != null && t.active) t.autoKill = autoKillOnCompletion; return t; }
        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween { if (t != null && t.active && !t.startupDone) t.isRelative = isRelative; return t; }
        public static T From<T>(this T t, bool isRelative = false) where T : Tweener { if (t != null && t.active && !t.startupDone) t.MakeFrom(isRelative); return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { if (t != null && t.active) t.onComplete = action; return t; }

        public static Sequence Append(this Sequence s, Tween t) { if (s != null && s.active && t != null) s.Append(t); return s; }
        public static Sequence Join(this Sequence s, Tween t) { if (s != null && s.active && t != null) s.Join(t); return s; }
        public static Sequence Insert(this Sequence s, float atPosition, Tween t) { if (s != null && s.active && t != null) s.Insert(atPosition, t); return s; }
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { if (s != null && s.active && callback != null) s.InsertCallback(s.duration, callback); return s; }
        public static Sequence InsertCallback(this Sequence s, float atPosition, TweenCallback callback) { if (s != null && s.active && callback != null) s.InsertCallback(atPosition, callback); return s; }
        public static Sequence AppendInterval(this Sequence s, float interval) { if (s != null && s.active) s.AppendInterval(interval); return s; }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false) { if (t != null && t.active && !t.isSequenced) DOTween.KillTween(t, complete); }
        public static void Complete(this Tween t, bool withCallbacks = false)
        {
            if (t == null || !t.active || t.isSequenced) return;
            if (DOTween.CompleteTween(t, withCallbacks) && t.autoKill) DOTween.KillTween(t, false);
        }
        public static T Play<T>(this T t) where T : Tween { if (t != null && t.active && !t.isSequenced && !t.isComplete) t.isPlaying = true; return t; }
        public static T Pause<T>(this T t) where T : Tween { if (t != null && t.active && !t.isSequenced) t.isPlaying = false; return t; }
        public static bool IsPlaying(this Tween t) => t != null && t.active && t.isPlaying;
        public static bool IsActive(this Tween t) => t != null && t.active;
    }

    public static class ShortcutExtensions
    {
        public static int DOComplete(this Component target, bool withCallbacks = false)
            => DOTween.Filtered(target, t => { bool c = DOTween.CompleteTween(t, withCallbacks); if (c && t.autoKill) DOTween.KillTween(t, false); return c; });
        public static int DOKill(this Component target, bool complete = false)
            => DOTween.Filtered(target, t => { DOTween.KillTween(t, complete); return true; });

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
            => DOTween.Vector3Tween(() => target.position, v => target.position = v, endValue, duration, target, snapping);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
            => DOTween.AxisTween(() => target.position, v => target.position = v, 1, endValue, duration, target, snapping);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
            => DOTween.Vector3Tween(() => target.localPosition, v => target.localPosition = v, endValue, duration, target, snapping);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
            => DOTween.AxisTween(() => target.localPosition, v => target.localPosition = v, 0, endValue, duration, target, snapping);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
            => DOTween.AxisTween(() => target.localPosition, v => target.localPosition = v, 1, endValue, duration, target, snapping);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
            => DOTween.AxisTween(() => target.localPosition, v => target.localPosition = v, 2, endValue, duration, target, snapping);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
            => DOTween.Vector3Tween(() => target.localScale, v => target.localScale = v, endValue, duration, target, false);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration)
            => DOTween.Vector3Tween(() => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), duration, target, false);
        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
            => DOTween.EulerTween(() => target.rotation, v => target.rotation = v, endValue, duration, target, mode);
        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
            => DOTween.EulerTween(() => target.localRotation, v => target.localRotation = v, endValue, duration, target, mode);
        public static TweenerCore<Quaternion, Quaternion, NoOptions> DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration)
            => DOTween.QuaternionTween(() => target.localRotation, v => target.localRotation = v, endValue, duration, target);

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Material target, Color endValue, float duration)
            => DOTween.ColorTween(() => target.color, v => target.color = v, endValue, duration, target);
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Light target, Color endValue, float duration)
            => DOTween.ColorTween(() => target.color, v => target.color = v, endValue, duration, target);
    }

    public static class DOTweenModuleUI
    {
        public static TweenerCore<float, float, FloatOptions> DOFade(this CanvasGroup target, float endValue, float duration)
            => DOTween.Float(() => target.alpha, v => target.alpha = v, endValue, duration, target);
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this UnityEngine.UI.Graphic target, float endValue, float duration)
            => DOTween.AlphaTween(() => target.color, v => target.color = v, endValue, duration, target);
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this UnityEngine.UI.Graphic target, Color endValue, float duration)
            => DOTween.ColorTween(() => target.color, v => target.color = v, endValue, duration, target);

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
            => DOTween.Vector2Tween(() => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration, target, snapping);
        public static TweenerCore<Vector2, Vector2, VectorOptions> DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
            => DOTween.Axis2Tween(() => target.anchoredPosition, v => target.anchoredPosition = v, 0, endValue, duration, target, snapping);
        public static TweenerCore<Vector2, Vector2, VectorOptions> DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
            => DOTween.Axis2Tween(() => target.anchoredPosition, v => target.anchoredPosition = v, 1, endValue, duration, target, snapping);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOAnchorPos3D(this RectTransform target, Vector3 endValue, float duration, bool snapping = false)
            => DOTween.Vector3Tween(() => target.anchoredPosition3D, v => target.anchoredPosition3D = v, endValue, duration, target, snapping);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOAnchorPos3DX(this RectTransform target, float endValue, float duration, bool snapping = false)
            => DOTween.AxisTween(() => target.anchoredPosition3D, v => target.anchoredPosition3D = v, 0, endValue, duration, target, snapping);
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOAnchorPos3DY(this RectTransform target, float endValue, float duration, bool snapping = false)
            => DOTween.AxisTween(() => target.anchoredPosition3D, v => target.anchoredPosition3D = v, 1, endValue, duration, target, snapping);
    }

    public static class DOTweenModuleSprite
    {
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this SpriteRenderer target, float endValue, float duration)
            => DOTween.AlphaTween(() => target.color, v => target.color = v, endValue, duration, target);
    }

    public static class DOTweenModuleAudio
    {
        public static TweenerCore<float, float, FloatOptions> DOFade(this AudioSource target, float endValue, float duration)
            => DOTween.Float(() => target.volume, v => target.volume = v, endValue < 0 ? 0 : endValue > 1 ? 1 : endValue, duration, target);
    }
}
