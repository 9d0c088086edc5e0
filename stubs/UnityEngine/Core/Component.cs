// Stand-in for Unity's UnityEngine.Component: a part attached to a GameObject (own code).
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal bool awakeCalled;
        internal bool startCalled;
        internal bool enableCalled;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        /// <summary>
        /// Any string can be set as a tag here; Unity throws for a tag that the project does not
        /// define.
        /// </summary>
        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        // Whether the per-frame messages reach this component (Behaviour overrides it with enabled).
        internal virtual bool Runs => true;

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public T[] GetComponents<T>() => gameObject.GetComponents<T>();

        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => gameObject.SendMessage(methodName, value, options);
    }
}
