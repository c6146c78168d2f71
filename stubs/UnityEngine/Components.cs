// Stand-in for the Unity engine: Material, Camera, Rigidbody, Collision, Collider, Animator, AudioSource, AudioClip.
// Nothing is rendered or played, and there is no physics beyond AddForce changing velocity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public bool isKinematic;

        /// <summary>A unit mass: the force is added to the velocity at once.</summary>
        public void AddForce(Vector3 force) => velocity += force;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
        public Vector3 relativeVelocity { get; internal set; }
        /// <summary>Obsolete in the engine, where it always reads zero.</summary>
        [System.Obsolete("Use relativeVelocity")]
        public Vector3 impactForceSum => Vector3.zero;
    }

    public class Collider : Component
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void PlayOneShot(AudioClip clip) { }
    }
}
