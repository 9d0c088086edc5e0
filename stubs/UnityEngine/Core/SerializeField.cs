// Stand-in for Unity's UnityEngine.SerializeField attribute (own code).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
