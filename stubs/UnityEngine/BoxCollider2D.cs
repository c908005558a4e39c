// Stand-in for Unity's BoxCollider2D.
namespace UnityEngine
{
    public class BoxCollider2D : Collider2D
    {
    }
}
