// Stand-in for the engine's prefab assets and its view: a prefab is a plain JSON file
// (name, layer, active, position, scale, components by type name with field values, children);
// the "screen" prints the active objects under each enabled Canvas with their texts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class Prefabs
    {
        /// <summary>Builds the prefab asset that a JSON file describes.</summary>
        public static GameObject Load(string file)
        {
            using var doc = JsonDocument.Parse(File.ReadAllText(file));
            var made = new List<(Component, JsonElement)>();
            var root = Build(doc.RootElement, null, made);
            foreach (var (c, fields) in made) SetFields(c, fields, root);
            // Fields that the data sets, null included, are left as the data has them.
            foreach (var (c, fields) in made) Engine.FillPlaceholders(c, fields.EnumerateObject().Select(p => p.Name).ToList());
            return root;
        }

        static GameObject Build(JsonElement e, Transform parent, List<(Component, JsonElement)> made)
        {
            var g = new GameObject(e.TryGetProperty("name", out var n) ? n.GetString() : "GameObject", true) { blank = true };
            g.transform.Attach(parent);
            if (e.TryGetProperty("layer", out var l)) g.layer = l.ValueKind == JsonValueKind.Number ? l.GetInt32() : LayerMask.NameToLayer(l.GetString());
            if (e.TryGetProperty("tag", out var tg)) g.tag = tg.GetString();
            if (e.TryGetProperty("active", out var a)) g.activeSelfValue = a.GetBoolean();
            if (e.TryGetProperty("position", out var p)) g.transform.localPosition = (Vector3)Convert(p, typeof(Vector3), g);
            if (e.TryGetProperty("scale", out var s)) g.transform.localScale = (Vector3)Convert(s, typeof(Vector3), g);
            if (e.TryGetProperty("components", out var cs))
                foreach (var ce in cs.EnumerateArray())
                {
                    var type = FindType(ce.GetProperty("type").GetString());
                    var c = g.AddComponent(type);
                    made.Add((c, ce));
                }
            if (e.TryGetProperty("children", out var ch))
                foreach (var ce in ch.EnumerateArray()) Build(ce, g.transform, made);
            return g;
        }

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        public static Type FindType(string name)
        {
            if (types.TryGetValue(name, out var t)) return t;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                t = asm.GetType(name) ?? asm.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
                if (t != null) return types[name] = t;
            }
            throw new ArgumentException("no component type " + name);
        }

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static void SetFields(Component c, JsonElement ce, GameObject root)
        {
            foreach (var p in ce.EnumerateObject().Where(p => p.Name != "type")) SetMember(c, p, root);
        }

        /// <summary>Sets a field or property of an object (its own or inherited) to a JSON value.</summary>
        static void SetMember(object o, JsonProperty p, GameObject root)
        {
            MemberInfo m = null;
            for (var t = o.GetType(); t != null && m == null; t = t.BaseType)
                m = (MemberInfo)t.GetField(p.Name, All | BindingFlags.DeclaredOnly) ?? t.GetProperty(p.Name, All | BindingFlags.DeclaredOnly);
            // Any field or property is set by name, private ones included. Unity's prefab data
            // sets only serialized fields (public or marked SerializeField) and never properties.
            if (m is FieldInfo f) f.SetValue(o, Convert(p.Value, f.FieldType, root));
            else if (m is PropertyInfo pi) pi.SetValue(o, Convert(p.Value, pi.PropertyType, root));
            else throw new ArgumentException(o.GetType().Name + " has no field " + p.Name);
        }

        /// <summary>A JSON value as a field's type: numbers, strings, enum names, [x,y,z] vectors, [r,g,b,a] colours, lists, "@path" references inside the object.</summary>
        public static object Convert(JsonElement v, Type t, GameObject root)
        {
            if (v.ValueKind == JsonValueKind.Null) return null;
            if (t == typeof(string)) return v.GetString();
            if (t == typeof(bool)) return v.GetBoolean();
            if (t == typeof(int)) return v.GetInt32();
            if (t == typeof(float)) return v.GetSingle();
            if (t == typeof(double)) return v.GetDouble();
            if (t.IsEnum) return v.ValueKind == JsonValueKind.Number ? Enum.ToObject(t, v.GetInt32()) : Enum.Parse(t, v.GetString());
            if (t == typeof(LayerMask)) return (LayerMask)(v.ValueKind == JsonValueKind.Number ? v.GetInt32() : LayerMask.GetMask(v.GetString().Split(',')));
            if (t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Color))
            {
                var f = v.EnumerateArray().Select(x => x.GetSingle()).ToArray();
                if (t == typeof(Vector2)) return new Vector2(f[0], f[1]);
                if (t == typeof(Vector3)) return new Vector3(f[0], f[1], f.Length > 2 ? f[2] : 0);
                return new Color(f[0], f[1], f[2], f.Length > 3 ? f[3] : 1);
            }
            if (t.IsArray)
            {
                var items = v.EnumerateArray().Select(x => Convert(x, t.GetElementType(), root)).ToArray();
                var arr = Array.CreateInstance(t.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) arr.SetValue(items[i], i);
                return arr;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (var x in v.EnumerateArray()) list.Add(Convert(x, t.GetGenericArguments()[0], root));
                return list;
            }
            if (typeof(Events.UnityEventBase).IsAssignableFrom(t)) return Listeners(v, t, root);
            if (typeof(Object).IsAssignableFrom(t) && v.ValueKind == JsonValueKind.Object)
            {
                // Art described by its size: a blank object of the type with those values.
                var o = Engine.Blank(t, v.TryGetProperty("name", out var n) ? n.GetString() : "", null);
                foreach (var p in v.EnumerateObject().Where(p => p.Name != "name")) SetMember(o, p, root);
                return o;
            }
            if (typeof(Object).IsAssignableFrom(t) && v.ValueKind == JsonValueKind.String)
            {
                var s = v.GetString();
                if (s.StartsWith("@"))
                {
                    var target = s == "@" ? root : Engine.Find(root.transform, s.Substring(1));
                    if (t == typeof(GameObject)) return target;
                    return target.GetComponent(t);
                }
                return Engine.Blank(t, s, null);
            }
            return JsonSerializer.Deserialize(v.GetRawText(), t, new JsonSerializerOptions { IncludeFields = true });
        }

        /// <summary>
        /// An event's persistent call, as the editor wires a button: "Type.method [argument]" calls
        /// that method of the prefab's own component of that type.
        /// </summary>
        static object Listeners(JsonElement v, Type t, GameObject root)
        {
            var ev = (Events.UnityEventBase)Activator.CreateInstance(t);
            var words = v.GetString().Split(' ', 2);
            int dot = words[0].LastIndexOf('.');
            var type = FindType(words[0].Substring(0, dot));
            var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .First(m => m.Name == words[0].Substring(dot + 1) && m.GetParameters().Length == (words.Length > 1 ? 1 : 0));
            var args = words.Length > 1 ? new[] { System.Convert.ChangeType(words[1], method.GetParameters()[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture) } : null;
            // The call's target is always the root's own component of that type. Unity's
            // persistent calls can target any object, a child included.
            ev.persistent.Add((root.GetComponent(type), method, args));
            return ev;
        }
    }

    public static class EngineView
    {
        /// <summary>The name of an object as paths give it: clones sharing a name with earlier siblings get #2, #3...</summary>
        public static string Label(GameObject g)
        {
            var siblings = g.transform.parent != null ? g.transform.parent.children.Select(c => c.gameObject)
                : Engine.sceneObjects.Where(o => o.transform.parent == null);
            int n = 0;
            foreach (var s in siblings)
            {
                if (s.name == g.name) n++;
                if (s == g) break;
            }
            return n > 1 ? g.name + "#" + n : g.name;
        }

        public static string Path(GameObject g) => g.transform.parent == null ? Label(g) : Path(g.transform.parent.gameObject) + "/" + Label(g);

        /// <summary>A scene object by the path that the screen prints.</summary>
        public static GameObject Find(string path)
        {
            foreach (var g in Engine.sceneObjects.Where(o => o.transform.parent == null && !o.destroyed).ToList())
            {
                var found = Find(g, path.Split('/'), 0);
                if (found != null) return found;
            }
            return null;
        }

        static GameObject Find(GameObject g, string[] parts, int i)
        {
            if (Label(g) != parts[i]) return null;
            if (i == parts.Length - 1) return g;
            foreach (var c in g.transform.children.ToList())
            {
                var f = Find(c.gameObject, parts, i + 1);
                if (f != null) return f;
            }
            return null;
        }

        /// <summary>The text screen: the active objects under each enabled Canvas that show text, take clicks or can be hit.</summary>
        public static string Screen()
        {
            var sb = new StringBuilder();
            foreach (var canvas in Engine.SceneComponents(typeof(Canvas), false).Cast<Canvas>())
            {
                if (!canvas.enabled || canvas.transform.parent != null && canvas.transform.parent.gameObject.GetComponentInParent<Canvas>() != null) continue;
                Walk(canvas.gameObject, sb);
            }
            return sb.ToString();
        }

        static void Walk(GameObject g, StringBuilder sb)
        {
            if (!g.activeInHierarchy) return;
            var canvas = g.components.OfType<Canvas>().FirstOrDefault();
            if (canvas != null && !canvas.enabled) return;
            var text = g.components.OfType<UI.Text>().FirstOrDefault(t => t.enabled);
            var input = g.components.OfType<UI.InputField>().FirstOrDefault();
            bool clickable = g.components.Any(c => c is UI.Button || c is EventSystems.EventTrigger || c is UI.Toggle || c is EventSystems.IPointerClickHandler);
            bool target = g.components.Any(c => c is Collider2D);
            if (input != null) sb.Append(Path(g)).Append(" [").Append(input.text).Append("]\n");
            else if (text != null && text.text.Length > 0) sb.Append(Path(g)).Append(": ").Append(text.text.Replace("\n", " / ")).Append('\n');
            else if (clickable) sb.Append(Path(g)).Append(" (button)\n");
            else if (target) sb.Append(Path(g)).Append(" (target)\n");
            foreach (var c in g.transform.children.ToList()) Walk(c.gameObject, sb);
        }
    }
}
