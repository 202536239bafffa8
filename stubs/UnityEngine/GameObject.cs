// Stand-in for the Unity engine's GameObject: a node of the object tree holding its components (the
// Transform first). A tree whose root has isTemplate set (a loaded prefab, a copy being built) is not
// live: no script calls run on it and it is not in the scene; Instantiate makes a live copy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool isTemplate;
        internal bool dontDestroyOnLoad;
        internal bool registered;
        readonly Transform mTransform;

        /// <summary>
        /// Any string can be stored in this field, while Unity reports an error when a tag that is
        /// not defined in the project's tag list is assigned.
        /// </summary>
        public string tag = "Untagged";
        /// <summary>
        /// Any int can be stored in this field, while Unity accepts only layers 0 to 31 and reports
        /// an error for other values.
        /// </summary>
        public int layer;

        public GameObject() : this("New Game Object", false) { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
        }
        internal GameObject(string name, bool template)
        {
            this.name = name;
            isTemplate = template;
            mTransform = new Transform();
            mTransform.go = this;
            components.Add(mTransform);
            Engine.Refresh(this);
        }

        public Transform transform { get { return mTransform; } }
        public GameObject gameObject { get { return this; } }

        // True while this object belongs to a non-live tree (a prefab template).
        public bool IsTemplate { get { return mTransform.root.gameObject.isTemplate; } }
        internal bool IsLive { get { return !destroyed && !IsTemplate; } }

        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get { return activeSelfFlag && (mTransform.parentT == null || mTransform.parentT.gameObject.activeInHierarchy); }
        }
        public bool active { get { return activeSelfFlag; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            activeSelfFlag = value;
            Engine.Refresh(this);
        }

        public Collider collider { get { return GetComponent<Collider>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Light light { get { return GetComponent<Light>(); } }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && IsLive)
            {
                if (registered) Engine.behaviours.Add(mb);
                Engine.RefreshBehaviour(mb);
            }
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(string type)
        {
            foreach (Component c in components) if (c.GetType().Name == type && !c.destroyed) return c;
            return null;
        }
        public T[] GetComponents<T>() { return Cast<T>(Collect(typeof(T), false, false)); }

        public T GetComponentInChildren<T>()
        {
            List<Component> l = Collect(typeof(T), true, false);
            return l.Count > 0 ? (T)(object)l[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>() { return Cast<T>(Collect(typeof(T), true, false)); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Cast<T>(Collect(typeof(T), true, includeInactive)); }

        List<Component> Collect(Type type, bool children, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            if (!children)
            {
                foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) list.Add(c);
                return list;
            }
            foreach (Transform t in mTransform.Subtree())
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
                foreach (Component c in t.gameObject.components) if (type.IsInstanceOfType(c) && !c.destroyed) list.Add(c);
            }
            return list;
        }
        static T[] Cast<T>(List<Component> list)
        {
            T[] a = new T[list.Count];
            for (int i = 0; i < a.Length; i++) a[i] = (T)(object)list[i];
            return a;
        }

        public void SendMessage(string methodName) { Engine.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { Engine.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { Engine.Send(this, methodName, value, true, options); }
        public void SendMessage(string methodName, SendMessageOptions options) { Engine.Send(this, methodName, null, false, options); }
        public void BroadcastMessage(string methodName) { Engine.Broadcast(this, methodName, null, false, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { Engine.Broadcast(this, methodName, parameter, true, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { Engine.Broadcast(this, methodName, parameter, true, options); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { Engine.Broadcast(this, methodName, null, false, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { Engine.Upwards(this, methodName, value, true, options); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { Engine.Upwards(this, methodName, null, false, options); }

        // An active live object by name, or by path "root/child/grandchild".
        public static GameObject Find(string name)
        {
            if (name.IndexOf('/') >= 0)
            {
                string path = name.TrimStart('/');
                int cut = path.IndexOf('/');
                foreach (GameObject root in AllRoots())
                {
                    if (!root.activeSelfFlag || root.name != path.Substring(0, cut)) continue;
                    Transform t = root.transform.Find(path.Substring(cut + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in Engine.liveObjects.ToArray())
                if (go.name == name && go.activeInHierarchy && !go.destroyed) return go;
            return null;
        }

        // The live scene's root objects, in the order they were made (for the host).
        public static GameObject[] AllRoots()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in Engine.liveObjects)
                if (go.transform.parentT == null && !go.destroyed) roots.Add(go);
            return roots.ToArray();
        }
    }
}
