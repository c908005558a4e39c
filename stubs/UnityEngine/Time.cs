// Stand-in for Unity's Time: fixed frames of 0.02 s.
namespace UnityEngine
{
    public static class Time
    {
        public static int frameCount;

        public static float deltaTime => .02f;

        public static float time => frameCount * deltaTime;
    }
}
