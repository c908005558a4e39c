// Stand-in for Unity's DistanceJoint2D: names the body it holds.
namespace UnityEngine
{
    public class DistanceJoint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
    }
}
