// Stand-in for Unity's UnityEngine namespace (core): objects, hierarchy, components, MonoBehaviour lifecycle,
// coroutines, Time, placeholder assets (Resources, AssetBundle) and the player loop that runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal bool destroyed;
        [NonSerialized] internal bool destroyQueued;
        string _name = "";

        public virtual string name { get { return _name; } set { _name = value ?? ""; } }
        public HideFlags hideFlags { get; set; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        public static Object Instantiate(Object original) { return Cloner.Clone(original, null, false); }
        public static Object Instantiate(Object original, Transform parent) { return Cloner.Clone(original, parent, false); }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) { return Cloner.Clone(original, parent, instantiateInWorldSpace); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null, false); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Cloner.Clone(original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Cloner.Clone(original, parent, worldPositionStays); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            PlayerLoop.QueueDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) { if (!ReferenceEquals(obj, null)) Lifecycle.DestroyNow(obj); }
        /// <summary>
        /// The whole root hierarchy of whatever object is passed gets marked here; Unity logs a
        /// warning that DontDestroyOnLoad only works for root GameObjects.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.sceneName = SceneManagement.SceneManager.DontDestroyScene;
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public bool CompareTag(string tag) { return go.tag == tag; }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
        public T[] GetComponentsInParent<T>() { return go.GetComponentsInParent<T>(); }
    }

    public class Behaviour : Component
    {
        internal bool _enabled = true;
        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (go != null && !go.isAsset && go.activeInHierarchy) Lifecycle.EnabledChanged(this, value);
            }
        }
        public bool isActiveAndEnabled { get { return _enabled && go != null && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started, startQueued, onEnabled;
        [NonSerialized] internal List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>
        /// Writes straight to standard error; Unity's print goes through Debug.Log to the console
        /// and the log file.
        /// </summary>
        public static void print(object message) { Console.Error.WriteLine(message); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            if (go == null || !go.activeInHierarchy || destroyed)
            {
                Console.Error.WriteLine("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, routine);
            coroutines.Add(c);
            PlayerLoop.coroutines.Add(c);
            c.Step();
            return c;
        }
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m == null ? null : StartCoroutine((IEnumerator)m.Invoke(this, null));
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null && routine.owner == this) routine.Stop(); }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in coroutines.ToArray()) if (c.stack.Count > 0 && c.stack[0] == routine) c.Stop();
        }
        public void StopCoroutine(string methodName)
        {
            // Matches every coroutine whose methodName equals the string, however it was started;
            // Unity's string overload stops only coroutines that were started with
            // StartCoroutine(string).
            foreach (Coroutine c in coroutines.ToArray()) if (c.methodName == methodName) c.Stop();
        }
        public void StopAllCoroutines() { foreach (Coroutine c in coroutines.ToArray()) c.Stop(); }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.invokes.Add(new PlayerLoop.Invocation { target = this, method = methodName, at = Time.time + time, repeat = repeatRate });
        }
        public void CancelInvoke() { PlayerLoop.invokes.RemoveAll(i => i.target == this); }
        public void CancelInvoke(string methodName) { PlayerLoop.invokes.RemoveAll(i => i.target == this && i.method == methodName); }
        public bool IsInvoking(string methodName) { return PlayerLoop.invokes.Exists(i => i.target == this && i.method == methodName); }
    }

    public class GameObject : Object
    {
        [NonSerialized] internal List<Component> components = new List<Component>();
        [NonSerialized] internal Transform _transform;
        [NonSerialized] internal bool _active = true;
        [NonSerialized] internal bool lenient;
        [NonSerialized] internal bool isAsset;
        [NonSerialized] internal string sceneName;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
        }
        internal GameObject(string name, bool asset, bool rect = false)
        {
            this.name = name;
            isAsset = asset;
            _transform = rect ? new RectTransform() : new Transform();
            _transform.go = this;
            components.Add(_transform);
            if (!asset)
            {
                sceneName = SceneManagement.SceneManager.activeName;
                PlayerLoop.roots.Add(this);
            }
        }

        public Transform transform { get { return _transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is accepted as a tag, and tag lookups never fail on an unknown one; Unity
        /// rejects tags that are not defined in the Tag Manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf { get { return _active; } }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = _transform; t != null; t = t.parentT) if (!t.go._active) return false;
                return !isAsset && !destroyed;
            }
        }
        public SceneManagement.Scene scene { get { return new SceneManagement.Scene(_transform.root.gameObject.sceneName); } }
        public bool CompareTag(string tag) { return this.tag == tag; }

        public void SetActive(bool value)
        {
            if (_active == value) return;
            bool was = activeInHierarchy;
            _active = value;
            bool now = activeInHierarchy;
            if (was != now) Lifecycle.ActiveChanged(this, now);
        }

        internal void Transfer(Component c)
        {
            c.go = this;
            components.Add(c);
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform) || componentType == typeof(RectTransform))
            {
                if (componentType == typeof(RectTransform) && !(_transform is RectTransform)) _transform = _transform.ToRect();
                return _transform;
            }
            string ns = componentType.Namespace ?? "";
            if ((ns.StartsWith("UnityEngine.UI") || ns == "TMPro" || componentType == typeof(Canvas)) && !(_transform is RectTransform)) _transform = _transform.ToRect();
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.go = this;
            components.Add(c);
            if (!isAsset && activeInHierarchy) Lifecycle.Added(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        Component Find(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        Component FindOrAdd(Type type)
        {
            Component c = Find(type);
            // On a lenient object, a missing component is created on request and returned; Unity's
            // GetComponent returns null when no component of the type is present.
            if (c == null && lenient && !Lenient.off) c = Lenient.Add(this, type);
            return c;
        }
        public T GetComponent<T>() { return (T)(object)FindOrAdd(typeof(T)); }
        public Component GetComponent(Type type) { return FindOrAdd(type); }
        public Component GetComponent(string type)
        {
            foreach (Component c in components) if (!c.destroyed && c.GetType().Name == type) return c;
            return null;
        }
        public bool TryGetComponent<T>(out T component) { component = (T)(object)Find(typeof(T)); return component != null; }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray(); }
        public Component[] GetComponents(Type type) { return components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }

        internal IEnumerable<GameObject> Subtree(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (Transform t in _transform.children.ToArray())
                foreach (GameObject g in t.go.Subtree(includeInactive)) yield return g;
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            foreach (GameObject g in Subtree(includeInactive))
            {
                Component c = g.Find(typeof(T));
                if (c != null) return (T)(object)c;
            }
            // When nothing in the subtree matches, a lenient object gets the component added to
            // itself; Unity returns null.
            return lenient && !Lenient.off ? (T)(object)Lenient.Add(this, typeof(T)) : default(T);
        }
        public Component GetComponentInChildren(Type type) { return (Component)typeof(GameObject).GetMethod("GetComponentInChildren", Type.EmptyTypes).MakeGenericMethod(type).Invoke(this, null); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return Subtree(includeInactive).SelectMany(g => g.components.Where(c => !c.destroyed && c is T)).Cast<T>().ToArray();
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = _transform; t != null; t = t.parentT)
            {
                if (!t.go.activeInHierarchy) continue;
                Component c = t.go.Find(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return default(T);
        }
        /// <summary>
        /// Walks every ancestor, active or not; Unity's parameterless GetComponentsInParent leaves
        /// out components on inactive GameObjects.
        /// </summary>
        public T[] GetComponentsInParent<T>()
        {
            List<T> l = new List<T>();
            for (Transform t = _transform; t != null; t = t.parentT) l.AddRange(t.go.components.Where(c => !c.destroyed && c is T).Cast<T>());
            return l.ToArray();
        }

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool rooted = name.StartsWith("/");
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            if (slash < 0) return PlayerLoop.AllActive().FirstOrDefault(g => g.name == path && (!rooted || g.transform.parentT == null));
            string first = path.Substring(0, slash);
            foreach (GameObject g in PlayerLoop.AllActive().Where(g => g.name == first && (!rooted || g.transform.parentT == null)).ToList())
            {
                Transform t = g.transform.Find(path.Substring(slash + 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
        public static GameObject FindWithTag(string tag) { return PlayerLoop.AllActive().FirstOrDefault(g => g.tag == tag); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return PlayerLoop.AllActive().Where(g => g.tag == tag).ToArray(); }
    }

    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform parentT;
        [NonSerialized] internal List<Transform> children = new List<Transform>();

        internal Vector3 lpos, lscale = new Vector3(1f, 1f, 1f), leuler;
        internal Quaternion lrot = new Quaternion(0f, 0f, 0f, 1f);

        protected internal Transform() { }

        public Vector3 localPosition { get { return lpos; } set { lpos = value; } }
        public Vector3 localScale { get { return lscale; } set { lscale = value; } }
        public Quaternion localRotation { get { return lrot; } set { lrot = value; leuler = Geo.Euler(value); } }
        public Vector3 localEulerAngles { get { return leuler; } set { leuler = value; lrot = Geo.Quat(value); } }
        public Quaternion rotation
        {
            get { return parentT == null ? lrot : Geo.Mul(parentT.rotation, lrot); }
            set { localRotation = parentT == null ? value : Geo.Mul(Geo.Inv(parentT.rotation), value); }
        }
        public Vector3 eulerAngles { get { return parentT == null ? leuler : Geo.Euler(rotation); } set { rotation = Geo.Quat(value); } }
        public Vector3 lossyScale { get { return parentT == null ? lscale : Geo.Scale(parentT.lossyScale, lscale); } }
        public Vector3 position
        {
            get { return parentT == null ? lpos : parentT.TransformPoint(lpos); }
            set { lpos = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }
        public Vector3 TransformPoint(Vector3 p) { return Geo.Add(position, Geo.Rot(rotation, Geo.Scale(lossyScale, p))); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale, d = Geo.Rot(Geo.Inv(rotation), Geo.Add(p, Geo.Scale(position, new Vector3(-1f, -1f, -1f))));
            return new Vector3(s.x == 0f ? 0f : d.x / s.x, s.y == 0f ? 0f : d.y / s.y, s.z == 0f ? 0f : d.z / s.z);
        }
        public void SetPositionAndRotation(Vector3 position, Quaternion rotation) { this.position = position; this.rotation = rotation; }
        public void Translate(Vector3 translation) { position = Geo.Add(position, Geo.Rot(rotation, translation)); }
        public void Rotate(Vector3 eulers) { localRotation = Geo.Mul(lrot, Geo.Quat(eulers)); }

        internal RectTransform ToRect()
        {
            RectTransform r = new RectTransform();
            r.go = go; r.parentT = parentT; r.children = children; r.lpos = lpos; r.lrot = lrot; r.leuler = leuler; r.lscale = lscale;
            foreach (Transform c in children) c.parentT = r;
            if (parentT != null) parentT.children[parentT.children.IndexOf(this)] = r;
            go.components[go.components.IndexOf(this)] = r;
            return r;
        }

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public int childCount { get { return children.Count; } }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        public void SetParent(Transform parent) { SetParent(parent, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentT) return;
            for (Transform t = p; t != null; t = t.parentT) if (t == this) return;
            bool was = go.activeInHierarchy;
            Vector3 wp = position, ws = lossyScale;
            Quaternion wr = rotation;
            if (parentT != null) parentT.children.Remove(this);
            else PlayerLoop.roots.Remove(go);
            parentT = p;
            if (p != null) p.children.Add(this);
            else if (!go.isAsset) { PlayerLoop.roots.Add(go); go.sceneName = SceneManagement.SceneManager.activeName; }
            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                Vector3 ps = p == null ? new Vector3(1f, 1f, 1f) : p.lossyScale;
                lscale = new Vector3(ps.x == 0f ? 0f : ws.x / ps.x, ps.y == 0f ? 0f : ws.y / ps.y, ps.z == 0f ? 0f : ws.z / ps.z);
            }
            bool now = go.activeInHierarchy;
            if (was != now) Lifecycle.ActiveChanged(go, now);
        }

        public Transform GetChild(int index)
        {
            // On a lenient object, an index below 64 that is past the end creates placeholder
            // children up to that index; Unity throws for any index past the last child.
            if (go.lenient && !Lenient.off && index >= children.Count && index < 64)
                while (children.Count <= index) Lenient.Child(this, go.name + "_" + children.Count);
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }
        public Transform Find(string n)
        {
            if (n == null) return null;
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = part == ".." ? t.parentT : t.children.FirstOrDefault(c => c.go.name == part);
                // On a lenient object, a missing name creates a placeholder child instead of
                // returning null as Unity does.
                if (next == null && t.go.lenient && !Lenient.off && part != "..") next = Lenient.Child(t, part);
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        public Transform FindChild(string n) { return Find(n); }
        public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.parentT) if (t == p) return true; return false; }

        public int GetSiblingIndex() { return parentT != null ? parentT.children.IndexOf(this) : PlayerLoop.roots.IndexOf(go); }
        /// <summary>
        /// A root Transform keeps its place here; in Unity, SetSiblingIndex also reorders root
        /// objects within their scene.
        /// </summary>
        public void SetSiblingIndex(int index)
        {
            List<Transform> l = parentT != null ? parentT.children : null;
            if (l == null) return;
            l.Remove(this);
            l.Insert(Math.Max(0, Math.Min(index, l.Count)), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
        public void DetachChildren() { foreach (Transform c in children.ToArray()) c.SetParent(null); }
    }

    public class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }
        public enum Edge { Left, Right, Top, Bottom }

        Vector2 size = new Vector2(100f, 100f), amin = new Vector2(0.5f, 0.5f), amax = new Vector2(0.5f, 0.5f), piv = new Vector2(0.5f, 0.5f);

        public Vector2 anchoredPosition { get { return new Vector2(lpos.x, lpos.y); } set { lpos = new Vector3(value.x, value.y, lpos.z); } }
        public Vector3 anchoredPosition3D { get { return lpos; } set { lpos = value; } }
        public Vector2 sizeDelta { get { return size; } set { size = value; } }
        public Vector2 anchorMin { get { return amin; } set { amin = value; } }
        public Vector2 anchorMax { get { return amax; } set { amax = value; } }
        public Vector2 pivot { get { return piv; } set { piv = value; } }
        Vector2 ParentSize()
        {
            RectTransform p = parentT as RectTransform;
            if (p == null) return new Vector2(0f, 0f);
            Rect r = p.rect;
            return new Vector2(r.width, r.height);
        }
        public Rect rect
        {
            get
            {
                Vector2 ps = ParentSize();
                float w = ps.x * (amax.x - amin.x) + size.x, h = ps.y * (amax.y - amin.y) + size.y;
                return new Rect(-piv.x * w, -piv.y * h, w, h);
            }
        }
        public Vector2 offsetMin
        {
            get { return new Vector2(lpos.x - size.x * piv.x, lpos.y - size.y * piv.y); }
            set
            {
                Vector2 o = offsetMin, d = new Vector2(value.x - o.x, value.y - o.y);
                size = new Vector2(size.x - d.x, size.y - d.y);
                anchoredPosition = new Vector2(lpos.x + d.x * (1f - piv.x), lpos.y + d.y * (1f - piv.y));
            }
        }
        public Vector2 offsetMax
        {
            get { return new Vector2(lpos.x + size.x * (1f - piv.x), lpos.y + size.y * (1f - piv.y)); }
            set
            {
                Vector2 o = offsetMax, d = new Vector2(value.x - o.x, value.y - o.y);
                size = new Vector2(size.x + d.x, size.y + d.y);
                anchoredPosition = new Vector2(lpos.x + d.x * piv.x, lpos.y + d.y * piv.y);
            }
        }
        public void SetSizeWithCurrentAnchors(Axis axis, float s)
        {
            Vector2 ps = ParentSize();
            if (axis == Axis.Horizontal) size = new Vector2(s - ps.x * (amax.x - amin.x), size.y);
            else size = new Vector2(size.x, s - ps.y * (amax.y - amin.y));
        }
    }

    static class Geo
    {
        const double Rad = Math.PI / 180.0;
        internal static Vector3 Add(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        internal static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        internal static Quaternion Mul(Quaternion a, Quaternion b)
        {
            return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }
        internal static Quaternion Inv(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
        internal static Vector3 Rot(Quaternion q, Vector3 v)
        {
            Quaternion r = Mul(Mul(q, new Quaternion(v.x, v.y, v.z, 0f)), Inv(q));
            return new Vector3(r.x, r.y, r.z);
        }
        internal static Quaternion Quat(Vector3 e)
        {
            double cx = Math.Cos(e.x * Rad / 2), sx = Math.Sin(e.x * Rad / 2), cy = Math.Cos(e.y * Rad / 2), sy = Math.Sin(e.y * Rad / 2);
            double cz = Math.Cos(e.z * Rad / 2), sz = Math.Sin(e.z * Rad / 2);
            return new Quaternion((float)(sx * cy * cz + cx * sy * sz), (float)(cx * sy * cz - sx * cy * sz),
                (float)(cx * cy * sz - sx * sy * cz), (float)(cx * cy * cz + sx * sy * sz));
        }
        internal static Vector3 Euler(Quaternion q)
        {
            double sinx = 2 * (q.w * q.x - q.y * q.z);
            double x = Math.Abs(sinx) >= 1 ? Math.PI / 2 * Math.Sign(sinx) : Math.Asin(sinx);
            double y = Math.Atan2(2 * (q.w * q.y + q.x * q.z), 1 - 2 * (q.x * q.x + q.y * q.y));
            double z = Math.Atan2(2 * (q.w * q.z + q.x * q.y), 1 - 2 * (q.x * q.x + q.z * q.z));
            return new Vector3(Deg(x), Deg(y), Deg(z));
        }
        static float Deg(double r) { double d = r / Rad % 360; if (d < 0) d += 360; if (d > 359.9999) d = 0; return (float)Math.Round(d, 4); }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    static class Lenient
    {
        internal static bool off;
        internal static Transform Child(Transform parent, string name)
        {
            GameObject g = new GameObject(name, parent.go.isAsset, parent is RectTransform);
            g.lenient = true;
            if (name == "Canvas") g.AddComponent<Canvas>(); // the name Unity's editor gives a new Canvas
            g.transform.SetParent(parent, false);
            return g.transform;
        }
        internal static Component Add(GameObject go, Type t)
        {
            t = t.IsInterface ? null : Blank.Concrete(t);
            if (t == null || !typeof(Component).IsAssignableFrom(t)) return null;
            return go.AddComponent(t);
        }
    }
}

namespace UnityEngine
{
    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float until;
        /// <summary>
        /// The deadline is measured in simulated unscaled time, which advances one frameStep per
        /// frame, so the wait lasts a fixed number of frames; Unity measures wall-clock time.
        /// </summary>
        public WaitForSecondsRealtime(float time) { until = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting { get { return Time.realtimeSinceStartup < until; } }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return !predicate(); } }
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return predicate(); } }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal List<IEnumerator> stack = new List<IEnumerator>();
        internal string methodName;
        internal bool done, endOfFrame;
        internal float resumeAt = -1f;
        internal Coroutine waitFor;
        internal AsyncOperation waitOp;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Add(routine);
            string n = routine.GetType().Name;
            if (n.StartsWith("<") && n.IndexOf('>') > 1) methodName = n.Substring(1, n.IndexOf('>') - 1);
        }

        internal void Stop()
        {
            done = true;
            owner.coroutines.Remove(this);
        }

        internal bool Ready(bool endPhase)
        {
            if (done) return false;
            if (endOfFrame) return endPhase;
            if (endPhase) return false;
            if (resumeAt >= 0f) return Time.time >= resumeAt - 1e-5f;
            if (waitFor != null) return waitFor.done;
            if (waitOp != null) return waitOp.isDone;
            return true;
        }

        internal void Step()
        {
            endOfFrame = false; resumeAt = -1f; waitFor = null; waitOp = null;
            while (!done)
            {
                IEnumerator top = stack[stack.Count - 1];
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Lifecycle.Report(e, owner); Stop(); return; }
                if (done) return;
                if (!more)
                {
                    stack.RemoveAt(stack.Count - 1);
                    if (stack.Count == 0) { Stop(); return; }
                    continue;
                }
                object y = top.Current;
                if (y is WaitForSeconds w) { resumeAt = Time.time + w.seconds; return; }
                if (y is WaitForEndOfFrame) { endOfFrame = true; return; }
                if (y is Coroutine c) { if (!c.done) { waitFor = c; return; } continue; }
                if (y is AsyncOperation op) { if (!op.isDone) { waitOp = op; return; } continue; }
                if (y is CustomYieldInstruction ci) { if (ci.keepWaiting) { stack.Add(ci); return; } continue; }
                if (y is IEnumerator nested) { stack.Add(nested); continue; }
                // A WaitForFixedUpdate, null or any other unhandled value resumes on the next
                // frame's coroutine pass after Update; Unity resumes a WaitForFixedUpdate right
                // after the next FixedUpdate.
                return;
            }
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal Action onDone;
        internal int frameReady;
        internal bool finished;
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
        public float progress { get { return finished ? 1f : Time.frameCount >= frameReady ? 0.9f : 0f; } }
        public bool isDone { get { return finished; } }
        /// <summary>
        /// A handler added after the operation has finished is never called here; Unity invokes
        /// such a handler at once.
        /// </summary>
        public event Action<AsyncOperation> completed;
        internal AsyncOperation(Action onDone)
        {
            this.onDone = onDone;
            frameReady = Time.frameCount + 1;
            PlayerLoop.operations.Add(this);
        }
        internal bool Tick()
        {
            if (finished || Time.frameCount < frameReady || !allowSceneActivation) return finished;
            finished = true;
            onDone?.Invoke();
            completed?.Invoke(this);
            return true;
        }
    }

    public static class Time
    {
        public const float frameStep = 1f / 30f;
        static float scale = 1f;
        public static float time { get; internal set; }
        /// <summary>
        /// deltaTime is always frameStep times timeScale, so game time advances exactly 1/30 s per
        /// frame, and 30 frames make one second whatever the real frame rate; Unity measures the
        /// real time between frames.
        /// </summary>
        public static float deltaTime { get; internal set; } = frameStep;
        public static float unscaledTime { get; internal set; }
        public static float unscaledDeltaTime { get { return frameStep; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// fixedTime equals time and FixedUpdate is sent once per frame, so fixedDeltaTime has no
        /// effect on the loop; Unity runs FixedUpdate as many times per frame as fixedDeltaTime
        /// steps fit into the elapsed time.
        /// </summary>
        public static float fixedTime { get { return time; } }
        /// <summary>
        /// Never reset by a scene load here, unlike Unity, which restarts it when a new level is
        /// loaded.
        /// </summary>
        public static float timeSinceLevelLoad { get { return time; } }
        /// <summary>
        /// Also simulated: it returns unscaledTime, not the real time since startup as Unity does.
        /// </summary>
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static int frameCount { get; internal set; }
        public static float timeScale { get { return scale; } set { scale = Math.Max(0f, value); } }
        internal static void Advance()
        {
            frameCount++;
            unscaledTime += frameStep;
            deltaTime = frameStep * scale;
            time += deltaTime;
        }
    }

    static class Lifecycle
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();

        internal static bool Has(MonoBehaviour b, string message) { return Method(b.GetType(), message) != null; }

        static MethodInfo Method(Type t, string message)
        {
            if (cache.TryGetValue((t, message), out MethodInfo m)) return m;
            for (Type k = t; k != null && k != typeof(MonoBehaviour) && m == null; k = k.BaseType)
                m = k.GetMethods(Flags | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == message && x.GetParameters().Length == 0 && !x.IsGenericMethod);
            cache[(t, message)] = m;
            return m;
        }

        internal static void Send(MonoBehaviour b, string message)
        {
            MethodInfo m = Method(b.GetType(), message);
            if (m == null) return;
            try
            {
                object r = m.Invoke(b, null);
                if (r is IEnumerator e && b.go != null && b.go.activeInHierarchy) b.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Report(e.InnerException, b); }
        }

        internal static void Report(Exception e, Object context)
        {
            Console.Error.WriteLine("Exception" + (ReferenceEquals(context, null) ? "" : " in " + context.GetType().Name + " on '" + context.name + "'") + ": " + e);
        }

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour b) { Awake(b); if (b._enabled) Enable(b); }
        }

        static void Awake(MonoBehaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            PlayerLoop.behaviours.Add(b);
            Send(b, "Awake");
        }

        static void Enable(MonoBehaviour b)
        {
            if (b.onEnabled || b.destroyed) return;
            b.onEnabled = true;
            if (!b.started && !b.startQueued) { b.startQueued = true; PlayerLoop.pendingStart.Add(b); }
            Send(b, "OnEnable");
        }

        static void Disable(MonoBehaviour b)
        {
            if (!b.onEnabled) return;
            b.onEnabled = false;
            Send(b, "OnDisable");
        }

        internal static void EnabledChanged(Behaviour c, bool on)
        {
            if (c is MonoBehaviour b && b.awoken) { if (on) Enable(b); else Disable(b); }
        }

        internal static void ActiveChanged(GameObject go, bool on)
        {
            if (on)
            {
                foreach (GameObject g in go.Subtree(false).ToList())
                    foreach (Component c in g.components.ToArray())
                        if (c is MonoBehaviour b && !b.destroyed && g.activeInHierarchy)
                        {
                            Awake(b);
                            if (b._enabled && g.activeInHierarchy) Enable(b);
                        }
            }
            else
            {
                foreach (GameObject g in Subtree(go).ToList())
                    foreach (Component c in g.components.ToArray())
                        if (c is MonoBehaviour b)
                        {
                            Disable(b);
                            b.StopAllCoroutines();
                        }
            }
        }

        static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (Transform t in go.transform.children.ToArray())
                foreach (GameObject g in Subtree(t.go)) yield return g;
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                List<GameObject> all = Subtree(go).ToList();
                if (go.activeInHierarchy)
                    foreach (GameObject g in all)
                        foreach (Component c in g.components.ToArray())
                            if (c is MonoBehaviour b) Disable(b);
                foreach (GameObject g in all)
                    foreach (Component c in g.components.ToArray())
                        DestroyComponent(c);
                if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
                PlayerLoop.roots.Remove(go);
                foreach (GameObject g in all) g.destroyed = true;
            }
            else if (obj is Transform) { DestroyNow(((Transform)obj).go); }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour b) Disable(b);
                DestroyComponent(c);
                c.go?.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour b)
            {
                b.StopAllCoroutines();
                PlayerLoop.invokes.RemoveAll(i => i.target == b);
                if (b.awoken) Send(b, "OnDestroy");
                PlayerLoop.behaviours.Remove(b);
            }
            c.destroyed = true;
        }
    }
}

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal class Invocation { internal MonoBehaviour target; internal string method; internal float at, repeat; }
        class Doomed { internal Object obj; internal float at; }

        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<Invocation> invokes = new List<Invocation>();
        internal static List<AsyncOperation> operations = new List<AsyncOperation>();
        static List<Doomed> doomed = new List<Doomed>();
        static List<KeyValuePair<float, Action>> later = new List<KeyValuePair<float, Action>>();

        internal static void Later(Action a, float delay = 0f) { later.Add(new KeyValuePair<float, Action>(Time.time + delay, a)); }

        static void Laters()
        {
            foreach (KeyValuePair<float, Action> l in later.ToArray())
            {
                if (Time.time < l.Key - 1e-5f) continue;
                later.Remove(l);
                try { l.Value(); } catch (Exception e) { Lifecycle.Report(e, null); }
            }
        }
        internal static bool quitting;
        static bool Quitting { get { return quitting || Application.isQuitting; } }

        internal static void QueueDestroy(Object obj, float t)
        {
            obj.destroyQueued = true;
            doomed.Add(new Doomed { obj = obj, at = Time.time + t });
        }

        internal static IEnumerable<GameObject> AllActive()
        {
            foreach (GameObject r in roots.ToArray())
                foreach (GameObject g in r.Subtree(false)) yield return g;
        }

        static bool Live(MonoBehaviour b) { return !b.destroyed && b._enabled && b.go != null && b.go.activeInHierarchy; }

        static void Starts()
        {
            while (pendingStart.Count > 0)
            {
                MonoBehaviour[] batch = pendingStart.ToArray();
                pendingStart.Clear();
                foreach (MonoBehaviour b in batch)
                {
                    b.startQueued = false;
                    if (b.started || b.destroyed) continue;
                    if (!Live(b)) continue;
                    b.started = true;
                    Lifecycle.Send(b, "Start");
                }
            }
        }

        static void Message(string message)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && Live(b)) Lifecycle.Send(b, message);
        }

        static void Coroutines(bool endPhase)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.Ready(endPhase)) c.Step();
            }
            coroutines.RemoveAll(c => c.done);
        }

        static void Invokes()
        {
            foreach (Invocation i in invokes.ToArray())
            {
                if (Time.time < i.at - 1e-5f || !invokes.Contains(i)) continue;
                if (i.repeat > 0f) i.at += i.repeat; else invokes.Remove(i);
                if (i.target.destroyed) { invokes.Remove(i); continue; }
                MethodInfo m = i.target.GetType().GetMethod(i.method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                try { m?.Invoke(i.target, null); }
                catch (TargetInvocationException e) { Lifecycle.Report(e.InnerException, i.target); }
            }
        }

        static void Destroys()
        {
            foreach (Doomed d in doomed.ToArray())
            {
                if (Time.time < d.at - 1e-5f) continue;
                doomed.Remove(d);
                Lifecycle.DestroyNow(d.obj);
            }
        }

        static void Frame()
        {
            Time.Advance();
            Starts();
            Message("FixedUpdate");
            Starts();
            Message("Update");
            Invokes();
            Laters();
            Coroutines(false);
            foreach (AsyncOperation op in operations.ToArray())
            {
                try { if (op.Tick()) operations.Remove(op); }
                catch (Exception e) { operations.Remove(op); Lifecycle.Report(e, null); }
            }
            Starts();
            Message("LateUpdate");
            Coroutines(true);
            Destroys();
        }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n && !Quitting; i++) Frame();
        }

        public static void RunSeconds(float s)
        {
            RunFrames((int)Math.Ceiling(s / Time.frameStep - 1e-4));
        }

        internal static void Quit()
        {
            if (quitting) return;
            quitting = true;
            foreach (MonoBehaviour b in behaviours.ToArray()) if (!b.destroyed) Lifecycle.Send(b, "OnApplicationQuit");
            Application.Quit();
        }

        public static void Run(System.IO.TextReader input, System.IO.TextWriter output)
        {
            Frame();
            string line;
            while (!Quitting && (line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                int sp = line.IndexOf(' ');
                string cmd = sp < 0 ? line : line.Substring(0, sp);
                string arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
                try
                {
                    if (!Command(cmd, arg, output)) break;
                }
                catch (Exception e) { Lifecycle.Report(e, null); }
                output.Flush();
            }
            Quit();
            output.Flush();
        }

        static bool Command(string cmd, string arg, System.IO.TextWriter output)
        {
            switch (cmd)
            {
                case "quit":
                    return false;
                case "wait":
                    float s;
                    if (!float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out s)) s = 0f;
                    Paced(Math.Max(1, (int)Math.Ceiling(s / Time.frameStep - 1e-4)));
                    return true;
                case "screen":
                    Screen(output);
                    return true;
                case "click":
                case "press":
                case "type":
                    {
                        string path = arg, text = null;
                        float held = 0f;
                        if (cmd == "press")
                        {
                            int sp = arg.LastIndexOf(' ');
                            float.TryParse(arg.Substring(sp + 1), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out held);
                            path = sp < 0 ? arg : arg.Substring(0, sp);
                        }
                        GameObject go = Resolve(path);
                        if (go == null && cmd == "type")
                        {
                            for (int i = arg.IndexOf(' '); i > 0 && go == null; i = arg.IndexOf(' ', i + 1))
                            {
                                go = Resolve(arg.Substring(0, i));
                                if (go != null) { path = arg.Substring(0, i); text = arg.Substring(i + 1); }
                            }
                        }
                        if (go == null) { output.WriteLine(cmd + ": no active object " + arg); return true; }
                        bool ok = cmd == "type" ? Ui(() => EventSystems.EventSystem.Type(go, text ?? ""), go)
                            : Ui(() => EventSystems.EventSystem.Click(go, held), go) || (Input.pressed != null && Input.pressed.gameObject == go);
                        output.WriteLine(cmd + " " + PathOf(go, true) + (ok ? "" : ": nothing took it"));
                        Paced(1);
                        return true;
                    }
                default:
                    output.WriteLine("unknown command: " + cmd + " (click PATH, press PATH SECONDS, type PATH TEXT, screen, wait SECONDS, quit)");
                    return true;
            }
        }

        static T Ui<T>(Func<T> call, GameObject go)
        {
            bool was = Lenient.off;
            Lenient.off = true;
            try { return call(); }
            catch (Exception e) { Lifecycle.Report(e, go); return default(T); }
            finally { Lenient.off = was; }
        }

        internal static void Paced(int frames)
        {
            System.Diagnostics.Stopwatch w = System.Diagnostics.Stopwatch.StartNew();
            for (int i = 0; i < frames && !Quitting; i++)
            {
                Frame();
                int ahead = (int)((i + 1) * 1000 / 30 - w.ElapsedMilliseconds);
                if (ahead > 0) System.Threading.Thread.Sleep(ahead);
            }
        }

        // Indexed, the i-th (from 1) of the active siblings that share a name is Name[i] (the first stays plain Name).
        internal static string PathOf(GameObject go, bool indexed = false)
        {
            string p = null;
            for (Transform t = go.transform; t != null; t = t.parentT)
            {
                int i = !indexed || t.parentT == null ? 1 : t.parentT.children.TakeWhile(c => c != t).Count(c => c.go.name == t.go.name && c.go.activeSelf) + 1;
                p = t.go.name + (i > 1 ? "[" + i + "]" : "") + (p == null ? "" : "/" + p);
            }
            return p;
        }

        static GameObject Resolve(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            path = System.Text.RegularExpressions.Regex.Replace(path, @"\[1\](?=/|$)", "");
            List<GameObject> all = AllActive().ToList();
            return all.FirstOrDefault(g => PathOf(g, true) == path)
                ?? all.FirstOrDefault(g => PathOf(g, true).EndsWith("/" + path) && Ui(() => EventSystems.EventSystem.TakesClick(g), g))
                ?? all.FirstOrDefault(g => PathOf(g, true).EndsWith("/" + path));
        }

        static void Screen(System.IO.TextWriter output)
        {
            int n = 0;
            foreach (GameObject r in roots.ToArray())
                foreach (GameObject g in r.Subtree(false))
                {
                    if (g.GetComponentInParent<Canvas>() == null) continue;
                    string text = Ui(() => EventSystems.EventSystem.TextOf(g), g);
                    bool click = Ui(() => EventSystems.EventSystem.TakesClick(g), g);
                    if (text == null && !click) continue;
                    output.WriteLine((click ? "[click] " : "        ") + PathOf(g) + (text != null ? " \"" + text.Replace("\n", "\\n") + "\"" : ""));
                    n++;
                }
            output.WriteLine("-- " + n + " on screen");
        }
    }
}

