// Stand-in for Unity's UnityEngine.Object: name, Destroy, Instantiate, and destroyed objects comparing equal to null.
namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Acts at once and ignores anything but a GameObject, while Unity defers it to after the
        /// current Update loop and also destroys components.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                Engine.live.Remove(gameObject);
                gameObject.destroyed = true;
                foreach (Component component in gameObject.components)
                {
                    component.destroyed = true;
                }
                foreach (Transform child in gameObject.transform.children)
                {
                    Destroy(child.gameObject);
                }
            }
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject copy = (original as GameObject).clone(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy as T;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object obj && this == obj;
        public override int GetHashCode() => base.GetHashCode();
    }
}
