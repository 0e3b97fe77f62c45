// Stand-in for the game engine: scene objects, their components and transforms.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static implicit operator bool(Object exists)
        {
            // Only a null check here; Unity also treats a destroyed object as false.
            return exists is not null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public GUITexture guiTexture => gameObject.guiTexture;
        public Renderer renderer => gameObject.GetComponent<Renderer>();
        public AudioSource audio => gameObject.GetComponent<AudioSource>();
        public Animation animation => gameObject.GetComponent<Animation>();

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Add(this);
        }

        public Transform transform { get; }
        public GUITexture guiTexture => GetComponent<GUITexture>();
        internal IEnumerable<MonoBehaviour> scripts => components.OfType<MonoBehaviour>();

        public static GameObject Find(string name)
        {
            return Engine.sceneObjects.FirstOrDefault(found => found.name == name);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public void SendMessage(string methodName, object value = null)
        {
            // A script without the method is skipped silently, unlike Unity, which by default logs
            // an error when nothing receives the message.
            foreach (var script in scripts.ToList())
                Engine.Call(script, methodName, value);
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; set; }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z) * direction;
        }

        public void LookAt(Transform target)
        {
            var way = target.position - position;
            float pitch = -MathF.Atan2(way.y, MathF.Sqrt(way.x * way.x + way.z * way.z));
            eulerAngles = new Vector3(Degrees(pitch), Degrees(MathF.Atan2(way.x, way.z)), 0);
        }

        static float Degrees(float radians)
        {
            return (radians * 180 / MathF.PI + 360) % 360;
        }
    }
}
