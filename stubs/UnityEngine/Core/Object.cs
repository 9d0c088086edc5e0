// Stand-in for Unity's UnityEngine.Object: the base of every engine object (own code).
using System;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        // No field initializers here: a component without a parameterless constructor is made without one.
        static int nextInstanceId;
        int instanceId;
        string objectName;
        internal bool isDestroyed;

        public virtual string name
        {
            get => objectName ?? "";
            set => objectName = value;
        }

        public int GetInstanceID() => instanceId != 0 ? instanceId : instanceId = ++nextInstanceId;

        internal Object CloneMemberwise()
        {
            var copy = (Object)MemberwiseClone();
            copy.instanceId = 0;
            return copy;
        }

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.isDestroyed;

        public static implicit operator bool(Object o) => !IsNull(o);

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a), bNull = IsNull(b);
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);

        public override int GetHashCode() => GetInstanceID();

        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj))
            {
                Host.ScheduleDestroy(obj, t);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                // Any object in a hierarchy marks its root as kept here, while Unity keeps only
                // root objects or components on them, and for others only logs a warning.
                go.transform.root.gameObject.keptOnLoad = true;
            }
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Host.Clone(original, null, false, default, default);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Host.Clone(original, parent, false, default, default);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Host.Clone(original, null, true, position, rotation);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Host.Clone(original, parent, true, position, rotation);

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object => Host.FindObjects(typeof(T)).Cast<T>().ToArray();
    }
}
