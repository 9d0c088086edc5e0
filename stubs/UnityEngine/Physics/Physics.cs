// Stand-in for Unity's UnityEngine.Physics, as far as the project goes: the fixed step moves 3D bodies and
// sends OnTriggerEnter/Stay/Exit(Collider) for overlapping boxes when one is a trigger and one has a Rigidbody.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        private static readonly ContactTracker<Collider> contacts = new ContactTracker<Collider>();

        static Physics()
        {
            Host.Resetting += contacts.Clear;
        }

        // Called by the host after each round of FixedUpdate.
        public static void Simulate(float step)
        {
            foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>())
            {
                body.Step(step);
            }
            var colliders = new List<Collider>();
            foreach (Collider collider in Object.FindObjectsOfType<Collider>())
            {
                if (collider.enabled)
                {
                    colliders.Add(collider);
                }
            }
            List<bool> bodied = colliders.ConvertAll(collider => collider.GetComponentInParent<Rigidbody>() != null);
            var overlaps = new List<ContactTracker<Collider>.Contact>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    // Non-trigger pairs get no contact, so solids pass through each other without
                    // OnCollision messages, and layers are not checked; Unity resolves solid
                    // contacts, sends OnCollision messages and applies its layer collision matrix.
                    if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger)
                        && (bodied[i] || bodied[j])
                        && Overlap(a, b))
                    {
                        overlaps.Add(new ContactTracker<Collider>.Contact { A = a, B = b, Trigger = true });
                    }
                }
            }
            foreach ((ContactTracker<Collider>.Contact contact, string phase) in contacts.Step(overlaps))
            {
                Send(contact.A, contact.B, phase);
                Send(contact.B, contact.A, phase);
            }
        }

        private static void Send(Collider self, Collider other, string phase)
        {
            if (self != null)
            {
                self.gameObject.SendMessage("OnTrigger" + phase, other, SendMessageOptions.DontRequireReceiver);
            }
        }

        private static bool Overlap(Collider a, Collider b)
        {
            a.GetBox(out Vector3 aMin, out Vector3 aMax);
            b.GetBox(out Vector3 bMin, out Vector3 bMax);
            return aMin.x < bMax.x && bMin.x < aMax.x && aMin.y < bMax.y && bMin.y < aMax.y && aMin.z < bMax.z && bMin.z < aMax.z;
        }
    }
}
