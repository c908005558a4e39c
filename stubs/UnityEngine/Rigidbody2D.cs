// Stand-in for Unity's Rigidbody2D: a body of mass 1 whose velocity forces change unless it is kinematic.
namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (!isKinematic)
            {
                velocity += mode == ForceMode2D.Impulse ? force : force * Time.deltaTime;
            }
        }
    }
}
