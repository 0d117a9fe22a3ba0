// Stand-in for the Unity engine: the base of every engine object, with Instantiate and Destroy.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Clones a GameObject with its children and components (see Clone).</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)Instantiate((Object)original, position, rotation);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Clone((GameObject)original, position, rotation);

        /// <summary>The object and its children leave the scene at the end of the frame.</summary>
        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            if (obj is GameObject go && !go.destroyed)
            {
                Runtime.DestroyLater(go, t);
            }
        }

        /// <summary>
        /// Copies the tree, with each component's fields; a field that points into the original tree
        /// is pointed at the copy. The copy is placed at the root of the scene, and its scripts wake.
        /// </summary>
        static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copies = new Dictionary<Object, Object>();
            GameObject root = CopyTree(original, copies);
            foreach (Object copy in copies.Values)
            {
                if (copy is Component component && !(copy is Transform))
                {
                    Repoint(component, copies);
                }
            }
            root.transform.position = position;
            root.transform.rotation = rotation;
            root.SetInScene(true);
            Runtime.Wake(root);
            return root;
        }

        static GameObject CopyTree(GameObject original, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(original.name, false) { tag = original.tag };
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components)
            {
                if (!(component is Transform))
                {
                    Component c = component.CopyFor(copy);
                    copy.components.Add(c);
                    copies[component] = c;
                }
            }
            foreach (Transform child in original.transform.children)
            {
                GameObject childCopy = CopyTree(child.gameObject, copies);
                childCopy.transform.SetParent(copy.transform, child.localPosition, child.localRotation);
            }
            return copy;
        }

        static void Repoint(Component component, Dictionary<Object, Object> copies)
        {
            for (System.Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.GetValue(component) is Object value && copies.TryGetValue(value, out Object copy))
                    {
                        field.SetValue(component, copy);
                    }
                }
            }
        }
    }
}
