// Stand-in for Unity's UnityEngine.ScriptableObject: a data asset (own code).
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(Type type)
        {
            var asset = (ScriptableObject)Host.Construct(type);
            Host.Call(asset, "Awake");
            Host.Call(asset, "OnEnable");
            return asset;
        }
    }
}
