// Stand-in for Unity's Component: a part of a GameObject.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken, started;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component copy(GameObject owner)
        {
            // References aren't remapped to the clone's objects, unlike Unity's Instantiate.
            Component component = (Component)MemberwiseClone();
            component.gameObject = owner;
            component.awoken = component.started = false;
            return component;
        }
    }
}
