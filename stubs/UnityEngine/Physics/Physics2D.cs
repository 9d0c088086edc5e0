// Stand-in for Unity's UnityEngine.Physics2D: 2D queries, ignored pairs, and the fixed step that moves
// bodies and sends trigger and collision messages for pairs with a body.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics2D
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        private static readonly ContactTracker<Collider2D> contacts = new ContactTracker<Collider2D>();
        private static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        static Physics2D()
        {
            Host.Resetting += () =>
            {
                contacts.Clear();
                ignored.Clear();
            };
        }

        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2, bool ignore)
        {
            (int, int) key = ContactTracker<Collider2D>.Key(collider1, collider2);
            if (ignore)
            {
                ignored.Add(key);
                contacts.Forget(collider1, collider2);
            }
            else
            {
                ignored.Remove(key);
            }
        }

        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            Vector2 d = end - start;
            RaycastHit2D best = default;
            float bestT = float.MaxValue;
            foreach (Collider2D collider in Colliders(layerMask))
            {
                collider.GetBox(out Vector2 min, out Vector2 max);
                if (Clip(start.x, d.x, min.x, max.x, out float inX, out float outX)
                    && Clip(start.y, d.y, min.y, max.y, out float inY, out float outY))
                {
                    float tIn = Math.Max(0f, Math.Max(inX, inY));
                    float tOut = Math.Min(1f, Math.Min(outX, outY));
                    if (tIn <= tOut && tIn < bestT)
                    {
                        bestT = tIn;
                        // Only the collider is filled in; Unity's RaycastHit2D also gives point,
                        // normal, distance and fraction.
                        best = new RaycastHit2D(collider);
                    }
                }
            }
            return best;
        }

        public static Collider2D OverlapPoint(Vector2 point, int layerMask)
        {
            Collider2D[] found = OverlapCircleAll(point, 0f, layerMask);
            return found.Length > 0 ? found[0] : null;
        }

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask = DefaultRaycastLayers)
        {
            var found = new List<Collider2D>();
            foreach (Collider2D collider in Colliders(layerMask))
            {
                // Each collider is tested as its axis-aligned box with rotation ignored; Unity
                // tests the collider's real shape.
                collider.GetBox(out Vector2 min, out Vector2 max);
                Vector2 nearest = new Vector2(Mathf.Clamp(point.x, min.x, max.x), Mathf.Clamp(point.y, min.y, max.y));
                if ((nearest - point).sqrMagnitude <= radius * radius)
                {
                    found.Add(collider);
                }
            }
            return found.ToArray();
        }

        // Called by the host after each round of FixedUpdate.
        public static void Simulate(float step)
        {
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                body.Step(step);
            }
            // The mask ~0 takes every layer, so the layer collision matrix that Unity applies is
            // ignored here.
            List<Collider2D> colliders = Colliders(~0);
            List<bool> bodied = colliders.ConvertAll(Body);
            var overlaps = new List<ContactTracker<Collider2D>.Contact>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    // Overlapping solid pairs are only reported, never pushed apart; Unity's
                    // solver also keeps them from passing through each other.
                    if (a.gameObject != b.gameObject && (bodied[i] || bodied[j]) && !ignored.Contains(ContactTracker<Collider2D>.Key(a, b))
                        && Touch(a, b, out Vector2 normal))
                    {
                        overlaps.Add(new ContactTracker<Collider2D>.Contact
                        {
                            A = a, B = b, Trigger = a.isTrigger || b.isTrigger, Normal = normal
                        });
                    }
                }
            }
            foreach ((ContactTracker<Collider2D>.Contact contact, string phase) in contacts.Step(overlaps))
            {
                Send(contact.A, contact.B, contact, phase, contact.Normal);
                Send(contact.B, contact.A, contact, phase, -contact.Normal);
            }
        }

        private static void Send(Collider2D self, Collider2D other, ContactTracker<Collider2D>.Contact contact, string phase, Vector2 normal)
        {
            if (self == null)
            {
                return;
            }
            if (contact.Trigger)
            {
                self.gameObject.SendMessage("OnTrigger" + phase + "2D", other, SendMessageOptions.DontRequireReceiver);
                return;
            }
            ContactPoint2D[] points = phase == "Exit" ? new ContactPoint2D[0] : new[] { new ContactPoint2D(normal) };
            // This Collision2D carries only the other object and contact normals; Unity's also has
            // colliders, rigidbodies, relative velocity and contact points.
            self.gameObject.SendMessage("OnCollision" + phase + "2D", new Collision2D(other, points), SendMessageOptions.DontRequireReceiver);
        }

        // Unity sends messages only for pairs where a collider belongs to a Rigidbody2D (on its object or a parent).
        private static bool Body(Collider2D collider)
        {
            return collider.attachedRigidbody != null;
        }

        // Boxes that overlap; the normal (for a) points along the axis of least overlap, away from b.
        private static bool Touch(Collider2D a, Collider2D b, out Vector2 normal)
        {
            a.GetBox(out Vector2 aMin, out Vector2 aMax);
            b.GetBox(out Vector2 bMin, out Vector2 bMax);
            Vector2 low = new Vector2(Math.Max(aMin.x, bMin.x), Math.Max(aMin.y, bMin.y));
            Vector2 high = new Vector2(Math.Min(aMax.x, bMax.x), Math.Min(aMax.y, bMax.y));
            Vector2 away = (aMin + aMax - bMin - bMax) / 2f;
            normal = high.x - low.x < high.y - low.y ? new Vector2(away.x < 0f ? -1f : 1f, 0f) : new Vector2(0f, away.y < 0f ? -1f : 1f);
            return low.x < high.x && low.y < high.y;
        }

        // The part [tIn, tOut] of the line start + t * d (t unbounded) inside [min, max] on one axis.
        private static bool Clip(float start, float d, float min, float max, out float tIn, out float tOut)
        {
            if (d == 0f)
            {
                tIn = float.NegativeInfinity;
                tOut = float.PositiveInfinity;
                return start >= min && start <= max;
            }
            float t1 = (min - start) / d;
            float t2 = (max - start) / d;
            tIn = Math.Min(t1, t2);
            tOut = Math.Max(t1, t2);
            return true;
        }

        // Enabled colliders of active objects on the mask's layers.
        private static List<Collider2D> Colliders(int layerMask)
        {
            var list = new List<Collider2D>();
            foreach (Collider2D collider in Object.FindObjectsOfType<Collider2D>())
            {
                if (collider.isActiveAndEnabled && ((1 << collider.gameObject.layer) & layerMask) != 0)
                {
                    list.Add(collider);
                }
            }
            return list;
        }
    }
}
