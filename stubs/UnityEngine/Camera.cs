// Stand-in for Unity's Camera: an orthographic view, looking down +z.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5, aspect = 16f / 9f;

        public Vector3 ViewportToWorldPoint(Vector3 position) => transform.position + new Vector3(
            (position.x - .5f) * 2 * orthographicSize * aspect, (position.y - .5f) * 2 * orthographicSize, position.z);
    }
}
