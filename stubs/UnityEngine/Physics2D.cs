// Stand-in for the engine's 2D physics: every 2D collider is a box at its transform. Point and
// ray queries test the boxes with layer masks; trigger and collision messages fire when boxes
// start or stop overlapping; mouse messages follow the mouse over the boxes. Nothing moves.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    /// <summary>
    /// This body only holds its settings. Nothing here applies gravity, mass or velocity, whereas
    /// Unity's physics moves a simulated Dynamic body.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType;
        public float mass = 1f, gravityScale = 1f;
        public bool simulated = true;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        /// <summary>
        /// Every collider is tested as an axis-aligned box built from this size, the scale and the
        /// offset, and rotation is ignored; in Unity, colliders turn with their transform.
        /// </summary>
        internal virtual Vector2 Size => Vector2.one;
        internal Rect Box
        {
            get
            {
                var p = (Vector2)transform.position + offset;
                var sc = transform.localScale;
                var s = new Vector2(Size.x * Mathf.Abs(sc.x), Size.y * Mathf.Abs(sc.y));
                return new Rect(p.x - s.x / 2, p.y - s.y / 2, s.x, s.y);
            }
        }
        public Bounds bounds => new Bounds(Box.center, Box.size);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override Vector2 Size => size;
    }

    public class PolygonCollider2D : Collider2D
    {
        /// <summary>
        /// A polygon is tested as the box of its points' width and height, centred on the transform
        /// plus offset rather than on the points. Unity tests the polygon shape itself.
        /// </summary>
        public Vector2[] points = new Vector2[0];
        /// <summary>Tested as the box around its points.</summary>
        internal override Vector2 Size => points.Length == 0 ? Vector2.one
            : new Vector2(points.Max(p => p.x) - points.Min(p => p.x), points.Max(p => p.y) - points.Min(p => p.y));
    }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
    }

    /// <summary>
    /// The hit carries only the collider. Unity's hit also reports the point, normal, distance and
    /// fraction.
    /// </summary>
    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
        public static implicit operator bool(RaycastHit2D h) => h.collider != null;
    }

    public static class Physics2D
    {
        static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static GameObject mouseOver, mouseDownOn;

        internal static void Reset() { ignored.Clear(); touching.Clear(); mouseOver = mouseDownOn = null; }
        internal static void Forget(Component c)
        {
            if (c is Collider2D col) { touching.RemoveWhere(p => p.Item1 == col || p.Item2 == col); ignored.RemoveWhere(p => p.Item1 == col || p.Item2 == col); }
        }

        static IEnumerable<Collider2D> Colliders(int mask) =>
            Engine.Colliders().Where(c => (mask & (1 << c.gameObject.layer)) != 0);

        public static void IgnoreCollision(Collider2D a, Collider2D b)
        {
            if (a == null || b == null) return;
            ignored.Add((a, b));
            ignored.Add((b, a));
        }


        /// <summary>
        /// The default mask of -1 here and in Raycast includes the Ignore Raycast layer. Unity's
        /// default mask leaves that layer out.
        /// </summary>
        public static int OverlapPointNonAlloc(Vector2 point, Collider2D[] results, int layerMask = -1)
        {
            int n = 0;
            foreach (var c in Colliders(layerMask).OrderBy(c => c.transform.position.z))
            {
                if (n >= results.Length) break;
                if (c.Box.Contains(point)) results[n++] = c;
            }
            return n;
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = -1)
        {
            var best = new RaycastHit2D();
            float bestT = float.PositiveInfinity;
            var d = direction.normalized;
            foreach (var c in Colliders(layerMask))
            {
                var b = c.Box;
                float t0 = 0f, t1 = distance;
                if (!Slab(origin.x, d.x, b.xMin, b.xMax, ref t0, ref t1) || !Slab(origin.y, d.y, b.yMin, b.yMax, ref t0, ref t1)) continue;
                if (t0 < bestT) { bestT = t0; best = new RaycastHit2D { collider = c }; }
            }
            return best;
        }

        static bool Slab(float o, float d, float min, float max, ref float t0, ref float t1)
        {
            if (Math.Abs(d) < 1e-8f) return o >= min && o <= max;
            float a = (min - o) / d, b = (max - o) / d;
            if (a > b) (a, b) = (b, a);
            t0 = Math.Max(t0, a); t1 = Math.Min(t1, b);
            return t0 <= t1;
        }

        static bool Moves(Collider2D c)
        {
            var rb = c.gameObject.GetComponentInParent<Rigidbody2D>();
            return rb != null && rb.simulated;
        }

        /// <summary>Checks the boxes once a fixed step: trigger and collision messages for pairs that start or stop overlapping.</summary>
        internal static void Step()
        {
            var all = Colliders(-1).ToList();
            var index = new Dictionary<Collider2D, int>();
            for (int i = 0; i < all.Count; i++) index[all[i]] = i;
            var boxes = all.Select(c => c.Box).ToList();
            var moves = all.Select(Moves).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            // Only pairs with a body in them touch, as in the engine: each moving box against all.
            foreach (var a in all.Where((c, k) => moves[k]))
                foreach (var b in all)
                {
                    int i = index[a], j = index[b];
                    if (i == j || moves[j] && j < i) continue;
                    var pair = i < j ? (a, b) : (b, a);
                    if (ReferenceEquals(a.gameObject, b.gameObject) || ignored.Contains(pair)) continue;
                    if (Overlap(boxes[i], boxes[j])) now.Add(pair);
                }
            // Only Enter and Exit messages are sent. Unity also sends the Stay messages on each
            // step while a pair keeps touching.
            foreach (var p in now.Where(p => !touching.Contains(p)).ToList()) Contact(p.Item1, p.Item2, "Enter");
            foreach (var p in touching.Where(p => !now.Contains(p)).ToList()) if (p.Item1 && p.Item2) Contact(p.Item1, p.Item2, "Exit");
            touching.Clear();
            touching.UnionWith(now);
        }

        static bool Overlap(Rect a, Rect b) => a.xMin < b.xMax && b.xMin < a.xMax && a.yMin < b.yMax && b.yMin < a.yMax;

        static void Contact(Collider2D a, Collider2D b, string phase)
        {
            if (a.isTrigger || b.isTrigger)
            {
                Engine.Send(a.gameObject, "OnTrigger" + phase + "2D", b);
                if (b) Engine.Send(b.gameObject, "OnTrigger" + phase + "2D", a);
            }
            else
            {
                Engine.Send(a.gameObject, "OnCollision" + phase + "2D", new Collision2D { collider = b });
                if (b) Engine.Send(b.gameObject, "OnCollision" + phase + "2D", new Collision2D { collider = a });
            }
        }

        /// <summary>OnMouseEnter/Over/Exit/Down/Drag/Up for the box under the mouse.</summary>
        internal static void MouseEvents()
        {
            var cam = Camera.main;
            if (cam == null) return;
            Vector2 p = cam.ScreenToWorldPoint(Input.mousePosition);
            var hit = Colliders(~(1 << 2)).Where(c => c.Box.Contains(p)).OrderBy(c => c.transform.position.z).FirstOrDefault();
            var over = hit != null ? hit.gameObject : null;
            if (mouseOver != over)
            {
                if (mouseOver) Engine.Send(mouseOver, "OnMouseExit", null);
                mouseOver = over;
                if (over) Engine.Send(over, "OnMouseEnter", null);
            }
            if (over) Engine.Send(over, "OnMouseOver", null);
            if (Input.GetMouseButtonDown(0) && over) { mouseDownOn = over; Engine.Send(over, "OnMouseDown", null); }
            if (mouseDownOn && Input.GetMouseButton(0) && !Input.GetMouseButtonDown(0)) Engine.Send(mouseDownOn, "OnMouseDrag", null);
            if (Input.GetMouseButtonUp(0) && mouseDownOn)
            {
                var on = mouseDownOn; mouseDownOn = null;
                if (on) Engine.Send(on, "OnMouseUp", null);
                if (on && on == over) Engine.Send(on, "OnMouseUpAsButton", null);
            }
        }
    }
}
