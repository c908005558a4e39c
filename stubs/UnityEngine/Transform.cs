// Stand-in for Unity's Transform: position (kept relative to the parent), rotation and the child hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Quaternion rotation;
        Vector3 localPosition;
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            // World position is the parent's position plus the offset, ignoring parent rotation
            // and scale, unlike Unity.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>
        /// Setting the parent keeps the world position, as in Unity.
        /// </summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 worldPosition = position;
                parentTransform?.children.Remove(this);
                attach(value);
                position = worldPosition;
            }
        }

        public Transform GetChild(int index) => children[index];

        internal void attach(Transform newParent)
        {
            parentTransform = newParent;
            newParent?.children.Add(this);
        }

        internal override Component copy(GameObject owner)
        {
            Transform copy = (Transform)base.copy(owner);
            copy.parentTransform = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }
}
