// Stand-in for Unity's Animator: no animations play, it keeps the last trigger it got.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public string lastTrigger;

        public void SetTrigger(string name) => lastTrigger = name;
    }
}
