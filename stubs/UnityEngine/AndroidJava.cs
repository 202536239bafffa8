// Stand-in for the Unity engine's AndroidJavaClass/AndroidJavaObject: the "Java class" is the C# class
// whose full name is the Java class name (the host app's Java side stands in stubs/UnityEngine/Android/);
// calls, fields and properties are reached by reflection. A class that has no such C# class throws,
// as these calls do off Android.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal Type type;
        internal object instance;

        internal AndroidJavaObject(Type type, object instance) { this.type = type; this.instance = instance; }
        public AndroidJavaObject(string className, params object[] args)
        {
            type = Find(className);
            instance = Activator.CreateInstance(type, args);
        }

        internal static Type Find(string className)
        {
            Type t = TypeFinder.ByName(className.Replace('/', '.').Replace('$', '+'), typeof(object));
            if (t == null) throw new Exception("java.lang.ClassNotFoundException: " + className);
            return t;
        }

        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic;

        object Invoke(string methodName, object[] args, BindingFlags kind)
        {
            args = args ?? new object[0];
            foreach (MethodInfo m in type.GetMethods(Any | kind | BindingFlags.FlattenHierarchy))
            {
                if (m.Name != methodName || m.GetParameters().Length != args.Length) continue;
                ParameterInfo[] p = m.GetParameters();
                object[] a = new object[args.Length];
                bool fits = true;
                for (int i = 0; i < a.Length && fits; i++) fits = Fit(args[i], p[i].ParameterType, out a[i]);
                // The first method with the right parameter count whose arguments fit, directly or
                // by Convert.ChangeType, is called; Unity instead looks the Java method up by a
                // JNI signature built from the argument types.
                if (fits) return m.Invoke(kind == BindingFlags.Static ? null : instance, BindingFlags.DoNotWrapExceptions, null, a, null);
            }
            throw new Exception("java.lang.NoSuchMethodError: " + type.FullName + "." + methodName);
        }

        static bool Fit(object v, Type t, out object result)
        {
            AndroidJavaObject j = v as AndroidJavaObject;
            result = j != null ? j.instance : v;
            if (result == null) return !t.IsValueType;
            if (t.IsInstanceOfType(result)) return true;
            try { result = Convert.ChangeType(result, t); return true; } catch (Exception) { return false; }
        }

        object GetMember(string name, BindingFlags kind)
        {
            object target = kind == BindingFlags.Static ? null : instance;
            FieldInfo f = type.GetField(name, Any | kind | BindingFlags.FlattenHierarchy);
            if (f != null) return f.GetValue(target);
            PropertyInfo p = type.GetProperty(name, Any | kind | BindingFlags.FlattenHierarchy);
            if (p != null) return p.GetValue(target);
            throw new Exception("java.lang.NoSuchFieldError: " + type.FullName + "." + name);
        }

        static T As<T>(object v)
        {
            if (typeof(T) == typeof(AndroidJavaObject) && v != null && !(v is AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(v.GetType(), v);
            if (v == null || v is T) return (T)v;
            return (T)Convert.ChangeType(v, typeof(T));
        }

        public void Call(string methodName, params object[] args) { Invoke(methodName, args, BindingFlags.Instance); }
        public T Call<T>(string methodName, params object[] args) { return As<T>(Invoke(methodName, args, BindingFlags.Instance)); }
        public void CallStatic(string methodName, params object[] args) { Invoke(methodName, args, BindingFlags.Static); }
        public T CallStatic<T>(string methodName, params object[] args) { return As<T>(Invoke(methodName, args, BindingFlags.Static)); }
        public T Get<T>(string fieldName) { return As<T>(GetMember(fieldName, BindingFlags.Instance)); }
        public T GetStatic<T>(string fieldName) { return As<T>(GetMember(fieldName, BindingFlags.Static)); }

        /// <summary>
        /// Does nothing here, whereas Unity's Dispose releases the reference to the Java object.
        /// </summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(Find(className), null) { }
    }
}
