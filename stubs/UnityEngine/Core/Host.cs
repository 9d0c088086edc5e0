// The host's side of the Unity stand-in: the scene's objects, the frame loop with Unity's order of
// messages, coroutines, Invoke, Instantiate and Destroy. A test or the example plays Unity's part
// through Frame, Run and Reset (own code).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.Events;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        // Raised by Reset, so that each part of the stand-in clears its own static state.
        internal static event Action Resetting;

        // Runs one frame of the given length, in Unity's order.
        public static void Frame(float deltaTime = 0.02f)
        {
            Time.frameCount++;
            Time.frameDelta = deltaTime;
            Time.now += Time.frameDelta;
            RunStarts();
            // Every fixed step that Time.now has reached runs in this frame, however long the
            // frame was; Unity caps the time a frame can add with Time.maximumDeltaTime.
            while (Time.fixedNow + Time.fixedDeltaTime <= Time.now + 1e-6)
            {
                Time.fixedNow += Time.fixedDeltaTime;
                Time.inFixedStep = true;
                try
                {
                    Broadcast("FixedUpdate");
                    Physics2D.Simulate(Time.fixedDeltaTime);
                    Physics.Simulate(Time.fixedDeltaTime);
                }
                finally
                {
                    Time.inFixedStep = false;
                }
            }
            RunStarts();
            Broadcast("Update");
            RunCoroutines(w => !(w is WaitForEndOfFrame));
            RunInvokes();
            foreach (Animator animator in Running().OfType<Animator>())
            {
                animator.Advance();
            }
            Broadcast("LateUpdate");
            Broadcast("OnRenderObject");
            // OnGUI is sent once a frame here; Unity calls it once for each GUI event, several
            // times a frame.
            Broadcast("OnGUI");
            RunCoroutines(w => w is WaitForEndOfFrame);
            foreach (var (target, due) in destroys.ToArray())
            {
                if (due <= Time.now + 1e-6)
                {
                    destroys.Remove((target, due));
                    DestroyNow(target);
                }
            }
        }

        // Runs frames of the given length until the given number of seconds have passed.
        public static void Run(float seconds, float deltaTime = 0.02f)
        {
            int frames = (int)Math.Round(seconds / deltaTime);
            for (int i = 0; i < frames; i++)
            {
                Frame(deltaTime);
            }
        }

        // Empties the scene and sets time, input and the stand-ins' state back to the start.
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                DestroyNow(go);
            }
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            Time.Reset();
            Input.Reset();
            Debug.Logged.Clear();
            Application.targetFrameRate = -1;
            Resetting?.Invoke();
        }

        // Destroys every object that DontDestroyOnLoad does not keep (a scene being unloaded).
        internal static void UnloadScene()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null && !go.keptOnLoad)
                {
                    DestroyNow(go);
                }
            }
        }

        internal static IEnumerable<GameObject> ActiveObjects() => objects.Where(o => o.activeInHierarchy).ToArray();

        internal static IEnumerable<Object> FindObjects(Type type)
        {
            IEnumerable<GameObject> scene = ActiveObjects();
            if (type.IsAssignableFrom(typeof(GameObject)))
            {
                return scene;
            }
            return scene.SelectMany(o => o.components).Where(c => !c.isDestroyed && type.IsInstanceOfType(c));
        }

        // The components that get per-frame messages: on active objects, enabled, started.
        static Component[] Running() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).Where(c => c.Runs && c.startCalled).ToArray();

        static void Broadcast(string message)
        {
            foreach (Component c in Running())
            {
                if (!c.isDestroyed && c.Runs && c.gameObject.activeInHierarchy)
                {
                    Call(c, message);
                }
            }
        }

        static void RunStarts()
        {
            Component[] pending = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components)
                .Where(c => !c.startCalled && c.awakeCalled).ToArray();
            foreach (Component c in pending)
            {
                if (!c.isDestroyed && c.Runs && c.gameObject.activeInHierarchy && !c.startCalled)
                {
                    c.startCalled = true;
                    Call(c, "Start");
                }
            }
        }

        internal static object Construct(Type type)
        {
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            object obj = ctor != null ? ctor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type);
            FillSerializedDefaults(obj, 0);
            return obj;
        }

        static bool IsSerialized(FieldInfo f) => !f.IsStatic && !f.IsInitOnly && !f.IsNotSerialized
            && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));

        static bool IsEngineBase(Type t) => t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component)
            || t == typeof(Object) || t == typeof(ScriptableObject) || t == typeof(object);

        // A new component's serialized fields start as a scene gives them.
        static void FillSerializedDefaults(object obj, int depth)
        {
            if (depth > 6 || (obj is Component && !(obj is MonoBehaviour)))
            {
                return;
            }
            for (Type t = obj.GetType(); !IsEngineBase(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!IsSerialized(f))
                    {
                        continue;
                    }
                    object value = f.GetValue(obj);
                    Type ft = f.FieldType;
                    if (value == null)
                    {
                        if (ft == typeof(string))
                        {
                            value = "";
                        }
                        else if (ft.IsArray && ft.GetArrayRank() == 1)
                        {
                            value = Array.CreateInstance(ft.GetElementType(), 0);
                        }
                        else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)
                            || typeof(UnityEventBase).IsAssignableFrom(ft) && !ft.IsAbstract)
                        {
                            value = Activator.CreateInstance(ft);
                        }
                        else if (IsPlainSerializable(ft))
                        {
                            value = Activator.CreateInstance(ft);
                            FillSerializedDefaults(value, depth + 1);
                        }
                        f.SetValue(obj, value);
                    }
                    else if (IsPlainSerializable(ft))
                    {
                        FillSerializedDefaults(value, depth + 1);
                    }
                }
            }
        }

        static bool IsPlainSerializable(Type t) => t.IsClass && !t.IsAbstract && t.IsSerializable && !typeof(Object).IsAssignableFrom(t)
            && !typeof(Delegate).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System") && !t.ContainsGenericParameters
            && !typeof(UnityEventBase).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null;

        internal static Component AddComponent(GameObject go, Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type needed in new[] { require.m_Type0, require.m_Type1, require.m_Type2 })
                {
                    if (needed != null && !needed.IsAbstract && go.GetComponent(needed) == null)
                    {
                        go.AddComponent(needed);
                    }
                }
            }
            var component = (Component)Construct(type);
            if (component is Transform replacement)
            {
                go.transform.MoveTo(replacement);
                go.transform.isDestroyed = true;
                go.components[0] = replacement;
                replacement.gameObject = go;
                go.transform = replacement;
                return replacement;
            }
            go.Attach(component);
            if (go.activeInHierarchy)
            {
                Wake(component);
            }
            return component;
        }

        static void Wake(Component c)
        {
            if (!c.awakeCalled)
            {
                c.awakeCalled = true;
                Call(c, "Awake");
            }
            if (c.Runs && !c.enableCalled && !c.isDestroyed && c.gameObject.activeInHierarchy)
            {
                c.enableCalled = true;
                Call(c, "OnEnable");
            }
        }

        // Sends OnEnable or OnDisable through an object's hierarchy when it becomes active or inactive.
        internal static void Activate(GameObject go, bool on)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (on)
                {
                    Wake(c);
                }
                else if (c.enableCalled)
                {
                    c.enableCalled = false;
                    Call(c, "OnDisable");
                }
            }
            if (!on)
            {
                StopCoroutines(co => co.owner.gameObject == go);
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Activate(child.gameObject, on);
                }
            }
        }

        internal static void SetEnabledState(Behaviour b, bool on)
        {
            if (on && !b.enableCalled)
            {
                b.enableCalled = true;
                Call(b, "OnEnable");
            }
            else if (!on && b.enableCalled)
            {
                b.enableCalled = false;
                Call(b, "OnDisable");
            }
        }

        // Finds a message by name, public or private, declared on the type or a base type.
        static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name, parameters), out MethodInfo found))
            {
                return found;
            }
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters && !m.IsGenericMethodDefinition);
            }
            return methods[(type, name, parameters)] = found;
        }

        internal static void Call(Object target, string message)
        {
            MethodInfo method = FindMethod(target.GetType(), message, 0);
            if (method != null)
            {
                Invoke(target, method, null);
            }
        }

        // SendMessage: calls the method with the value, or without parameters; true when there was one.
        internal static bool Send(Component target, string message, object value)
        {
            MethodInfo method = FindMethod(target.GetType(), message, 1);
            if (method != null && (value == null || method.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
            {
                Invoke(target, method, new[] { value });
                return true;
            }
            method = FindMethod(target.GetType(), message, 0);
            if (method != null)
            {
                Invoke(target, method, null);
                return true;
            }
            return false;
        }

        static void Invoke(Object target, MethodInfo method, object[] args)
        {
            try
            {
                object result = method.Invoke(target, args);
                if (result is IEnumerator routine && target is MonoBehaviour behaviour)
                {
                    StartCoroutine(behaviour, routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var coroutine = new Coroutine(owner, routine);
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void StopCoroutines(Predicate<Coroutine> match)
        {
            foreach (Coroutine c in coroutines.Where(c => match(c)).ToArray())
            {
                c.done = true;
                coroutines.Remove(c);
            }
        }

        // Runs a coroutine to its next yield; a yielded IEnumerator runs nested, at once.
        static void Step(Coroutine co)
        {
            co.wait = null;
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    more = false;
                    co.stack.Clear();
                    co.stack.Push(top);
                }
                if (co.done)
                {
                    return;
                }
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0)
                    {
                        StopCoroutines(c => c == co);
                    }
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                co.wait = top.Current;
                co.waitFrame = Time.frameCount;
                co.waitStart = Time.now;
                return;
            }
        }

        static void RunCoroutines(Func<object, bool> phase)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done || !phase(co.wait))
                {
                    continue;
                }
                // Any yielded value not listed, whether null or a WaitForFixedUpdate, resumes
                // after Update on a later frame; Unity resumes WaitForFixedUpdate after the
                // physics step instead.
                bool ready = co.wait switch
                {
                    WaitForSeconds w => Time.now >= co.waitStart + w.seconds - 1e-6 && Time.frameCount > co.waitFrame,
                    Coroutine other => other.done,
                    WaitForEndOfFrame _ => true,
                    _ => Time.frameCount > co.waitFrame,
                };
                if (ready)
                {
                    Step(co);
                }
            }
        }

        internal sealed class Invocation
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal readonly double due;

            internal Invocation(MonoBehaviour owner, string method, float time)
            {
                this.owner = owner;
                this.method = method;
                due = Time.now + time;
            }
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invokes.ToArray())
            {
                if (i.due > Time.now + 1e-6 || !invokes.Contains(i))
                {
                    continue;
                }
                invokes.Remove(i);
                MethodInfo method = FindMethod(i.owner.GetType(), i.method, 0);
                if (method == null)
                {
                    Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
                    continue;
                }
                Invoke(i.owner, method, null);
            }
        }

        internal static void ScheduleDestroy(Object target, float delay) => destroys.Add((target, Time.now + delay));

        /// <summary>
        /// Destroying a Transform does nothing here; Unity refuses it and logs an error.
        /// </summary>
        internal static void DestroyNow(Object target)
        {
            if (target == null)
            {
                return;
            }
            if (target is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray())
                {
                    DestroyNow(child.gameObject);
                }
                foreach (Component c in go.components.ToArray())
                {
                    DestroyComponent(c);
                }
                go.transform.Detach();
                go.isDestroyed = true;
                objects.Remove(go);
            }
            else if (target is Component component && !(target is Transform))
            {
                DestroyComponent(component);
                component.gameObject.components.Remove(component);
            }
            else if (!(target is Transform))
            {
                target.isDestroyed = true;
            }
        }

        static void DestroyComponent(Component c)
        {
            if (c.isDestroyed)
            {
                return;
            }
            if (c.enableCalled)
            {
                c.enableCalled = false;
                Call(c, "OnDisable");
            }
            if (c.awakeCalled)
            {
                Call(c, "OnDestroy");
            }
            StopCoroutines(co => co.owner == c);
            invokes.RemoveAll(i => i.owner == c);
            c.isDestroyed = true;
        }

        // Instantiate: copies the object, its children and components; references inside the copy point at the copy.
        internal static Object Clone(Object original, Transform parent, bool placed, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                return original.CloneMemberwise();
            }
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            bool active = copy.active;
            copy.active = false;
            foreach (var pair in map.ToArray())
            {
                if (pair.Key is Component from && !(from is Transform))
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            if (parent != null)
            {
                copy.transform.SetParent(parent, false);
            }
            else if (!placed)
            {
                copy.transform.localPosition = source.transform.position;
                copy.transform.localRotation = source.transform.rotation;
            }
            if (placed)
            {
                copy.transform.position = position;
                copy.transform.rotation = rotation;
            }
            copy.active = active;
            if (copy.activeInHierarchy)
            {
                Activate(copy, true);
            }
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            copy.active = source.active;
            map[source] = copy;
            foreach (Component c in source.components)
            {
                if (c is Transform t)
                {
                    Transform ct = copy.transform;
                    if (t is RectTransform rt)
                    {
                        var crt = (RectTransform)copy.AddComponent(typeof(RectTransform));
                        crt.sizeDelta = rt.sizeDelta;
                        crt.pivot = rt.pivot;
                        ct = crt;
                    }
                    ct.localPosition = t.localPosition;
                    ct.localRotation = t.localRotation;
                    ct.localScale = t.localScale;
                    map[t] = ct;
                }
                else if (!c.isDestroyed)
                {
                    var cc = (Component)Construct(c.GetType());
                    copy.Attach(cc);
                    map[c] = cc;
                }
            }
            if (parent != null)
            {
                copy.transform.SetParent(parent, false);
            }
            foreach (Transform child in source.transform.children)
            {
                CopyTree(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b)
            {
                ((Behaviour)to).disabled = b.disabled;
            }
            for (Type t = from.GetType(); !IsEngineBase(t); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Host).Assembly && !typeof(MonoBehaviour).IsAssignableFrom(t);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsStatic && (engine || IsSerialized(f)))
                    {
                        f.SetValue(to, Remap(f.GetValue(from), map));
                    }
                }
            }
        }

        /// <summary>
        /// Only UnityEngine.Object references, and arrays and generic lists of them, are copied or
        /// remapped; any other reference value, such as a List&lt;int&gt; or an instance of a
        /// serializable class, stays shared between original and clone, while Unity's Instantiate
        /// gives the clone its own copy.
        /// </summary>
        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
            {
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            }
            if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && typeof(Object).IsAssignableFrom(value.GetType().GetGenericArguments()[0]))
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(Remap(item, map));
                }
                return copy;
            }
            return value;
        }
    }
}
