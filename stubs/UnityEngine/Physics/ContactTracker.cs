// Part of the physics stand-in (no Unity counterpart): remembers which collider pairs touch between
// steps, to tell which contacts begin (Enter), go on (Stay) or end (Exit).
using System.Collections.Generic;

namespace UnityEngine
{
    internal sealed class ContactTracker<TCollider> where TCollider : Component
    {
        internal struct Contact
        {
            public TCollider A;
            public TCollider B;
            public bool Trigger;
            public Vector3 Normal; // for A, pointing away from B
        }

        private Dictionary<(int, int), Contact> touching = new Dictionary<(int, int), Contact>();

        internal void Clear()
        {
            touching.Clear();
        }

        // Drops a pair without an Exit.
        internal void Forget(TCollider a, TCollider b)
        {
            touching.Remove(Key(a, b));
        }

        internal List<(Contact Contact, string Phase)> Step(List<Contact> overlaps)
        {
            var events = new List<(Contact, string)>();
            var now = new Dictionary<(int, int), Contact>();
            foreach (Contact contact in overlaps)
            {
                (int, int) key = Key(contact.A, contact.B);
                if (touching.TryGetValue(key, out Contact old) && old.Trigger == contact.Trigger)
                {
                    events.Add((contact, "Stay"));
                }
                else
                {
                    if (touching.ContainsKey(key))
                    {
                        events.Add((old, "Exit"));
                    }
                    events.Add((contact, "Enter"));
                }
                now[key] = contact;
            }
            foreach (KeyValuePair<(int, int), Contact> pair in touching)
            {
                if (!now.ContainsKey(pair.Key))
                {
                    events.Add((pair.Value, "Exit"));
                }
            }
            touching = now;
            return events;
        }

        internal static (int, int) Key(TCollider a, TCollider b)
        {
            int x = a.GetInstanceID();
            int y = b.GetInstanceID();
            return x < y ? (x, y) : (y, x);
        }
    }
}
