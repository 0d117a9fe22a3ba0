// Stand-in for the Unity engine: Transform, with world pose, parent and children.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        /// <summary>Host part: the pose relative to the parent.</summary>
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            // The parent's localScale plays no part in the child's world position here, while in
            // Unity a scaled parent scales its child's offset as well.
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : (parentTransform.rotation * localRotation).normalized;
            set => localRotation = (parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value).normalized;
        }

        /// <summary>Setting the parent keeps the world pose; the child joins the parent's scene or prefab.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                if (value == parentTransform)
                {
                    return;
                }
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                SetParent(value, default, Quaternion.identity);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        internal Transform root => parentTransform == null ? this : parentTransform.root;

        internal void SetParent(Transform value, Vector3 local, Quaternion localTurn)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            localPosition = local;
            localRotation = localTurn;
            if (value != null)
            {
                value.children.Add(this);
                gameObject.SetInScene(value.gameObject.inScene);
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public void Rotate(Vector3 axis, float angle) => rotation = rotation * Quaternion.AngleAxis(angle, axis);

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }
}
