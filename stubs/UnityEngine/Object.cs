// Stand-in for the Unity engine's Object (base of every engine object), its attributes and Debug:
// destroyed objects compare equal to null as in Unity; Destroy is carried out at the end of the frame,
// DestroyImmediate at once; Instantiate makes a deep copy (see Engine.Clone).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        int instanceId = ++nextId;
        string objName = "";
        internal bool destroyed;

        public virtual string name { get { return objName; } set { objName = value; } }

        public int GetInstanceID() { return instanceId; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
        public override int GetHashCode() { return instanceId; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        // Copy of an asset that is neither a GameObject nor a Component (materials, textures...).
        internal virtual Object CloneAsset()
        {
            Object copy = (Object)MemberwiseClone();
            copy.instanceId = ++nextId;
            copy.name = name + "(Clone)";
            return copy;
        }

        public static void Destroy(Object obj) { Engine.Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }
        public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
        /// <summary>
        /// allowDestroyingAssets is ignored here, and the object always goes to Engine.DestroyNow;
        /// Unity refuses to destroy an asset unless that flag is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { Engine.DestroyNow(obj); }

        public static Object Instantiate(Object original) { return Engine.Clone(original); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Engine.Clone(original);
            Transform t = copy is GameObject ? ((GameObject)copy).transform : copy is Component ? ((Component)copy).transform : null;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return copy;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
            if (go != null) go.transform.root.gameObject.dontDestroyOnLoad = true;
        }

        /// <summary>
        /// Only components can come back here, since every result is cast to Component; Unity's
        /// version also finds other object types such as GameObject.
        /// </summary>
        public static Object FindObjectOfType(Type type)
        {
            foreach (Component c in Engine.LiveComponents(type)) return c;
            return null;
        }
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (Component c in Engine.LiveComponents(type)) list.Add(c);
            return list.ToArray();
        }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    // Log output goes to Debug.Writer (standard error unless the host sets another writer).
    public static class Debug
    {
        public static TextWriter Writer = Console.Error;

        static void Write(string level, object message)
        {
            lock (Writer) Writer.WriteLine(level + (message == null ? "Null" : message.ToString()));
        }
        public static void Log(object message) { Write("", message); }
        /// <summary>
        /// The context argument is dropped in this stub; Unity uses it to select that object in the
        /// Editor when the message is clicked.
        /// </summary>
        public static void Log(object message, Object context) { Write("", message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogWarning(object message, Object context) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogError(object message, Object context) { Write("Error: ", message); }
        public static void LogException(Exception exception) { Write("Exception: ", exception); }
    }
}
