// Stand-in for the Unity engine's player loop: the script calls made by name, messages, Destroy,
// Instantiate's deep copy, Invoke timers, coroutines and the frame loop the host drives (EngineLoop.Tick).
// Exceptions thrown by scripts are logged through Debug and the frame goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    // Host-facing: runs the engine one frame at a time.
    public static class EngineLoop
    {
        public static int FrameCount { get { return Time.frameCount; } }

        // One frame: pending Start calls, FixedUpdate, the physics step, Update, Invoke timers, coroutines, LateUpdate, OnGUI,
        // then the pending Destroy calls and a level load asked for during the frame.
        public static void Tick(float deltaSeconds)
        {
            Time.Advance(deltaSeconds);
            Engine.inFrame = true;
            try
            {
                Engine.behaviours.RemoveAll(b => b.destroyed);
                Engine.liveObjects.RemoveAll(g => g.destroyed);
                Engine.RunStarts();
                // FixedUpdate runs exactly once per frame here, whereas Unity calls it zero or
                // more times per frame at a fixed timestep.
                Engine.CallAll("FixedUpdate");
                Engine.StepPhysics();
                Engine.CallAll("Update");
                Engine.RunInvokes();
                Engine.RunCoroutines();
                Engine.CallAll("LateUpdate");
                // OnGUI runs once per frame here, whereas Unity calls it several times per frame,
                // once for each GUI event such as layout and repaint.
                Engine.CallAll("OnGUI");
                Engine.RunDestroys();
            }
            finally { Engine.inFrame = false; }
            Application.RunPendingLoad();
        }
    }

    internal static class Engine
    {
        internal static readonly List<GameObject> liveObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static bool inFrame;
        static readonly List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeTimer> invokes = new List<InvokeTimer>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
        static readonly Dictionary<(Type, string), MethodInfo> noArgCache = new Dictionary<(Type, string), MethodInfo>();

        class InvokeTimer { public MonoBehaviour owner; public string name; public float time, rate; }

        // ---- lifecycle ----

        // Brings the scripts of go's tree in line with its state: Awake once the object is live and
        // active, OnEnable/OnDisable as a script turns on or off; registers newly live objects.
        internal static void Refresh(GameObject go)
        {
            if (!go.IsLive) return;
            foreach (Transform t in go.transform.Subtree())
            {
                GameObject g = t.gameObject;
                if (g.destroyed) continue;
                if (!g.registered)
                {
                    g.registered = true;
                    liveObjects.Add(g);
                    foreach (Component c in g.components) if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
                }
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour) RefreshBehaviour((MonoBehaviour)c);
            }
        }

        internal static void RefreshBehaviour(MonoBehaviour mb)
        {
            GameObject g = mb.gameObject;
            if (mb.destroyed || g == null || !g.IsLive) return;
            if (g.activeInHierarchy && !mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            bool on = mb.enabled && !mb.destroyed && g.activeInHierarchy && g.IsLive;
            if (on && !mb.enabledCalled)
            {
                mb.enabledCalled = true;
                if (!mb.started) startQueue.Add(mb);
                Call(mb, "OnEnable");
            }
            else if (!on && mb.enabledCalled)
            {
                mb.enabledCalled = false;
                Call(mb, "OnDisable");
            }
            if (!g.activeInHierarchy) StopCoroutines(mb, c => true);
        }

        internal static void RunStarts()
        {
            for (int pass = 0; pass < 100 && startQueue.Count > 0; pass++)
            {
                MonoBehaviour[] batch = startQueue.ToArray();
                startQueue.Clear();
                foreach (MonoBehaviour mb in batch)
                {
                    if (mb.started || mb.destroyed || !mb.enabledCalled) continue;
                    mb.started = true;
                    object r = Call(mb, "Start");
                    if (r is IEnumerator) StartCoroutine(mb, (IEnumerator)r, "Start");
                }
            }
        }

        internal static void CallAll(string method)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.started && mb.enabledCalled && !mb.destroyed) Call(mb, method);
        }

        // ---- calls by name ----

        static MethodInfo[] Methods(Type type, string name)
        {
            (Type, string) key = (type, name);
            MethodInfo[] found;
            if (methodCache.TryGetValue(key, out found)) return found;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) list.Add(m);
            found = list.ToArray();
            methodCache[key] = found;
            return found;
        }

        // The method to call with no argument or with one argument value (a method taking no argument
        // also takes the call with a value, as in Unity).
        static MethodInfo Pick(MethodInfo[] methods, object value, bool hasValue)
        {
            if (hasValue)
                foreach (MethodInfo m in methods)
                {
                    ParameterInfo[] p = m.GetParameters();
                    if (p.Length == 1 && (value == null ? !p[0].ParameterType.IsValueType : p[0].ParameterType.IsInstanceOfType(value))) return m;
                }
            foreach (MethodInfo m in methods) if (m.GetParameters().Length == 0) return m;
            foreach (MethodInfo m in methods) if (m.GetParameters().Length == 1) return m;
            return null;
        }

        static object Invoke(MethodInfo m, object target, object value)
        {
            object[] args = null;
            if (m.GetParameters().Length == 1)
            {
                Type pt = m.GetParameters()[0].ParameterType;
                if (value == null && pt.IsValueType) value = Activator.CreateInstance(pt);
                args = new object[] { value };
            }
            try { return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null); }
            catch (Exception e) { Debug.LogException(e); return null; }
        }

        // Calls the script's own method of that name taking no argument, if it has one.
        internal static object Call(MonoBehaviour mb, string name)
        {
            (Type, string) key = (mb.GetType(), name);
            MethodInfo m;
            if (!noArgCache.TryGetValue(key, out m))
            {
                m = Array.Find(Methods(mb.GetType(), name), x => x.GetParameters().Length == 0);
                noArgCache[key] = m;
            }
            return m == null ? null : Invoke(m, mb, null);
        }

        internal static object CallByName(MonoBehaviour mb, string name, object value, bool hasValue)
        {
            MethodInfo m = Pick(Methods(mb.GetType(), name), value, hasValue);
            if (m == null) { Debug.LogError("Method " + name + " not found on " + mb.GetType().Name); return null; }
            return Invoke(m, mb, value);
        }

        static bool Deliver(GameObject go, string name, object value, bool hasValue)
        {
            bool found = false;
            if (go.destroyed || !go.IsLive || !go.activeInHierarchy) return false;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.destroyed) continue;
                MethodInfo m = Pick(Methods(mb.GetType(), name), value, hasValue);
                if (m == null) continue;
                found = true;
                Invoke(m, mb, value);
            }
            return found;
        }

        static void NoReceiver(bool found, string name, SendMessageOptions options)
        {
            if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        internal static void Send(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
        {
            NoReceiver(Deliver(go, name, value, hasValue), name, options);
        }

        internal static void Broadcast(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
        {
            bool found = false;
            foreach (Transform t in go.transform.Subtree()) found |= Deliver(t.gameObject, name, value, hasValue);
            NoReceiver(found, name, options);
        }

        internal static void Upwards(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
        {
            bool found = false;
            for (Transform t = go.transform; t != null; t = t.parentT) found |= Deliver(t.gameObject, name, value, hasValue);
            NoReceiver(found, name, options);
        }

        internal static IEnumerable<Component> LiveComponents(Type type)
        {
            foreach (GameObject g in liveObjects.ToArray())
            {
                if (g.destroyed || !g.IsLive || !g.activeInHierarchy) continue;
                foreach (Component c in g.components) if (type.IsInstanceOfType(c) && !c.destroyed) yield return c;
            }
        }

        // ---- physics ----

        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        // Each live body's forces become velocity as Unity's ForceMode.Force on a mass of 1 over a fixed
        // step of 0.02 s, and its velocity moves its object. Where the enabled collider of a body's object
        // comes to overlap another enabled collider, both objects' scripts get OnCollisionEnter, whose
        // Collision names the other collider; once, until they part.
        internal static void StepPhysics()
        {
            List<Component> bodies = new List<Component>(LiveComponents(typeof(Rigidbody)));
            if (bodies.Count == 0 && contacts.Count == 0) return;
            foreach (Rigidbody b in bodies)
            {
                // No gravity is added and mass is ignored here, whereas Unity applies gravity to a
                // Rigidbody by default and divides forces by its mass.
                b.velocity += b.force * 0.02f;
                b.force = Vector3.zero;
                b.transform.position += b.velocity * Time.deltaTime;
            }
            List<Component> colliders = new List<Component>(LiveComponents(typeof(Collider)));
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            foreach (Rigidbody b in bodies)
            {
                Collider a = b.GetComponent<Collider>();
                if (a == null || !a.enabled) continue;
                foreach (Collider c in colliders)
                {
                    if (c == a || !c.enabled || now.Contains((c, a)) || !a.bounds.Intersects(c.bounds)) continue;
                    now.Add((a, c));
                    if (contacts.Contains((a, c)) || contacts.Contains((c, a))) continue;
                    // Only OnCollisionEnter is sent here, trigger colliders included, and
                    // overlapping bodies are never pushed apart; Unity also sends OnCollisionStay
                    // and OnCollisionExit, separates the bodies, and sends OnTriggerEnter instead
                    // for a trigger collider.
                    Send(a.gameObject, "OnCollisionEnter", new Collision { collider = c }, true, SendMessageOptions.DontRequireReceiver);
                    Send(c.gameObject, "OnCollisionEnter", new Collision { collider = a }, true, SendMessageOptions.DontRequireReceiver);
                }
            }
            contacts = now;
        }

        // ---- Destroy ----

        internal static void Destroy(Object obj, float delay)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void RunDestroys()
        {
            for (int pass = 0; pass < 100; pass++)
            {
                List<Object> due = new List<Object>();
                pendingDestroy.RemoveAll(p => { if (p.Value <= Time.time) { due.Add(p.Key); return true; } return false; });
                if (due.Count == 0) return;
                foreach (Object o in due) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            GameObject g = obj as GameObject;
            Component comp = obj as Component;
            if (g != null) DestroyTree(g);
            else if (comp is Transform) Debug.LogError("Destroying the Transform component is not allowed.");
            else if (comp != null)
            {
                MonoBehaviour mb = comp as MonoBehaviour;
                if (mb != null) Retire(mb);
                comp.destroyed = true;
                if (comp.go != null) comp.go.components.Remove(comp);
            }
            else obj.destroyed = true;
        }

        static void Retire(MonoBehaviour mb)
        {
            if (mb.enabledCalled) { mb.enabledCalled = false; Call(mb, "OnDisable"); }
            if (mb.awoken && !mb.destroyed) Call(mb, "OnDestroy");
            StopCoroutines(mb, c => true);
            CancelInvokes(mb, null);
        }

        static void DestroyTree(GameObject g)
        {
            List<Transform> all = new List<Transform>(g.transform.Subtree());
            foreach (Transform t in all)
                foreach (Component c in t.gameObject.components.ToArray())
                    if (c is MonoBehaviour && !c.destroyed) Retire((MonoBehaviour)c);
            Transform p = g.transform.parentT;
            if (p != null) { p.children.Remove(g.transform); g.transform.parentT = null; }
            foreach (Transform t in all)
            {
                t.gameObject.destroyed = true;
                foreach (Component c in t.gameObject.components) c.destroyed = true;
            }
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original)
        {
            if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
            if (src == null) return original.CloneAsset();
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<Component[]> pairs = new List<Component[]>();
            GameObject copy = CopyTree(src, null, map, pairs);
            copy.name = src.name + "(Clone)";
            copy.transform.lp = src.transform.position;
            copy.transform.lr = src.transform.rotation;
            foreach (Component[] p in pairs) CopyFields(p[0], p[1], map, 0);
            copy.isTemplate = false;
            Refresh(copy);
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, GameObject parent, Dictionary<object, object> map, List<Component[]> pairs)
        {
            GameObject g = new GameObject(src.name, true);
            if (parent != null)
            {
                g.isTemplate = false;
                g.transform.parentT = parent.transform;
                parent.transform.children.Add(g.transform);
            }
            g.activeSelfFlag = src.activeSelfFlag;
            g.tag = src.tag;
            g.layer = src.layer;
            Transform st = src.transform, gt = g.transform;
            gt.lp = st.lp; gt.lr = st.lr; gt.ls = st.ls;
            map[src] = g;
            map[st] = gt;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = g;
                g.components.Add(n);
                map[c] = n;
                pairs.Add(new Component[] { c, n });
            }
            foreach (Transform child in st.children) CopyTree(child.gameObject, g, map, pairs);
            return g;
        }

        // Copies the fields Unity serializes (public or [SerializeField], of a type Unity can store);
        // references to objects inside the copied tree are pointed at their copies.
        internal static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!IsSerialized(f)) continue;
                    object v = f.GetValue(src);
                    f.SetValue(dst, Convert(v, map, depth));
                }
        }

        internal static bool IsSerialized(FieldInfo f)
        {
            return !f.IsInitOnly && !f.IsLiteral && !f.IsNotSerialized
                && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && SerializableType(f.FieldType);
        }

        static bool SerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && SerializableType(t.GetElementType());
            if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && SerializableType(t.GetGenericArguments()[0]);
            if (t.IsValueType) return t.Namespace == "UnityEngine" || t.IsSerializable;
            return t.IsSerializable && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly;
        }

        static object Convert(object v, Dictionary<object, object> map, int depth)
        {
            // A null reference stays null in the copy here, whereas Unity's serializer gives a
            // field of a serializable class type a new default instance.
            if (v == null) return null;
            object mapped;
            if (v is Object) return map.TryGetValue(v, out mapped) ? mapped : v;
            Type vt = v.GetType();
            if (vt.IsValueType || v is string) return v;
            if (vt.IsArray)
            {
                Array a = (Array)v;
                Array n = Array.CreateInstance(vt.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) n.SetValue(Convert(a.GetValue(i), map, depth), i);
                return n;
            }
            if (v is IList)
            {
                IList n = (IList)Activator.CreateInstance(vt);
                foreach (object o in (IList)v) n.Add(Convert(o, map, depth));
                return n;
            }
            // Nested plain objects become null from depth 7 here, whereas Unity's serializer stops
            // at a depth of 10.
            if (depth >= 7) return null;
            object copy = Activator.CreateInstance(vt, true);
            CopyFields(v, copy, map, depth + 1);
            return copy;
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate)
        {
            invokes.Add(new InvokeTimer { owner = mb, name = name, time = Time.time + time, rate = rate });
        }

        internal static void CancelInvokes(MonoBehaviour mb, string name)
        {
            invokes.RemoveAll(i => i.owner == (object)mb && (name == null || i.name == name));
        }

        internal static bool IsInvoking(MonoBehaviour mb, string name)
        {
            return invokes.Exists(i => i.owner == (object)mb && i.name == name);
        }

        internal static void RunInvokes()
        {
            // a repeat rate shorter than the frame is called as many times as it came due
            foreach (InvokeTimer i in invokes.ToArray())
                while (invokes.Contains(i) && Time.time >= i.time)
                {
                    if (i.rate > 0f) i.time += i.rate; else invokes.Remove(i);
                    if (!i.owner.destroyed) CallByName(i.owner, i.name, null, false);
                }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (mb.gameObject == null || !mb.gameObject.IsLive || !mb.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = mb, routine = routine, methodName = methodName };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more || c.done) { c.done = true; coroutines.Remove(c); return; }
            object y = c.routine.Current;
            c.resumeFrame = Time.frameCount + 1;
            c.resumeTime = 0f;
            c.wait = null;
            c.nested = null;
            // Only WaitForSeconds and nested enumerators are special here. Any other yielded
            // value, WaitForEndOfFrame and WaitForFixedUpdate included, resumes on the next frame,
            // or once the Coroutine, WWW or AsyncOperation it names is done. Unity instead resumes
            // WaitForEndOfFrame later in the same frame.
            if (y is WaitForSeconds) c.resumeTime = Time.time + ((WaitForSeconds)y).seconds;
            else if (y is IEnumerator) c.wait = c.nested = StartCoroutine(c.owner, (IEnumerator)y, null);
            else c.wait = y;
        }

        static bool Ready(Coroutine c)
        {
            if (Time.frameCount < c.resumeFrame || Time.time < c.resumeTime) return false;
            object w = c.wait;
            if (w is Coroutine) return ((Coroutine)w).done;
            if (w is WWW) return ((WWW)w).isDone;
            if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
            return true;
        }

        internal static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { Stop(c); continue; }
                if (Ready(c)) Step(c);
            }
        }

        static void Stop(Coroutine c)
        {
            c.done = true;
            coroutines.Remove(c);
            if (c.nested != null) Stop(c.nested);
        }

        internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (c.owner == (object)mb && which(c)) Stop(c);
        }
    }
}
