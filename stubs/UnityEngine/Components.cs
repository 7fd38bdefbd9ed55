// Stand-in for Unity's engine: the built-in components and assets that the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    // No art ships: every load is a blank placeholder named after its path.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path };
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public int sortingOrder;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return floats.GetValueOrDefault(name);
        }
    }

    // A circle around the object's position: the whole of the stand-in's physics.
    public class Collider2D : Behaviour
    {
        public float radius = 0.5f;
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class Canvas : Behaviour
    {
    }
}
