// Stand-in for Unity's UnityEngine.ExecuteInEditMode attribute (own code).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
