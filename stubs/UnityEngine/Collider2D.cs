// Stand-in for Unity's Collider2D.
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }
}
