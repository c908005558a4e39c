// Stand-in for Unity's Random, on System.Random.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>
        /// A seed gives System.Random's sequence, not Unity's.
        /// </summary>
        public static void InitState(int seed) => generator = new System.Random(seed);

        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);

        /// <summary>
        /// Both ends included; the bounds may come in either order.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (maxInclusive - minInclusive) * (float)(generator.Next(int.MaxValue) / (double)(int.MaxValue - 1));

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 point;
                do
                {
                    point = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                }
                while (point.x * point.x + point.y * point.y + point.z * point.z > 1);
                return point;
            }
        }
    }
}
