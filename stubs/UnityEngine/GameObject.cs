// Stand-in for Unity's GameObject: name, tag, active state, components, and messages sent by method name.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.live.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public GameObject gameObject => this;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Engine.live.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        /// <summary>
        /// Calls the method of that name, public or private, on every component, as animation events
        /// and UI buttons do; logs an error when none has it.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (components.ToList().Count(component => Engine.call(component, methodName, value)) == 0)
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }

        internal GameObject clone(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.components = components.Select(component => component.copy(copy)).ToList();
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.attach(parent);
            foreach (Transform child in transform.children)
            {
                child.gameObject.clone(copy.transform);
            }
            return copy;
        }
    }
}
