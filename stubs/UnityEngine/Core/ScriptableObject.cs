// Stand-in for Unity's UnityEngine.ScriptableObject: a data asset (own code).
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            var asset = (T)Host.Construct(typeof(T));
            Host.Call(asset, "Awake");
            Host.Call(asset, "OnEnable");
            return asset;
        }
    }
}
