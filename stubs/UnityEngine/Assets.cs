// Stand-in for the engine's art, sound and rendering types: sprites, textures, fonts, clips,
// renderers, cameras and animators hold the values set; nothing is drawn or played.
// Resources loads prefabs from src/Resources/<path>.json (see Prefabs.cs) and blank art.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
    }

    public struct Matrix4x4
    {
        public float m00, m11, m22, m33;
        public static Matrix4x4 identity => new Matrix4x4 { m00 = 1, m11 = 1, m22 = 1, m33 = 1 };
        public static Matrix4x4 Scale(Vector3 v) => new Matrix4x4 { m00 = v.x, m11 = v.y, m22 = v.z, m33 = 1 };
        /// <summary>
        /// Only the diagonal is kept, so products and scales combine per axis, whereas Unity's
        /// Matrix4x4 holds all sixteen entries and multiplies them as full matrices.
        /// </summary>
        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) =>
            new Matrix4x4 { m00 = a.m00 * b.m00, m11 = a.m11 * b.m11, m22 = a.m22 * b.m22, m33 = a.m33 * b.m33 };
    }

    public class Texture : Object
    {
        public int width { get; set; } = 32;
        public int height { get; set; } = 32;
    }
    public class Texture2D : Texture
    {
        internal Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
    public class RenderTexture : Texture { }

    public class Sprite : Object
    {
        public Texture2D texture { get; set; } = new Texture2D(32, 32);
        public Vector2 pivot { get; set; } = new Vector2(16, 16);
        public float pixelsPerUnit { get; set; } = 1f;
        /// <summary>
        /// The bounds stay centred on the origin whatever the pivot, whereas Unity offsets a
        /// sprite's bounds by its pivot.
        /// </summary>
        public Bounds bounds => new Bounds(Vector3.zero, new Vector3(texture.width / pixelsPerUnit, texture.height / pixelsPerUnit, 0));
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void SetFloat(string n, float v) => values[n] = v;
        public void SetInt(string n, int v) => values[n] = v;
        public void SetFloatArray(string n, float[] v) => values[n] = v;
        public void SetFloatArray(string n, List<float> v) => values[n] = v.ToArray();
    }

    public struct CharacterInfo { public int advance; public int index; }
    public class Font : Object
    {
        public void RequestCharactersInTexture(string characters) { }
        /// <summary>Every character of a blank font is 8 pixels wide.</summary>
        public bool GetCharacterInfo(char ch, out CharacterInfo info) { info = new CharacterInfo { index = ch, advance = 8 }; return true; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop or Pause, whereas in Unity it turns false when a clip
        /// that doesn't loop ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
        public void UnPause() => isPlaying = true;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        /// <summary>
        /// Unity counts a renderer as visible only when some camera sees it, but here being enabled
        /// and active is enough.
        /// </summary>
        public bool isVisible => enabled && gameObject.activeInHierarchy;
        public Material material = new Material();
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public Bounds bounds
        {
            get
            {
                var s = sprite != null ? sprite.bounds.size : Vector3.zero;
                // Uses local scale only, with no rotation or parent scale, unlike Unity's
                // world-space renderer bounds.
                var sc = transform.localScale;
                return new Bounds(transform.position, new Vector3(s.x * Mathf.Abs(sc.x), s.y * Mathf.Abs(sc.y), 0));
            }
        }
    }

    public class Camera : Behaviour
    {
        internal static Camera mainCamera;
        public static Camera main
        {
            get
            {
                if (mainCamera == null) mainCamera = Engine.SceneComponents(typeof(Camera), false).Cast<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera"));
                return mainCamera;
            }
        }
        public static Camera current => main;
        public float orthographicSize = 180f;
        public float aspect => (float)pixelWidth / pixelHeight;
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;
        public int cullingMask = -1;
        public float depth;
        public Matrix4x4 projectionMatrix = Matrix4x4.identity;
        public void CopyFrom(Camera other)
        {
            orthographicSize = other.orthographicSize; cullingMask = other.cullingMask; depth = other.depth;
            transform.position = other.transform.position;
        }
        float UnitsPerPixel => 2f * orthographicSize / pixelHeight;
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(c.x + (p.x - pixelWidth / 2f) * UnitsPerPixel, c.y + (p.y - pixelHeight / 2f) * UnitsPerPixel, p.z + c.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + pixelWidth / 2f, (p.y - c.y) / UnitsPerPixel + pixelHeight / 2f, p.z - c.z);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        /// <summary>The clips' animation events, from prefab data: "State seconds method".</summary>
        public List<string> clipEvents = new List<string>();
        /// <summary>The state that plays when the animator is switched on.</summary>
        public string defaultState;
        int plays;
        public void Play(string stateName) => Play(stateName, -1, 0f);
        public void Play(string stateName, int layer) => Play(stateName, layer, 0f);
        /// <summary>Nothing is drawn; the state's animation events are called at their times.</summary>
        public void Play(string stateName, int layer, float time)
        {
            int play = ++plays;
            foreach (var e in clipEvents.Select(e => e.Split(' ')).Where(e => e[0] == stateName))
                Engine.After(float.Parse(e[1], System.Globalization.CultureInfo.InvariantCulture), () =>
                {
                    if (play == plays && !destroyed && isActiveAndEnabled) gameObject.SendMessage(e[2]);
                });
        }
        internal override void EnabledChanged()
        {
            if (enabled && !string.IsNullOrEmpty(defaultState)) Play(defaultState);
        }
        public void SetInteger(string n, int v) => ints[n] = v;
        public int GetInteger(string n) => ints.TryGetValue(n, out var v) ? v : 0;
    }

    public static class Graphics
    {
        /// <summary>
        /// Nothing is copied into dest, whereas Unity draws source through the material into it.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    public static class Resources
    {
        static string root;
        /// <summary>The folder of the game's resources: src/Resources, found above the program's folder.</summary>
        public static string Root
        {
            get
            {
                if (root != null) return root;
                foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
                    for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                        if (Directory.Exists(Path.Combine(d.FullName, "src", "Resources")))
                            return root = Path.Combine(d.FullName, "src", "Resources");
                return root = Path.Combine(Directory.GetCurrentDirectory(), "Resources");
            }
            set => root = value;
        }

        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>The prefab of src/Resources/path.json, else a blank placeholder named after the path.</summary>
        public static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out var o) && o != null) return o;
            var file = Path.Combine(Root, path + ".json");
            o = File.Exists(file) ? Prefabs.Load(file) : (Object)new GameObject(path.Split('/').Last(), true) { blank = true };
            return loaded[path] = o;
        }
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(GameObject)) return (T)Load(path);
            // Any type but GameObject gets a fresh blank object whether a file exists or not,
            // whereas Unity loads the asset or returns null.
            return (T)Engine.Blank(typeof(T), path.Split('/').Last(), null);
        }

        /// <summary>Blank art of type T named after each file of src/Resources/path (path.sheet may list a sheet's frames).</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var dir = Path.Combine(Root, path);
            var names = new List<string>();
            if (Directory.Exists(dir))
                names.AddRange(Directory.GetFiles(dir).Where(f => !f.EndsWith(".json") && !f.EndsWith(".sheet")).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.Ordinal));
            if (File.Exists(dir + ".sheet"))
                names.AddRange(File.ReadAllLines(dir + ".sheet").Where(l => l.Trim().Length > 0).Select(l => l.Trim()));
            // A sprite sheet that no file describes: one blank frame, named as the engine names frames.
            if (names.Count == 0 && typeof(T) == typeof(Sprite)) names.Add(path.Split('/').Last() + "_0");
            return names.Select(n => (T)Engine.Blank(typeof(T), n, null)).ToArray();
        }
    }
}
