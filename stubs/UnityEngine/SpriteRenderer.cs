// Stand-in for Unity's SpriteRenderer.
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }
}
