// Stand-in for Unity's physics, plain: colliders with box bounds, rigidbodies, the character controller,
// trigger and collision messages when bounds meet (each fixed step), and raycasts against bounds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 extents { get { return size * 0.5f; } }
        public Vector3 min { get { return center - extents; } }
        public Vector3 max { get { return center + extents; } }
        public bool Intersects(Bounds b)
        {
            return min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float d) { return origin + direction * d; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Vector3 center { get; set; }
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
        /// <summary>Local size of the box that stands for this collider's shape.</summary>
        protected virtual Vector3 Boyut { get { return Vector3.one; } }
        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                // Spheres and capsules act as boxes and rotation is ignored, so bounds stay the
                // unrotated scaled box, unlike Unity, which collides real shapes and gives
                // world-aligned bounds of the rotated shape.
                return new Bounds(transform.TransformPoint(center), Vector3.Scale(Boyut, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z))));
            }
        }
    }
    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        protected override Vector3 Boyut { get { return size; } }
    }
    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        protected override Vector3 Boyut { get { return Vector3.one * radius * 2f; } }
    }
    public class CapsuleCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        protected override Vector3 Boyut { get { return new Vector3(radius * 2f, height, radius * 2f); } }
    }

    public class CharacterController : Collider
    {
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }
        protected override Vector3 Boyut { get { return new Vector3(radius * 2f, height, radius * 2f); } }

        /// <summary>Moves by motion; the ground is the plane y = 0, which it stands on.</summary>
        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 once = transform.position;
            // Only the ground plane stops the motion: other colliders are passed through and no
            // OnControllerColliderHit is sent, unlike Unity's controller, which slides along them.
            Vector3 yeni = once + motion;
            CollisionFlags f = CollisionFlags.None;
            if (yeni.y <= Physics.ZeminY) { yeni.y = Physics.ZeminY; f |= CollisionFlags.Below; }
            isGrounded = (f & CollisionFlags.Below) != 0;
            transform.position = yeni;
            velocity = Time.deltaTime > 0 ? (yeni - once) / Time.deltaTime : Vector3.zero;
            return f;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public bool freezeRotation { get; set; }
        public float mass { get; set; } = 1f;
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
        public void AddForce(Vector3 force, ForceMode mode)
        {
            // Velocity changes at once here, while Unity stores the force and applies it in the
            // next physics step.
            switch (mode)
            {
                case ForceMode.Force: velocity += force / mass * Time.fixedDeltaTime; break;
                case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += force / mass; break;
                default: velocity += force; break;
            }
        }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public class ControllerColliderHit
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        /// <summary>Height of the flat ground of every scene.</summary>
        public static float ZeminY = 0f;
        static readonly HashSet<(Collider, Collider)> temaslar = new HashSet<(Collider, Collider)>();
        static readonly HashSet<(Collider, Collider)> yoksayilan = new HashSet<(Collider, Collider)>();

        public static void IgnoreCollision(Collider a, Collider b) { IgnoreCollision(a, b, true); }
        public static void IgnoreCollision(Collider a, Collider b, bool ignore)
        {
            if (a == null || b == null) return;
            if (ignore) { yoksayilan.Add((a, b)); yoksayilan.Add((b, a)); } else { yoksayilan.Remove((a, b)); yoksayilan.Remove((b, a)); }
        }

        static List<Collider> Etkin()
        {
            return Object.FindObjectsOfType<Collider>().Where(c => c.enabled).ToList();
        }
        static bool Hareketli(Collider c)
        {
            return c is CharacterController || c.attachedRigidbody != null;
        }

        internal static void Sifirla() { temaslar.Clear(); yoksayilan.Clear(); }

        /// <summary>One fixed step: bodies move, then meeting bounds raise Enter/Stay/Exit messages.</summary>
        internal static void Adim()
        {
            foreach (var r in Object.FindObjectsOfType<Rigidbody>())
            {
                if (r.isKinematic) continue;
                if (r.useGravity) r.velocity += gravity * Time.fixedDeltaTime;
                Vector3 p = r.transform.position + r.velocity * Time.fixedDeltaTime;
                if (p.y < ZeminY && r.GetComponent<Collider>() != null && !r.GetComponent<Collider>().isTrigger) { p.y = ZeminY; r.velocity = new Vector3(r.velocity.x, 0, r.velocity.z); }
                r.transform.position = p;
            }
            var liste = Etkin();
            var simdi = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < liste.Count; i++)
                for (int j = i + 1; j < liste.Count; j++)
                {
                    Collider a = liste[i], b = liste[j];
                    if (a.gameObject == b.gameObject || yoksayilan.Contains((a, b))) continue;
                    if (!Hareketli(a) && !Hareketli(b)) continue;
                    if (a.attachedRigidbody != null && a.attachedRigidbody == b.attachedRigidbody) continue;
                    if (a.bounds.Intersects(b.bounds)) simdi.Add((a, b));
                }
            foreach (var t in simdi)
            {
                bool tetik = t.Item1.isTrigger || t.Item2.isTrigger;
                // No OnCollisionStay or OnCollisionExit is ever sent here, unlike Unity, which
                // sends both.
                if (!temaslar.Contains(t)) Gonder(t, tetik ? "OnTriggerEnter" : "OnCollisionEnter");
                else if (tetik) Gonder(t, "OnTriggerStay");
            }
            foreach (var t in temaslar.Where(t => !simdi.Contains(t)).ToList())
                if (t.Item1 && t.Item2 && (t.Item1.isTrigger || t.Item2.isTrigger)) Gonder(t, "OnTriggerExit");
            temaslar.Clear();
            foreach (var t in simdi) temaslar.Add(t);
        }

        static void Gonder((Collider, Collider) t, string mesaj)
        {
            Mesaj(t.Item1, t.Item2, mesaj);
            Mesaj(t.Item2, t.Item1, mesaj);
        }
        static void Mesaj(Collider kime, Collider diger, string mesaj)
        {
            if (!kime || !diger || !kime.gameObject.activeInHierarchy) return;
            object arg = mesaj.StartsWith("OnCollision") ? (object)new Collision { collider = diger } : diger;
            kime.gameObject.SendMessage(mesaj, arg, SendMessageOptions.DontRequireReceiver);
            var rb = kime.attachedRigidbody;
            if (rb != null && rb.gameObject != kime.gameObject) rb.gameObject.SendMessage(mesaj, arg, SendMessageOptions.DontRequireReceiver);
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { return Raycast(new Ray(origin, direction), out _, maxDistance); }
        /// <summary>The flat ground's own collider, as a scene's ground object has one; made again in each scene that needs it.</summary>
        static BoxCollider zemin;
        /// <summary>The nearest collider whose bounds the ray meets, else the flat ground with its collider.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default(RaycastHit);
            float enYakin = maxDistance;
            // Trigger colliders are skipped, unlike Unity's default, which lets raycasts hit
            // triggers.
            foreach (var c in Etkin().Where(c => !c.isTrigger))
            {
                float d;
                if (Kesisim(ray, c.bounds, out d) && d <= enYakin) { enYakin = d; hit = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) }; }
            }
            if (hit.collider != null) return true;
            if (ray.direction.y < 0 && ray.origin.y >= ZeminY)
            {
                float d = (ray.origin.y - ZeminY) / -ray.direction.y;
                if (d > maxDistance) return false;
                // disabled, so it stays out of the contacts: the ground's own are kept by Move and the bodies' step
                if (!zemin) { zemin = new GameObject("Zemin").AddComponent<BoxCollider>(); zemin.enabled = false; }
                hit = new RaycastHit { collider = zemin, distance = d, point = ray.GetPoint(d) };
                return true;
            }
            return false;
        }
        static bool Kesisim(Ray r, Bounds b, out float mesafe)
        {
            // Because tmin starts at 0, a ray that begins inside a box hits it at distance 0,
            // unlike Unity, whose raycasts miss colliders that contain the origin.
            float tmin = 0f, tmax = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float o = r.origin[i], d = r.direction[i], lo = b.min[i], hi = b.max[i];
                if (Math.Abs(d) < 1e-8f) { if (o < lo || o > hi) { mesafe = 0; return false; } continue; }
                float t1 = (lo - o) / d, t2 = (hi - o) / d;
                if (t1 > t2) { var x = t1; t1 = t2; t2 = x; }
                tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
                if (tmin > tmax) { mesafe = 0; return false; }
            }
            mesafe = tmin;
            return true;
        }
    }
}
