// Stand-in for Unity's engine: the scene's objects and components, with only what the game's
// scripts and the host call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed GameObject leaves the scene at the end of the frame.
        public static void Destroy(Object obj)
        {
            // Only GameObjects are accepted here, since a component fails the cast and throws;
            // Unity's Destroy given a component removes just that component.
            obj.destroyed = true;
            foreach (Transform child in ((GameObject)obj).transform.children)
            {
                Destroy(child.gameObject);
            }
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake;
        internal bool started;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; }
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
        }

        // As in Unity, a script's constructor may not look up the scene; Awake and Start may.
        public T AddComponent<T>() where T : Component, new()
        {
            Engine.constructing = true;
            T component;
            try
            {
                component = new T();
            }
            finally
            {
                Engine.constructing = false;
            }
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            // Inactive children are searched too, unlike Unity's GetComponentInChildren without
            // includeInactive, which skips inactive objects.
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.children.Count; i++)
            {
                found = transform.children[i].gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        // Finds active objects only, as Unity does.
        public static GameObject FindWithTag(string tag)
        {
            if (Engine.constructing)
            {
                throw new System.InvalidOperationException("FindWithTag is not allowed to be called from a MonoBehaviour constructor");
            }
            return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }
    }

    // Positions are world positions; a parent only groups objects, as the UI hierarchy needs.
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Transform parent { get; private set; }
        internal List<Transform> children = new List<Transform>();

        public void SetParent(Transform newParent)
        {
            // The previous parent keeps this transform in its children list, unlike Unity, which
            // moves it to the new parent.
            parent = newParent;
            newParent.children.Add(this);
        }

        // Scale does not mirror the move.
        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }
}
