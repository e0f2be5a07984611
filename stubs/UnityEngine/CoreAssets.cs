// Stand-in for Unity: Resources, prefabs and scenes built from the JSON node format, and Instantiate's copy of an object tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        private static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        // A prefab is Assets/Resources/<path>.json; any other asset is a blank placeholder named after its path.
        internal static Object Load(string path, Type type)
        {
            if (type == typeof(GameObject))
            {
                if (!prefabs.TryGetValue(path, out GameObject go))
                {
                    string file = Path.Combine(StandInPlayer.ProjectRoot, "Assets", "Resources", path + ".json");
                    prefabs[path] = go = File.Exists(file) ? Assets.Build(file)[0] : null;
                }
                return go;
            }
            string key = type.FullName + ":" + path;
            if (!assets.TryGetValue(key, out Object asset))
            {
                assets[key] = asset = (Object)Activator.CreateInstance(type, true);
                asset.name = path.Substring(path.LastIndexOf('/') + 1);
            }
            return asset;
        }

        /// <summary>
        /// This stub unloads nothing and returns an operation that is already done, where Unity's
        /// unload completes over later frames.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
    }

    internal static class Assets
    {
        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        private static readonly string[] namespaces = { "UnityEngine.", "UnityEngine.UI.", "UnityEngine.EventSystems." };

        // Builds the (not yet live) trees of a scene or prefab file: one node, or an array of root nodes.
        internal static List<GameObject> Build(string file)
        {
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
            {
                List<GameObject> roots = new List<GameObject>();
                List<(Component, JsonElement)> members = new List<(Component, JsonElement)>();
                JsonElement top = doc.RootElement;
                foreach (JsonElement node in top.ValueKind == JsonValueKind.Array ? top.EnumerateArray().ToArray() : new[] { top })
                    roots.Add(Node(node, members));
                Func<string, GameObject> find = name => roots.SelectMany(Engine.Tree).FirstOrDefault(g => g.name == name);
                foreach ((Component c, JsonElement json) in members)
                    foreach (JsonProperty p in json.EnumerateObject())
                        if (p.Name != "type")
                            Set(c, p.Name, p.Value, find);
                return roots;
            }
        }

        private static GameObject Node(JsonElement node, List<(Component, JsonElement)> members)
        {
            GameObject go = new GameObject(node.GetProperty("name").GetString(), false);
            foreach (JsonProperty p in node.EnumerateObject())
            {
                switch (p.Name)
                {
                    case "active": go.SetActive(p.Value.GetBoolean()); break;
                    case "layer": go.layer = p.Value.GetInt32(); break;
                    case "position": go.transform.localPosition = (Vector3)Value(p.Value, typeof(Vector3), null); break;
                    case "scale": go.transform.localScale = (Vector3)Value(p.Value, typeof(Vector3), null); break;
                    case "components":
                        foreach (JsonElement c in p.Value.EnumerateArray())
                            members.Add((go.AddComponent(FindType(c.GetProperty("type").GetString())), c));
                        break;
                    case "children":
                        foreach (JsonElement c in p.Value.EnumerateArray())
                            Node(c, members).transform.SetParent(go.transform, false);
                        break;
                }
            }
            return go;
        }

        internal static Type FindType(string name)
        {
            if (!types.TryGetValue(name, out Type type))
            {
                type = namespaces.Select(ns => typeof(Object).Assembly.GetType(ns + name)).FirstOrDefault(t => t != null)
                    ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
                    ?? throw new TypeLoadException("Unknown component type " + name);
                types[name] = type;
            }
            return type;
        }

        private static void Set(object target, string name, JsonElement value, Func<string, GameObject> find)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                PropertyInfo prop = t.GetProperty(name, flags);
                if (prop != null && prop.CanWrite)
                {
                    prop.SetValue(target, Value(value, prop.PropertyType, find));
                    return;
                }
                FieldInfo field = t.GetField(name, flags);
                if (field != null)
                {
                    field.SetValue(target, Value(value, field.FieldType, find));
                    return;
                }
            }
            throw new MissingMemberException(target.GetType().FullName, name);
        }

        // "@Name": that object, or its component of the member's type; arrays fill a vector's float fields in order.
        private static object Value(JsonElement v, Type t, Func<string, GameObject> find)
        {
            switch (v.ValueKind)
            {
                case JsonValueKind.True:
                case JsonValueKind.False: return v.GetBoolean();
                case JsonValueKind.Number:
                    return Convert.ChangeType(v.GetDouble(), t, CultureInfo.InvariantCulture);
                case JsonValueKind.String:
                    string s = v.GetString();
                    if (s.StartsWith("@"))
                    {
                        GameObject go = find(s.Substring(1)) ?? throw new ArgumentException("No object named " + s);
                        return t == typeof(GameObject) ? go : go.GetComponent(t);
                    }
                    return t.IsEnum ? Enum.Parse(t, s) : s;
            }
            JsonElement[] items = v.EnumerateArray().ToArray();
            if (t.IsArray)
            {
                Array array = Array.CreateInstance(t.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                    array.SetValue(Value(items[i], t.GetElementType(), find), i);
                return array;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(t);
                foreach (JsonElement item in items)
                    list.Add(Value(item, t.GetGenericArguments()[0], find));
                return list;
            }
            object vector = Activator.CreateInstance(t);
            FieldInfo[] fields = t.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.FieldType == typeof(float)).ToArray();
            for (int i = 0; i < items.Length; i++)
                fields[i].SetValue(vector, (float)items[i].GetDouble());
            return vector;
        }

        internal static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be copied here, since a component throws InvalidCastException,
            // while Unity's Instantiate clones the component's object and returns the copied
            // component.
            GameObject source = (GameObject)(Object)original;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = Copy(source, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component c)
                    CopyFields(c, (Component)pair.Value, map);
            copy.name = source.name + "(Clone)";
            Engine.GoLive(new[] { copy }, SceneManager.GetActiveScene().name);
            return (T)map[original];
        }

        private static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name, false) { layer = source.layer };
            go.SetActive(source.activeSelf);
            map[source] = go;
            foreach (Component c in source.components)
                map[c] = go.AddComponent(c.GetType());
            foreach (Transform child in source.transform.m_Children)
                Copy(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }

        // Copies what Unity would serialize: every field of the stand-in's own types, public and [SerializeField] fields of
        // the game's; references into the copied tree point at the copies; events and delegates are not copied.
        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(flags))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType) || typeof(UnityEventBase).IsAssignableFrom(f.FieldType))
                        continue;
                    if (t.Assembly != typeof(Object).Assembly && !f.IsPublic && !f.IsDefined(typeof(SerializeField)))
                        continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
            }
        }

        private static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o)
                return map.TryGetValue(o, out Object copy) ? copy : o;
            if (v is Array array)
            {
                Array result = (Array)array.Clone();
                for (int i = 0; i < array.Length; i++)
                    result.SetValue(CopyValue(array.GetValue(i), map), i);
                return result;
            }
            if (v is IList list && v.GetType().IsGenericType)
            {
                IList result = (IList)Activator.CreateInstance(v.GetType());
                foreach (object item in list)
                    result.Add(CopyValue(item, map));
                return result;
            }
            // Instances of plain serializable classes are shared with the original rather than
            // copied, where Unity gives the clone its own copies of such values.
            return v;
        }
    }
}
