// Stand-in for Unity's MonoBehaviour: script components, with Invoke by name after a delay.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Time.time + time));
        }
    }
}
