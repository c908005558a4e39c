// Stand-in for Unity's Input: the mouse button is down in the frame after a click.
namespace UnityEngine
{
    public static class Input
    {
        internal static bool clicked, down;

        public static bool GetMouseButtonDown(int button) => button == 0 && down;

        public static void Click() => clicked = true;
    }
}
