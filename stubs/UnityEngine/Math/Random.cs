// Stand-in for Unity's UnityEngine.Random (own code).
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random generator = new System.Random();

        // Inclusive of both 0 and 1, as in Unity.
        public static float value => generator.Next(0x1000001) / (float)0x1000000;

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (maxInclusive - minInclusive) * value;

        // The maximum is excluded; equal bounds give min; reversed bounds give a value in (max, min].
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive < maxExclusive)
            {
                return (int)(minInclusive + generator.NextInt64((long)maxExclusive - minInclusive));
            }
            if (minInclusive > maxExclusive)
            {
                return (int)(minInclusive - generator.NextInt64((long)minInclusive - maxExclusive));
            }
            return minInclusive;
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    Vector3 v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                    if (v.sqrMagnitude <= 1f)
                    {
                        return v;
                    }
                }
            }
        }
    }
}
