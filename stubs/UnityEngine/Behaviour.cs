// Stand-in for Unity's Behaviour: a component that can be enabled, calling OnEnable when it turns on.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                bool turnsOn = value && !isEnabled;
                isEnabled = value;
                if (turnsOn)
                {
                    Engine.call(this, "OnEnable");
                }
            }
        }
    }
}
