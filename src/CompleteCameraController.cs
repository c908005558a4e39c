using UnityEngine;

/// <summary>
/// Moves the camera smoothly to its target's position plus the offset, and plays the camera's
/// dead and undead animations.
/// </summary>
public class CompleteCameraController : MonoBehaviour
{
    public GameObject target;
    public Vector3 offset;
    public float speed = 10f;

    Vector3 destination;

    void Awake()
    {
        destination = transform.position;
    }

    public void setOffset()
    {
        destination = target.transform.position + offset;
    }

    void LateUpdate()
    {
        transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
    }

    public void deadAnimation()
    {
        GetComponent<Animator>().SetTrigger("dead");
    }

    public void undead()
    {
        GetComponent<Animator>().SetTrigger("undead");
    }
}
