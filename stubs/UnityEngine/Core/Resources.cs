// Stand-in for the Unity engine's Resources and AssetBundle: assets read from Assets/Resources files or zip archives (views, text, JSON .asset files, art placeholders).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        internal static void ClearCache() { cache.Clear(); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = path + "|" + systemTypeInstance.FullName;
            Object o;
            if (cache.TryGetValue(key, out o) && Object.Alive(o)) return o;
            string file = AssetReader.Pick(FindFiles(path), systemTypeInstance);
            // A missing art asset (sprite, texture, audio clip, material, font, shader, mesh)
            // yields a blank placeholder here, and anything else gives null with a logged warning,
            // unlike Unity, which returns null without a warning.
            o = file != null ? AssetReader.Read(path, Path.GetExtension(file), () => File.ReadAllBytes(file), systemTypeInstance, p => Load<GameObject>(p))
                : AssetReader.Placeholder(path, systemTypeInstance);
            if (o == null) Debug.LogWarning("Resources.Load: nothing at " + path);
            else cache[key] = o;
            return o;
        }
        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (KeyValuePair<string, Object> kv in new List<KeyValuePair<string, Object>>(cache))
                if (kv.Value == assetToUnload) cache.Remove(kv.Key);
        }
        /// <summary>
        /// The cache is dropped at once and a finished operation is returned, unlike Unity, where
        /// unloading runs asynchronously and the operation completes later.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { cache.Clear(); return new AsyncOperation { isDone = true, progress = 1f }; }

        static List<string> FindFiles(string path)
        {
            List<string> found = new List<string>();
            string dir = Path.Combine(Application.dataPath, "Resources");
            string[] parts = path.Split('/');
            for (int i = 0; i < parts.Length - 1 && dir != null; i++)
            {
                string next = null;
                if (Directory.Exists(dir))
                    foreach (string d in Directory.GetDirectories(dir)) if (string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase)) { next = d; break; }
                dir = next;
            }
            if (dir != null && Directory.Exists(dir))
                foreach (string f in Directory.GetFiles(dir))
                    if (string.Equals(Path.GetFileNameWithoutExtension(f), parts[parts.Length - 1], StringComparison.OrdinalIgnoreCase)) found.Add(f);
            return found;
        }
    }

    public sealed class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            AssetBundle ab = new AssetBundle();
            // The bytes must be a zip archive, and other data makes ZipArchive throw, unlike
            // Unity, which reads its own bundle format and returns null for data it cannot read.
            using (ZipArchive zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    MemoryStream m = new MemoryStream();
                    using (Stream s = e.Open()) s.CopyTo(m);
                    ab.entries[e.FullName.Replace('\\', '/')] = m.ToArray();
                }
            return ab;
        }

        public string[] GetAllAssetNames()
        {
            List<string> l = new List<string>();
            foreach (string k in entries.Keys) l.Add(k.ToLowerInvariant());
            return l.ToArray();
        }
        string Entry(string name)
        {
            if (entries.ContainsKey(name)) return name;
            foreach (string k in entries.Keys)
                if (string.Equals(k.Substring(0, k.Length - Path.GetExtension(k).Length), name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileNameWithoutExtension(k), name, StringComparison.OrdinalIgnoreCase) || string.Equals(Path.GetFileName(k), name, StringComparison.OrdinalIgnoreCase)) return k;
            return null;
        }
        public bool Contains(string name) { return Entry(name) != null; }
        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
        public Object LoadAsset(string name, Type type)
        {
            string e = Entry(name);
            if (e == null) return null;
            string key = e + "|" + type.FullName;
            Object o;
            if (loaded.TryGetValue(key, out o) && Object.Alive(o)) return o;
            o = AssetReader.Read(e.Substring(0, e.Length - Path.GetExtension(e).Length), Path.GetExtension(e), () => entries[e], type, p => LoadAsset<GameObject>(p) ?? Resources.Load<GameObject>(p));
            if (o != null) loaded[key] = o;
            return o;
        }
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in loaded.Values) Object.DestroyImmediate(o);
            loaded.Clear();
            entries.Clear();
            destroyed = true;
        }
    }

    internal static class AssetReader
    {
        static readonly string[] textExt = { ".bytes", ".txt", ".json", ".xml", ".csv", ".html", ".htm" };
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        internal static bool IsArt(Type t) { return t == typeof(Sprite) || typeof(Texture).IsAssignableFrom(t) || t == typeof(AudioClip) || t == typeof(Material) || t == typeof(Font) || t == typeof(Shader) || t == typeof(Mesh); }

        internal static string Pick(List<string> files, Type want)
        {
            foreach (string f in files)
            {
                string ext = Path.GetExtension(f).ToLowerInvariant();
                bool view = ext == ".prefab", text = Array.IndexOf(textExt, ext) >= 0, asset = ext == ".asset";
                if (view && (want == typeof(Object) || want == typeof(GameObject) || typeof(Component).IsAssignableFrom(want))) return f;
                if (text && want.IsAssignableFrom(typeof(TextAsset))) return f;
                if (asset && (want == typeof(Object) || typeof(ScriptableObject).IsAssignableFrom(want))) return f;
            }
            return null;
        }

        internal static Object Placeholder(string path, Type want)
        {
            if (!IsArt(want)) return null;
            Object o = want == typeof(Sprite) ? Sprite.Blank(path) : want == typeof(Material) ? new Material((Shader)null)
                : want == typeof(Texture) || want == typeof(Texture2D) ? new Texture2D(4, 4) : (Object)Activator.CreateInstance(want, true);
            o.name = path;
            return o;
        }

        internal static Object Read(string path, string ext, Func<byte[]> bytes, Type want, Func<string, GameObject> nested)
        {
            ext = ext.ToLowerInvariant();
            if (Array.IndexOf(textExt, ext) >= 0) return want.IsAssignableFrom(typeof(TextAsset)) ? new TextAsset(bytes()) { name = Path.GetFileName(path) } : Placeholder(path, want);
            if (ext == ".prefab")
            {
                if (!(want == typeof(Object) || want == typeof(GameObject) || typeof(Component).IsAssignableFrom(want))) return Placeholder(path, want);
                GameObject go = View.Build(Path.GetFileName(path), System.Text.Encoding.UTF8.GetString(bytes()), nested);
                return typeof(Component).IsAssignableFrom(want) ? go.GetComponent(want) : go;
            }
            if (ext == ".asset")
            {
                JsonElement root = JsonDocument.Parse(bytes()).RootElement;
                Type t = want;
                JsonElement tn;
                if (!typeof(ScriptableObject).IsAssignableFrom(t) && root.ValueKind == JsonValueKind.Object && root.TryGetProperty("$type", out tn)) t = FindType(tn.GetString(), typeof(ScriptableObject));
                if (t == null || !typeof(ScriptableObject).IsAssignableFrom(t)) return Placeholder(path, want);
                Object so = (Object)Json.Fill(root, t, ScriptableObject.CreateInstance(t));
                so.name = Path.GetFileName(path);
                return so;
            }
            return Placeholder(path, want);
        }

        internal static Type FindType(string name, Type baseType)
        {
            Type t;
            if (types.TryGetValue(name, out t)) return t;
            foreach (string a in new[] { "Game", "Plugins" }) try { AppDomain.CurrentDomain.Load(a); } catch (Exception) { }
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] all;
                try { all = a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { all = e.Types; }
                foreach (Type k in all)
                    if (k != null && (k.Name == name || k.FullName == name) && baseType.IsAssignableFrom(k)) t = k;
            }
            if (t == null) Debug.LogError("type not found: " + name);
            return types[name] = t;
        }
    }

    internal static class Json
    {
        internal static object Fill(JsonElement e, Type t, object existing)
        {
            if (e.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
            if (t.IsEnum) return e.ValueKind == JsonValueKind.String ? Enum.Parse(t, e.GetString(), true) : Enum.ToObject(t, e.GetInt64());
            if (t == typeof(bool)) return e.ValueKind == JsonValueKind.True || (e.ValueKind == JsonValueKind.Number && e.GetDouble() != 0);
            if (t.IsPrimitive || t == typeof(decimal)) return Convert.ChangeType(e.ValueKind == JsonValueKind.String ? (object)e.GetString() : e.GetDouble(), t, System.Globalization.CultureInfo.InvariantCulture);
            if (typeof(Object).IsAssignableFrom(t) && !typeof(ScriptableObject).IsAssignableFrom(t)) return null;
            if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type el = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                System.Collections.IList l = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(el));
                foreach (JsonElement x in e.EnumerateArray()) l.Add(Fill(x, el, null));
                if (!t.IsArray) return l;
                Array a = Array.CreateInstance(el, l.Count);
                l.CopyTo(a, 0);
                return a;
            }
            object o = existing ?? Activator.CreateInstance(t, true);
            foreach (JsonProperty p in e.EnumerateObject())
            {
                System.Reflection.FieldInfo f = null;
                for (Type k = t; k != null && f == null; k = k.BaseType)
                    f = k.GetField(p.Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
                if (f != null && !f.IsStatic) f.SetValue(o, Fill(p.Value, f.FieldType, f.GetValue(o)));
            }
            return o;
        }
    }
}