namespace UnityEngine
{
    static class Cloner
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static Assembly engine = typeof(Object).Assembly;

        internal static Object Clone(Object original, Transform parent, bool worldStays)
        {
            if (ReferenceEquals(original, null) || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (original is Material mat) return new Material(mat) { name = original.name + "(Clone)" };
            if (src == null)
            {
                Object o = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, o, new Dictionary<Object, Object>());
                o.name = original.name + "(Clone)";
                return o;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = Build(src, map, null);
            foreach (KeyValuePair<Object, Object> p in map.ToList())
                if (p.Key is Component) CopyFields(p.Key, p.Value, map);
            copy.name = src.name + "(Clone)";
            copy.transform.SetParent(parent, worldStays);
            if (copy.activeInHierarchy) Lifecycle.ActiveChanged(copy, true);
            return original is GameObject ? copy : map[original];
        }

        static GameObject Build(GameObject src, Dictionary<Object, Object> map, Transform parent)
        {
            GameObject g = new GameObject(src.name, true, src.transform is RectTransform);
            g.isAsset = false;
            g._active = src._active;
            g.tag = src.tag;
            g.layer = src.layer;
            g.lenient = src.lenient;
            map[src] = g;
            map[src.transform] = g.transform;
            if (parent != null) { g.transform.parentT = parent; parent.children.Add(g.transform); }
            else { g.sceneName = SceneManagement.SceneManager.activeName; PlayerLoop.roots.Add(g); }
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = g;
                g.components.Add(n);
                map[c] = n;
            }
            foreach (Transform t in src.transform.children) Build(t.go, map, g.transform);
            return g;
        }

