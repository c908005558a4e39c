// Stand-in for Unity's Collision2D: the contact with a collider's object.
namespace UnityEngine
{
    public class Collision2D
    {
        public GameObject gameObject;

        public Collision2D(Collider2D collider) => gameObject = collider.gameObject;

        public Transform transform => gameObject.transform;
    }
}
