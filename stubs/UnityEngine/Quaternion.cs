// Stand-in for Unity's Quaternion, holding its Euler angles.
namespace UnityEngine
{
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity => new Quaternion();

        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
    }
}
