// Stand-in for Unity's player loop: runs frames over the live objects' scripts and the pending Invokes.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> live = new List<GameObject>();
        internal static List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

        /// <summary>
        /// One frame: Awake for new components, then their Start, then FixedUpdate, Update, the due
        /// Invokes and LateUpdate, on active objects and enabled behaviours.
        /// </summary>
        public static void Frame()
        {
            Input.down = Input.clicked;
            Input.clicked = false;
            foreach (Component component in running().Where(c => !c.awoken))
            {
                component.awoken = true;
                call(component, "Awake");
            }
            foreach (Component component in running().Where(c => c.awoken && !c.started))
            {
                component.started = true;
                call(component, "Start");
            }
            foreach (string method in new[] { "FixedUpdate", "Update" })
            {
                running().ForEach(component => call(component, method));
            }
            foreach (var invoke in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(invoke);
                call(invoke.target, invoke.method);
            }
            running().ForEach(component => call(component, "LateUpdate"));
            Time.frameCount++;
            Input.down = false;
        }

        /// <summary>
        /// Stand-in for the asset database: an object kept out of the scene, for prefabs.
        /// </summary>
        public static GameObject Asset(string name)
        {
            GameObject asset = new GameObject(name);
            live.Remove(asset);
            return asset;
        }

        static List<Component> running() => live.Where(g => g.activeInHierarchy).SelectMany(g => g.components)
            .Where(c => !(c is Behaviour behaviour) || behaviour.enabled).ToList();

        /// <summary>
        /// Calls a method by name on a live component; an exception is logged, as Unity does, and the
        /// loop goes on. Returns whether the component has the method.
        /// </summary>
        internal static bool call(Component component, string methodName, object value = null)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || component == null)
            {
                return method != null;
            }
            try
            {
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            return true;
        }
    }
}
