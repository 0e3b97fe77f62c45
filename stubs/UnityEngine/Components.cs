// Stand-in for the game engine: the components the scripts reach, doing only what the scripts see.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color { get; set; }
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class Camera : Behaviour
    {
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; set; }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        readonly List<AudioClip> played = new List<AudioClip>();

        public bool isPlaying { get; private set; }
        public IReadOnlyList<AudioClip> oneShots => played;

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }

        public void Play()
        {
            // Stays true until Stop, unlike Unity, where it turns false once a clip that does not
            // loop has ended.
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Collision
    {
        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }
    }

    [Flags]
    public enum CollisionFlags
    {
        None = 0,
        CollidedBelow = 4
    }

    // The only collider is flat ground at y = 0.
    public class CharacterController : Component
    {
        public CollisionFlags Move(Vector3 motion)
        {
            var end = transform.position + motion;
            if (end.y >= 0)
            {
                transform.position = end;
                return CollisionFlags.None;
            }
            transform.position = new Vector3(end.x, 0, end.z);
            return CollisionFlags.CollidedBelow;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponentAttribute : Attribute
    {
        /// <summary>
        /// The type is ignored here, unlike Unity, which adds the required component when the
        /// script is added.
        /// </summary>
        public RequireComponentAttribute(Type requiredComponent)
        {
        }
    }

    public class AddComponentMenuAttribute : Attribute
    {
        public AddComponentMenuAttribute(string menuName)
        {
        }
    }
}
