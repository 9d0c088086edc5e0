/*
 * Provides the base class every test fixture derives from. It resets the simulated Unity host
 * before each test and offers shortcuts to create objects, advance time and reach private fields
 * by reflection. Parallel runs are switched off for the whole assembly because all tests share
 * that static host.
 */
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The shared test helper: each test starts from an empty scene and plays Unity's part through Host.
public abstract class SceneTest
{
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// xUnit builds a new fixture instance for each test, so this runs once per test.
    /// </summary>
    protected SceneTest() => Host.Reset();

    protected static GameObject Go(string name = "go", string tag = null)
    {
        var go = new GameObject(name);
        if (tag != null)
        {
            go.tag = tag;
        }
        return go;
    }

    /// <summary>
    /// Each call makes a fresh GameObject, so components added this way never share an object.
    /// </summary>
    protected static T Add<T>(string name = "go") where T : Component => new GameObject(name).AddComponent<T>();

    protected static void Run(float seconds) => Host.Run(seconds);

    protected static void Frame() => Host.Frame();

    /// <summary>
    /// GetField does not return private fields declared on a base class, so the search walks up
    /// BaseType. It returns null once it runs out of types.
    /// </summary>
    static FieldInfo Field(Type t, string field) => t == null ? null : t.GetField(field, All) ?? Field(t.BaseType, field);

    protected static void Set(object o, string field, object value) => Field(o.GetType(), field).SetValue(o, value);

    protected static object Get(object o, string field) => Field(o.GetType(), field).GetValue(o);
}
