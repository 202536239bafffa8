// Stand-in for the Unity engine's Resources, TextAsset and AssetBundle. Resources.RootFolder plays
// Unity's Resources folder (default: 001_com/Resources, looked for from the working directory up).
// A "<path>.prefab" file loads as a template GameObject (not live, see GameObject.IsTemplate) carrying
// the script its first line names (and the further scripts it names), its empty serialized GameObject/Component fields filled with child
// objects (each carrying the field's type), blank art, empty strings and collections. Further lines:
//   field count        an array/list field gets count children (field0, field1...)
//                      (a list of a plain class: count new ones, e.g. an atlas's sprites); a single
//                      field given 0 stays empty (a reference the scripts set, e.g. a row's parent view)
//   field = v1 v2 ...  values of a value-typed field or array (int, float, bool, byte, enum; a string
//                      field takes the rest of the line); for a GameObject/Component field, the name
//                      of its child(ren) (as scripts look children up by name; "a/b" puts it in a child a;
//                      a bare child of that name already there is taken);
//                      "." is the object itself, ".." its parent (a button's receiver), "~/a/b" the child a/b of
//                      the prefab's top object (made where not there yet), or their component of the field's type
//   field Class1 ...   the child carries these scripts (the field gets the first, in place of its
//                      own type); for a GameObject field it is a row template: a prefab of its own
//                      (named Class1, outside the tree) built as here; "field GameObject Class2 ..."
//                      keeps it in the tree, its scripts filled as here (a field of type Object with
//                      classes is a row template too)
//   child0.line        a line for element 0 of array field "child" alone, after the "child.line" lines
//                      ("child0 = a/b": where element 0 goes)
//   child.line         a line of this format for the script on the child(ren) of field "child"; only
//                      children a line names (by classes or dotted lines) get their own fields filled
//   name Class1 ...    where no field is so named: a child "name" ("a/b": b in child a) carrying
//                      these scripts, its fields set by "name.line" lines (a button and its keyEvent);
//                      under a Transform field ("field.name Class1 ..."), a child of that field's object
//   field = ~          a GameObject field that refers to the prefab's top object (a button's receiver), or
//                      a Component field to its component of the field's type
//   arr.field = v0 v1  in the children of an array field, a single value field takes its element's value
//                      (a Vector3 field takes three numbers: "size = 100 100 1")
//   field.active = false  the child of the field starts inactive (a toggle's mark)
//   enabled = false    where no field is so named: the script starts switched off; "localPosition = x y z":
//                      its object's place in its parent; "tag = Player": its object's tag
// Other files load as TextAsset; missing art (textures, sounds, materials...) loads as a blank placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        static string root;
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static readonly string[] imageExt = { ".png", ".jpg", ".jpeg", ".tga", ".psd" };
        static readonly string[] soundExt = { ".mp3", ".ogg", ".wav" };

        // Host-facing: the folder that plays Unity's Resources folder.
        public static string RootFolder
        {
            get
            {
                if (root != null) return root;
                for (DirectoryInfo d = new DirectoryInfo(Directory.GetCurrentDirectory()); d != null; d = d.Parent)
                {
                    string p = Path.Combine(d.FullName, "001_com", "Resources");
                    if (Directory.Exists(p)) return root = p;
                }
                return Path.Combine(Directory.GetCurrentDirectory(), "001_com", "Resources");
            }
            set { root = value; cache.Clear(); }
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object found;
            if (cache.TryGetValue(path, out found) && !found.destroyed && systemTypeInstance.IsInstanceOfType(found)) return found;
            found = LoadFile(path, systemTypeInstance);
            if (found != null) cache[path] = found;
            return found;
        }

        // The file for a resource path (any extension, a .prefab first), matching names without
        // regard to case when there is no exact match.
        static string FindFile(string path)
        {
            string dir = RootFolder;
            string[] parts = path.Replace('\\', '/').Trim('/').Split('/');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (!Directory.Exists(dir)) return null;
                string next = Path.Combine(dir, parts[i]);
                if (!Directory.Exists(next))
                    foreach (string d in Directory.GetDirectories(dir))
                        if (string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase)) { next = d; break; }
                dir = next;
            }
            if (!Directory.Exists(dir)) return null;
            string stem = parts[parts.Length - 1], hit = null;
            int best = -1;
            foreach (string f in Directory.GetFiles(dir))
            {
                string n = Path.GetFileNameWithoutExtension(f);
                if (!string.Equals(n, stem, StringComparison.OrdinalIgnoreCase)) continue;
                int score = (n == stem ? 2 : 0) + (f.EndsWith(".prefab") ? 1 : 0);
                if (score > best) { best = score; hit = f; }
            }
            return hit;
        }

        static Object LoadFile(string path, Type type)
        {
            string hit = FindFile(path);
            string ext = hit == null ? "" : Path.GetExtension(hit).ToLowerInvariant();
            string name = Path.GetFileName(path);
            Object o;
            if (ext == ".prefab") o = BuildPrefab(name, File.ReadAllText(hit));
            else if (Array.IndexOf(imageExt, ext) >= 0) o = new Texture2D(1, 1);
            else if (Array.IndexOf(soundExt, ext) >= 0) o = new AudioClip();
            else if (hit != null) o = new TextAsset(File.ReadAllBytes(hit));
            else
            {
                // Missing art: a blank object of the asked type (a texture when no type is asked).
                o = Placeholder(type == typeof(Object) ? typeof(Texture2D) : type);
                Debug.LogWarning("Resources.Load: no file for " + path + (o == null ? "" : ", a blank " + o.GetType().Name));
                if (o == null) return null;
            }
            if (!type.IsInstanceOfType(o)) return null;
            o.name = name;
            return o;
        }

        // A blank stand-in for an art asset of that type (null for objects, components and text).
        static Object Placeholder(Type type)
        {
            if (type == typeof(Texture)) type = typeof(Texture2D);
            if (!typeof(Object).IsAssignableFrom(type) || typeof(GameObject).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type) || type == typeof(TextAsset)
                || type == typeof(Object) || type.IsAbstract || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
                return null;
            return (Object)Activator.CreateInstance(type, true);
        }

        // Host-facing: builds a template GameObject from the text of a prefab file (the host builds
        // scenes this way, then Instantiates them).
        public static GameObject BuildPrefab(string name, string prefabText)
        {
            List<string> lines = new List<string>(prefabText.Replace("\r", "").Split('\n'));
            string[] scripts = lines[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            Type script = TypeFinder.ByName(scripts.Length > 0 ? scripts[0] : "", typeof(Component));
            GameObject go = new GameObject(name, true);
            if (script == null) Debug.LogError("prefab " + name + ": no script class " + lines[0].Trim());
            else FillFields(go.AddComponent(script), lines.GetRange(1, lines.Count - 1));
            foreach (string c in scripts.Skip(1)) go.AddComponent(TypeFinder.ByName(c, typeof(Component)));
            return go;
        }

        // What the prefab lines say about one field.
        sealed class Spec { internal bool used; internal int count; internal string[] cls; internal string[] values; internal readonly List<string> sub = new List<string>(); }

        // Gives the script's serialized fields what a saved prefab has (see the top of this file).
        static void FillFields(Component script, List<string> lines)
        {
            Dictionary<string, Spec> specs = new Dictionary<string, Spec>();
            foreach (string line in lines)
            {
                string[] p = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length < 2) continue;
                int dot = p[0].IndexOf('.'), n;
                Spec s;
                string key = dot < 0 ? p[0] : p[0].Substring(0, dot);
                if (!specs.TryGetValue(key, out s)) specs[key] = s = new Spec();
                if (dot >= 0) s.sub.Add(line.Trim().Substring(dot + 1));
                else if (p[1] == "=") s.values = p;
                else if (int.TryParse(p[1], out n)) s.count = n;
                else s.cls = p.Skip(1).ToArray();
            }
            List<Type> chain = new List<Type>();
            for (Type t = script.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType) chain.Insert(0, t);
            foreach (Type t in chain)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Spec s;
                    specs.TryGetValue(f.Name, out s);
                    Type ft = f.FieldType;
                    if (!Engine.IsSerialized(f)) continue;
                    if (s != null) s.used = true;
                    if (s != null && s.values != null && s.values.Length == 3 && s.values[2] == "~" && ft == typeof(GameObject)) { f.SetValue(script, Root(script.gameObject)); continue; }
                    if (s != null && s.values != null && !typeof(Object).IsAssignableFrom(ft.IsArray ? ft.GetElementType() : ft)) { f.SetValue(script, Values(s.values, ft)); continue; }
                    if (s != null && s.values != null && Ref(script, f, s.values)) continue;
                    IList plain = s != null && ft.IsGenericType ? f.GetValue(script) as IList : null;
                    Type pt = plain == null ? null : ft.GetGenericArguments()[0];
                    if (plain != null && !typeof(Object).IsAssignableFrom(pt) && pt.IsClass && pt.GetConstructor(Type.EmptyTypes) != null) { for (int i = plain.Count; i < s.count; i++) plain.Add(Activator.CreateInstance(pt)); continue; }
                    if (f.GetValue(script) != null) continue;
                    int n = s == null ? 0 : s.count;
                    if (ft == typeof(string)) f.SetValue(script, "");
                    else if (ft.IsArray)
                    {
                        Type et = ft.GetElementType();
                        if (!Fillable(et)) n = 0;
                        Array a = Array.CreateInstance(et, n);
                        int keep = nth;
                        for (int i = 0; i < n; i++) { nth = i; a.SetValue(Fill(script.gameObject, f.Name + i, et, Element(s, specs, f.Name + i)), i); }
                        nth = keep;
                        f.SetValue(script, a);
                    }
                    else if (ft.IsGenericType)
                    {
                        IList l = (IList)Activator.CreateInstance(ft);
                        Type et = ft.GetGenericArguments()[0];
                        if (Fillable(et)) for (int i = 0; i < n; i++) l.Add(Fill(script.gameObject, f.Name + i, et, s));
                        f.SetValue(script, l);
                    }
                    else if (ft == typeof(Object) && s != null && s.cls != null) f.SetValue(script, Fill(script.gameObject, f.Name, typeof(GameObject), s));
                    else if (Fillable(ft) && (s == null || s.count != 0 || s.cls != null || s.values != null || s.sub.Count > 0)) f.SetValue(script, Fill(script.gameObject, f.Name, ft, s));
                    else if (!typeof(Object).IsAssignableFrom(ft) && !ft.IsAbstract && ft.GetConstructor(Type.EmptyTypes) != null) f.SetValue(script, Activator.CreateInstance(ft));
                }
            Spec own;
            if (specs.TryGetValue("localPosition", out own) && !own.used && own.values != null) script.transform.localPosition = (Vector3)Values(own.values, typeof(Vector3));
            if (specs.TryGetValue("enabled", out own) && !own.used && own.values != null && script is Behaviour) ((Behaviour)script).enabled = bool.Parse(own.values[2]);
            if (specs.TryGetValue("tag", out own) && !own.used && own.values != null) script.gameObject.tag = own.values[2];
            foreach (KeyValuePair<string, Spec> child in specs)
            {
                Type first = child.Value.used || child.Value.cls == null ? null : TypeFinder.ByName(child.Value.cls[0], typeof(Component));
                if (first != null) Fill(script.gameObject, child.Key, first, child.Value);
            }
        }

        // An array element's spec: the array's lines, then the element's own ("field0.line").
        static Spec Element(Spec s, Dictionary<string, Spec> specs, string name)
        {
            Spec e;
            if (!specs.TryGetValue(name, out e)) return s;
            e.used = true;
            Spec m = new Spec { count = s.count, cls = s.cls, values = e.values ?? s.values };
            m.sub.AddRange(s.sub);
            m.sub.AddRange(e.sub);
            return m;
        }

        // A "field = ." / ".." / "~" / "~/a/b" line: the object itself, its parent, the top object or a child of it,
        // or their component of the field's type.
        static bool Ref(Component script, FieldInfo f, string[] p)
        {
            if (p.Length != 3 || p[1] != "=" || (p[2] != "." && p[2] != ".." && p[2] != "~" && !p[2].StartsWith("~/"))) return false;
            GameObject o = p[2] == "." ? script.gameObject : p[2] == ".." ? script.transform.parent.gameObject : p[2] == "~" ? Root(script.gameObject)
                : (Root(script.gameObject).transform.Find(p[2].Substring(2)) ?? (Transform)Fill(Root(script.gameObject), p[2].Substring(2), typeof(Transform), null)).gameObject;
            f.SetValue(script, f.FieldType == typeof(GameObject) ? (object)o : o.GetComponent(f.FieldType) ?? o.AddComponent(f.FieldType));
            return true;
        }

        // The top object of the prefab being built (a "field = ~" GameObject field refers to it).
        static GameObject Root(GameObject g)
        {
            Transform t = g.transform;
            while (t.parentT != null) t = t.parentT;
            return t.gameObject;
        }

        // The value (or array of values) of a "field = v1 v2 ..." line.
        static object Values(string[] p, Type ft)
        {
            if (ft == typeof(string)) return string.Join(" ", p, 2, p.Length - 2);
            if (ft == typeof(Vector3)) return new Vector3(float.Parse(p[2], CultureInfo.InvariantCulture), float.Parse(p[3], CultureInfo.InvariantCulture), float.Parse(p[4], CultureInfo.InvariantCulture));
            Type et = ft.IsArray ? ft.GetElementType() : ft;
            Array a = Array.CreateInstance(et, p.Length - 2);
            for (int i = 2; i < p.Length; i++)
                a.SetValue(et.IsEnum ? Enum.Parse(et, p[i]) : Convert.ChangeType(p[i], et, CultureInfo.InvariantCulture), i - 2);
            return ft.IsArray ? a : a.GetValue(Math.Min(nth, a.Length - 1));
        }

        // The element of an array field being filled: a single value field of its children given
        // several values takes the element's own ("buttons.keyEvent = 1 2 3").
        [ThreadStatic] static int nth;

        static bool Fillable(Type t)
        {
            return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) || Placeholder(t) != null;
        }

        // A child object carrying the type (or the scripts the lines name), a row template, or blank art.
        static object Fill(GameObject parent, string name, Type type, Spec s)
        {
            Object art = Placeholder(type);
            if (art != null) { art.name = name; return art; }
            string[] cls = s == null ? null : s.cls;
            Type first = cls == null ? null : TypeFinder.ByName(cls[0], typeof(Component));
            GameObject g;
            if (type == typeof(GameObject) && first != null) g = BuildPrefab(cls[0], cls[0] + "\n" + string.Join("\n", s.sub));
            else
            {
                string[] path = (s != null && s.values != null ? string.Join(" ", s.values, 2, s.values.Length - 2) : name).Split('/');
                for (int i = 0; i < path.Length; i++)
                {
                    // a holder on the way, or a bare child of that name already made, is taken as it is
                    Transform t = parent.transform.Find(path[i]);
                    if (t != null && (i < path.Length - 1 || t.gameObject.components.Count == 1)) { parent = t.gameObject; continue; }
                    g = new GameObject(path[i], true);
                    g.isTemplate = false;
                    g.transform.parentT = parent.transform;
                    parent.transform.children.Add(g.transform);
                    parent = g;
                }
                g = parent;
            }
            if (s != null && s.sub.Contains("active = false")) g.activeSelfFlag = false;
            List<Component> extras = new List<Component>();
            foreach (string c in cls == null ? new string[0] : cls.Skip(1))
                if (TypeFinder.ByName(c, typeof(Component)) == null) Debug.LogError("prefab field " + name + ": no script class " + c);
                else if (type == typeof(GameObject) && g.transform.parentT != null) FillFields(g.AddComponent(TypeFinder.ByName(c, typeof(Component))), s.sub);
                else extras.Add(g.AddComponent(TypeFinder.ByName(c, typeof(Component))));
            if (type == typeof(GameObject)) { ExtraLines(extras, s); return g; }
            // a Transform field's own children: "field.name Class1 ..." lines
            if (type == typeof(Transform) && s != null)
                foreach (string[] p in s.sub.Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)))
                    if (p.Length >= 2 && TypeFinder.ByName(p[1], typeof(Component)) != null) Fill(g, p[0], TypeFinder.ByName(p[1], typeof(Component)), new Spec { cls = p.Skip(1).ToArray() });
            if (type == typeof(Transform)) return g.transform;
            Component script = g.AddComponent(first != null && type.IsAssignableFrom(first) ? first : type);
            if (s != null && (cls != null || s.sub.Count > 0)) FillFields(script, s.sub);
            ExtraLines(extras, s);
            return script;
        }

        // The other scripts of a child (or row template) take the "." and ".." lines and the value lines for their fields.
        static void ExtraLines(List<Component> extras, Spec s)
        {
            foreach (Component extra in extras)
                foreach (string line in s.sub)
                {
                    string[] p = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    FieldInfo f = p.Length >= 3 && p[1] == "=" ? extra.GetType().GetField(p[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
                    if (f != null && !Ref(extra, f, p) && !typeof(Object).IsAssignableFrom(f.FieldType)) f.SetValue(extra, Values(p, f.FieldType));
                }
        }
    }

    // Finds a class by full name, or by its name in any namespace, across the loaded assemblies (and
    // the assemblies beside the program, loaded on a miss).
    internal static class TypeFinder
    {
        static readonly Dictionary<string, Type> found = new Dictionary<string, Type>();
        static bool loadedAll;

        internal static Type ByName(string name, Type baseType)
        {
            Type t;
            string key = baseType.Name + ":" + name;
            if (found.TryGetValue(key, out t)) return t;
            t = Search(name, baseType);
            if (t == null && !loadedAll)
            {
                loadedAll = true;
                foreach (string dll in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
                    try { Assembly.Load(AssemblyName.GetAssemblyName(dll)); } catch (Exception) { }
                t = Search(name, baseType);
            }
            if (t != null) found[key] = t;
            return t;
        }

        static Type Search(string name, Type baseType)
        {
            Type byShortName = null;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                string an = a.GetName().Name;
                if (an.StartsWith("System") || an.StartsWith("Microsoft") || an == "mscorlib" || an == "netstandard") continue;
                Type t = a.GetType(name);
                if (t != null && baseType.IsAssignableFrom(t)) return t;
                if (byShortName != null || name.IndexOf('.') >= 0) continue;
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type c in types)
                    if (c != null && c.Name == name && !c.IsNested && baseType.IsAssignableFrom(c)) { byShortName = c; break; }
            }
            return byShortName;
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() { data = new byte[0]; }
        internal TextAsset(byte[] data) { this.data = data; }

        public byte[] bytes { get { return data; } }
        public string text { get { return WWW.Decode(data); } }
    }

    // A downloaded bundle: its main asset is a blank texture (bundles hold art only here).
    public class AssetBundle : Object
    {
        public Object mainAsset = new Texture2D(1, 1);
        public void Unload(bool unloadAllLoadedObjects) { }
    }
}