        static bool Serialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            if (f.DeclaringType.Assembly == engine) return true;
            return f.IsPublic || f.GetCustomAttributes(false).Any(a => a.GetType().Name == "SerializeField" || a.GetType().Name == "SerializeReference");
        }

        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (!Serialized(f)) continue;
                    object v = f.GetValue(from);
                    if (Convert(v, f.FieldType, map, out object nv)) f.SetValue(to, nv);
                }
        }

        static bool Convert(object v, Type type, Dictionary<Object, Object> map, out object result)
        {
            result = v;
            if (v == null) return !typeof(Delegate).IsAssignableFrom(type);
            Type vt = v.GetType();
            if (v is Delegate) return false;
            if (v is Object o) { if (map.TryGetValue(o, out Object m)) result = m; return true; }
            if (vt.IsPrimitive || vt.IsEnum || v is string || v is decimal) return true;
            if (vt.IsValueType) return true;
            if (vt.IsArray)
            {
                Array a = (Array)v;
                Type et = vt.GetElementType();
                if (a.Rank != 1) return true;
                Array na = Array.CreateInstance(et, a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    if (!Convert(a.GetValue(i), et, map, out object e)) return false;
                    na.SetValue(e, i);
                }
                result = na;
                return true;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type et = vt.GetGenericArguments()[0];
                IList l = (IList)Activator.CreateInstance(vt);
                foreach (object x in (IList)v)
                {
                    if (!Convert(x, et, map, out object e)) return false;
                    l.Add(e);
                }
                result = l;
                return true;
            }
            if (vt.IsDefined(typeof(SerializableAttribute), false) && !typeof(IEnumerable).IsAssignableFrom(vt) && vt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                object n = Activator.CreateInstance(vt, true);
                CopyFields(v, n, map);
                result = n;
                return true;
            }
            return false;
        }
    }
}

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        /// <summary>
        /// With no enabled camera tagged MainCamera, this falls back to the first enabled camera;
        /// Unity's Camera.main returns null in that case.
        /// </summary>
        public static Camera main { get { return allCameras.FirstOrDefault(c => c.gameObject.tag == "MainCamera") ?? allCameras.FirstOrDefault(); } }
        public static Camera[] allCameras { get { return PlayerLoop.AllActive().SelectMany(g => g.GetComponents<Camera>()).Where(c => c.enabled).ToArray(); } }
        public float fieldOfView { get; set; } = 60f;
        public RenderTexture targetTexture { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; }
        public float depth { get; set; }
        public Color backgroundColor { get; set; }
        public int cullingMask { get; set; } = -1;
        /// <summary>
        /// Both conversions return the point unchanged, and ScreenPointToRay casts straight along
        /// +z from the screen point at z -1000; Unity projects through the camera's position,
        /// rotation and lens.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
        public Ray ScreenPointToRay(Vector3 pos) { return new Ray(new Vector3(pos.x, pos.y, -1000f), new Vector3(0f, 0f, 1f)) { camera = this }; }
    }

    public sealed class Canvas : Behaviour
    {
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
        public Camera worldCamera { get; set; }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; } = 2;
        public virtual int height { get; set; } = 2;
    }
    public sealed class Texture2D : Texture
    {
        Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
    public class RenderTexture : Texture
    {
        RenderTexture() { }
        public int depth { get; set; }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
    }
    public sealed class Sprite : Object
    {
        Sprite() { }
        public Texture2D texture { get; internal set; }
        /// <summary>
        /// Always 100 by 100 at the origin; Unity's Sprite.rect is the sprite's area within its
        /// texture.
        /// </summary>
        public Rect rect { get { return new Rect(0f, 0f, 100f, 100f); } }
    }
    public sealed class Shader : Object
    {
        Shader() { }
        public bool isSupported { get { return true; } }
        /// <summary>
        /// Any name gives a new shader here, so a search never fails; Unity returns null when no
        /// shader has that name.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();
        Dictionary<string, Color> colors = new Dictionary<string, Color>();
        Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        Material() { }
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            Cloner.CopyFields(source, this, new Dictionary<Object, Object>());
            floats = new Dictionary<string, float>(source.floats);
            colors = new Dictionary<string, Color>(source.colors);
            textures = new Dictionary<string, Texture>(source.textures);
            name = source.name;
        }
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0f; }
        public void SetInt(string name, int value) { floats[name] = value; }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public void SetColor(string name, Color value) { colors[name] = value; }
        public Color GetColor(string name) { return colors.TryGetValue(name, out Color v) ? v : name == "_Color" ? new Color(1f, 1f, 1f, 1f) : default(Color); }
        public void SetTexture(string name, Texture value) { textures[name] = value; }
        public Texture GetTexture(string name) { return textures.TryGetValue(name, out Texture v) ? v : null; }
        /// <summary>
        /// Always true, so every property name passes; Unity returns false when the shader lacks
        /// the property.
        /// </summary>
        public bool HasProperty(string name) { return true; }
    }

    public class Renderer : Component
    {
        Material[] mats;
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Counts any enabled renderer on an active object as visible; Unity's isVisible is true
        /// only while some camera renders it.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public Material sharedMaterial { get { return Mats()[0]; } set { mats = new Material[] { value }; } }
        /// <summary>
        /// material and sharedMaterial return the same object here; in Unity, the first read of
        /// material gives the renderer its own copy, so edits to it leave the shared material
        /// alone.
        /// </summary>
        public Material material { get { return Mats()[0]; } set { mats = new Material[] { value }; } }
        public Material[] materials { get { return (Material[])Mats().Clone(); } set { mats = (Material[])value.Clone(); } }
        public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
        Material[] Mats()
        {
            // A placeholder's (blank prefab's) mesh carries two materials, as the card meshes' front and back.
            if (mats == null || mats.Length == 0) mats = Enumerable.Range(0, go != null && go.lenient ? 2 : 1).Select(i => new Material((Shader)null) { name = "Default-Material" }).ToArray();
            return mats;
        }
    }
    public class MeshRenderer : Renderer { }
    public class ParticleSystemRenderer : Renderer { }
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public Vector2 size { get; set; } = new Vector2(1f, 1f);
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
    public class BoxCollider : Collider { }

    public sealed class ParticleSystem : Component
    {
        MainModule mainModule;
        float started = -1f;
        public ParticleSystem() { mainModule = new MainModule(this); }
        public MainModule main { get { return mainModule; } }
        public bool isPlaying { get { return started >= 0f && (mainModule.loop || Time.time - started < mainModule.duration); } }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { started = Time.time; if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) if (p != this) p.Play(false); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { started = -1f; if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) if (p != this) p.Stop(false); }
        /// <summary>
        /// Pause, Clear and Simulate do nothing, so a paused system still reports isPlaying; Unity
        /// pauses the system, removes its particles or advances the simulation.
        /// </summary>
        public void Pause() { }
        public void Clear() { }
        public void Simulate(float t) { }

        public struct MainModule
        {
            internal ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public MinMaxGradient startColor { get { return ps.startColor; } set { ps.startColor = value; } }
            public float duration { get { return ps.duration; } set { ps.duration = value; } }
            public bool loop { get { return ps.loop; } set { ps.loop = value; } }
            public float simulationSpeed { get { return ps.speed; } set { ps.speed = value; } }
        }
        MinMaxGradient startColor = new MinMaxGradient(new Color(1f, 1f, 1f, 1f));
        float duration = 5f, speed = 1f;
        bool loop = true;

        public struct MinMaxGradient
        {
            public MinMaxGradient(Color color) { this.color = color; }
            public Color color { get; set; }
            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
        }
    }

    public sealed class AnimationClip : Object
    {
        public float length { get; set; } = 1f;
        public bool legacy { get; set; }
    }
    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        internal float start, len, speed;
        public bool IsName(string name) { return state != null && (state == name || state.EndsWith("." + name)); }
        public float normalizedTime { get { return len <= 0f ? 1f : (Time.time - start) * speed / len; } }
        public float length { get { return len; } }
        public int shortNameHash { get { return state == null ? 0 : state.GetHashCode(); } }
        public int fullPathHash { get { return shortNameHash; } }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, object> pars = new Dictionary<string, object>();
        AnimatorStateInfo current = new AnimatorStateInfo { len = 1f, speed = 1f };
        public RuntimeAnimatorController runtimeAnimatorController { get; set; } = new RuntimeAnimatorController();
        public float speed { get; set; } = 1f;
        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime)
        {
            AnimationClip clip = runtimeAnimatorController?.animationClips.FirstOrDefault(c => c != null && c.name == stateName);
            float len = clip != null ? clip.length : 1f;
            // The state keeps the Animator speed as it was at Play, so later changes to speed do
            // not alter its normalizedTime; in Unity a new speed affects the running state.
            current = new AnimatorStateInfo { state = stateName, len = len, speed = speed, start = Time.time - normalizedTime * len / Math.Max(speed, 1e-4f) };
        }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return current; }
        public void SetBool(string name, bool value) { pars[name] = value; }
        public bool GetBool(string name) { return pars.TryGetValue(name, out object v) && v is bool b && b; }
        public void SetInteger(string name, int value) { pars[name] = value; }
        public int GetInteger(string name) { return pars.TryGetValue(name, out object v) && v is int i ? i : 0; }
        public void SetFloat(string name, float value) { pars[name] = value; }
        public float GetFloat(string name) { return pars.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void SetTrigger(string name) { pars[name] = true; }
        public void ResetTrigger(string name) { pars.Remove(name); }
    }

    public class AnimationState
    {
        internal float start = -1f, pausedAt;
        internal bool playing;
        public string name { get; internal set; }
        public AnimationClip clip { get; internal set; }
        public bool enabled { get { return playing; } set { if (value && !playing) { start = Time.time - pausedAt / Math.Max(speed, 1e-4f); playing = true; } else if (!value && playing) { pausedAt = time; playing = false; } } }
        public float speed { get; set; } = 1f;
        public float length { get { return clip != null ? clip.length : 1f; } }
        public float weight { get; set; } = 1f;
        public float time
        {
            get { return playing ? (Time.time - start) * speed : pausedAt; }
            set { pausedAt = value; start = Time.time - value / Math.Max(speed, 1e-4f); }
        }
        public float normalizedTime { get { return length <= 0f ? 1f : time / length; } set { time = value * length; } }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public AnimationState this[string name]
        {
            // An unknown name creates a new state with a one-second blank clip, so indexing and
            // Play(name) always succeed; Unity returns null or false for a name it has no clip
            // for.
            get
            {
                if (!states.TryGetValue(name, out AnimationState s))
                    states[name] = s = new AnimationState { name = name, clip = new AnimationClip { name = name } };
                return s;
            }
        }
        public bool isPlaying { get { return states.Values.Any(s => s.playing && s.time < s.length); } }
        public bool IsPlaying(string name) { return states.TryGetValue(name, out AnimationState s) && s.playing && s.time < s.length; }
        public bool Play() { return Play(clip != null ? clip.name : states.Keys.FirstOrDefault() ?? "default"); }
        public bool Play(string animation)
        {
            foreach (AnimationState o in states.Values) o.playing = false;
            AnimationState s = this[animation];
            s.time = 0f;
            s.playing = true;
            return true;
        }
        public void CrossFade(string animation) { Play(animation); }
        /// <summary>
        /// The fade length is ignored and the state switches at once, while Unity blends over
        /// fadeLength seconds.
        /// </summary>
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void Stop() { foreach (AnimationState s in states.Values) { s.playing = false; s.pausedAt = 0f; } }
        public void Stop(string name) { if (states.TryGetValue(name, out AnimationState s)) { s.playing = false; s.pausedAt = 0f; } }
        public void Sample() { }
        public AnimationClip GetClip(string name) { return this[name].clip; }
        public int GetClipCount() { return states.Count; }
        public IEnumerator GetEnumerator() { return states.Values.ToList().GetEnumerator(); }
    }

    public sealed class AudioClip : Object
    {
        AudioClip() { }
        public float length { get; set; } = 1f;
    }
    public sealed class AudioSource : Behaviour
    {
        float started = -1f;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get { return started < 0f ? 0f : Time.time - started; } set { started = Time.time - value; } }
        public bool isPlaying { get { return started >= 0f && (loop || clip == null || Time.time - started < clip.length); } }
        public void Play() { started = Time.time; }
        public void Stop() { started = -1f; }
        /// <summary>
        /// Pause forgets the position, so UnPause restarts timing from zero and isPlaying lasts a
        /// full clip length again; Unity resumes where it paused, and pitch, ignored here, changes
        /// how long a clip plays.
        /// </summary>
        public void Pause() { started = -1f; }
        public void UnPause() { if (started < 0f) started = Time.time; }
        /// <summary>
        /// PlayOneShot does nothing here, while Unity plays the clip once alongside the current
        /// one.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }
    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
    public sealed class Light : Behaviour
    {
        public float intensity { get; set; } = 1f;
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public float range { get; set; } = 10f;
    }

    public class TextAsset : Object
    {
        TextAsset() { }
        public TextAsset(string text) { this.text = text; }
        public string text { get; private set; } = "";
        public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(text); } }
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Only constructs the object; Unity's CreateInstance also calls the new object's Awake and
        /// OnEnable.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)Activator.CreateInstance(typeof(T), true); }
    }

    static class Blank
    {
        static Dictionary<(Type, string), Object> cache = new Dictionary<(Type, string), Object>();
        static Dictionary<string, string> concrete = new Dictionary<string, string>
        {
            { "UnityEngine.Renderer", "UnityEngine.MeshRenderer" }, { "UnityEngine.Collider", "UnityEngine.BoxCollider" },
            { "UnityEngine.UI.Graphic", "UnityEngine.UI.Image" }, { "UnityEngine.UI.MaskableGraphic", "UnityEngine.UI.Image" },
            { "UnityEngine.UI.Selectable", "UnityEngine.UI.Button" }, { "TMPro.TMP_Text", "TMPro.TextMeshProUGUI" },
        };

        internal static Type Concrete(Type t)
        {
            if (!t.IsAbstract) return t;
            return concrete.TryGetValue(t.FullName, out string n) ? t.Assembly.GetType(n) : null;
        }

        internal static Object Asset(string path, Type type)
        {
            if (type == null || type == typeof(Object)) type = typeof(GameObject);
            string name = path ?? "";
            int slash = name.LastIndexOfAny(new[] { '/', '\\' });
            if (slash >= 0) name = name.Substring(slash + 1);
            int dot = name.LastIndexOf('.');
            if (dot > 0) name = name.Substring(0, dot);
            if (cache.TryGetValue((type, path), out Object o) && !o.destroyed) return o;
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject g = new GameObject(name, true, true);
                g.lenient = true;
                o = g;
                if (typeof(Component).IsAssignableFrom(type)) o = g.GetComponent(type);
            }
            else
            {
                Type c = Concrete(type);
                if (c == null || !typeof(Object).IsAssignableFrom(c)) return null;
                o = (Object)Activator.CreateInstance(c, true);
                o.name = name;
                if (o is Sprite sp) sp.texture = new Texture2D(2, 2) { name = name };
            }
            cache[(type, path)] = o;
            return o;
        }
    }

    public static class Resources
    {
        /// <summary>
        /// For GameObject and component types, any path yields a lenient placeholder, and for other
        /// types a new blank asset, cached per path and type; Unity returns null when nothing is
        /// stored at the path.
        /// </summary>
        public static T Load<T>(string path) where T : Object { return (T)Blank.Asset(path, typeof(T)); }
        public static Object Load(string path) { return Blank.Asset(path, typeof(Object)); }
        public static Object Load(string path, Type systemTypeInstance) { return Blank.Asset(path, systemTypeInstance); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return new ResourceRequest(Blank.Asset(path, typeof(T))); }
        public static ResourceRequest LoadAsync(string path) { return new ResourceRequest(Blank.Asset(path, typeof(Object))); }
        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(null); }
    }
    public class ResourceRequest : AsyncOperation
    {
        internal ResourceRequest(Object asset) : base(null) { this.asset = asset; }
        public Object asset { get; }
    }

    public sealed class AssetBundle : Object
    {
        AssetBundle() { }
        static Dictionary<string, AssetBundle> loaded = new Dictionary<string, AssetBundle>();
        static AssetBundle Open(string path)
        {
            path = path ?? "";
            // Each path is opened once and then reused, so loading the same file again returns the
            // same bundle and a missing file still gives one; Unity returns null both for a
            // missing file and for a bundle that is already loaded.
            if (!loaded.TryGetValue(path, out AssetBundle b) || b.destroyed)
                loaded[path] = b = new AssetBundle { name = System.IO.Path.GetFileName(path), path = path };
            return b;
        }
        string path;
        public static AssetBundle LoadFromFile(string path) { return Open(path); }
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset) { return Open(path); }
        /// <summary>
        /// All memory loads share the single bundle stored under the key memory, whatever the bytes
        /// are; Unity builds a separate bundle from each set of data.
        /// </summary>
        public static AssetBundle LoadFromMemory(byte[] binary) { return Open("memory"); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return new AssetBundleCreateRequest(Open(path)); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return new AssetBundleCreateRequest(Open("memory")); }
        public static AssetBundle[] GetAllLoadedAssetBundles() { return loaded.Values.Where(b => !b.destroyed).ToArray(); }
        public bool isStreamedSceneAssetBundle { get { return false; } }
        public T LoadAsset<T>(string name) where T : Object { return (T)Blank.Asset(path + "|" + name, typeof(T)); }
        public Object LoadAsset(string name) { return Blank.Asset(path + "|" + name, typeof(Object)); }
        public Object LoadAsset(string name, Type type) { return Blank.Asset(path + "|" + name, type); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return new AssetBundleRequest(LoadAsset<T>(name)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest(LoadAsset(name, type)); }
        public Object[] LoadAllAssets() { return new Object[0]; }
        public T[] LoadAllAssets<T>() where T : Object { return new T[0]; }
        public string[] GetAllAssetNames() { return new string[0]; }
        /// <summary>
        /// Contains is always true, while LoadAllAssets and GetAllAssetNames are always empty; in
        /// Unity all three reflect the bundle's real contents.
        /// </summary>
        public bool Contains(string name) { return true; }
        /// <summary>
        /// Unload only drops the path from the loaded table; the bundle is not marked destroyed and
        /// loaded assets stay, even when unloadAllLoadedObjects is true, which in Unity destroys
        /// them.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { loaded.Remove(path); }
        public static void UnloadAllAssetBundles(bool unloadAllObjects) { loaded.Clear(); }
    }
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundleCreateRequest(AssetBundle b) : base(null) { assetBundle = b; }
        public AssetBundle assetBundle { get; }
    }
    public class AssetBundleRequest : AsyncOperation
    {
        internal AssetBundleRequest(Object asset) : base(null) { this.asset = asset; }
        public Object asset { get; }
        public Object[] allAssets { get { return new[] { asset }; } }
    }
}
