using UnityEngine;

/// <summary>
/// The hook flies to its destiny and, once there, holds the player's body with a DistanceJoint2D.
/// </summary>
public class RopeScript : MonoBehaviour
{
    public Vector2 destiny;
    public float speed = 20f;

    DistanceJoint2D joint;

    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, destiny, speed * Time.deltaTime);
        if ((Vector2)transform.position == destiny && joint == null)
        {
            joint = gameObject.AddComponent<DistanceJoint2D>();
            joint.connectedBody = Player.instance.rb;
        }
    }
}
