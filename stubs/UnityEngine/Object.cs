// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform.
// Objects live in one scene list kept by Host; there is no hierarchy, so local values are world values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static GameObject Instantiate(GameObject source, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            copy.SetActive(false);
            // Each component is copied with MemberwiseClone, a shallow field copy, so fields that
            // point at the source or its other components still point there, whereas Unity
            // redirects references inside the instantiated object to the matching parts of the
            // copy.
            foreach (Component part in source.components.Where(c => !(c is Transform)).ToList())
            {
                var clone = (Component)part.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) behaviour.awoken = behaviour.started = false;
                copy.Attach(clone);
            }
            copy.SetActive(source.activeSelf);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (!obj) return;
            // Destruction takes effect at once here: the object tests false and leaves its lists
            // within this call, unlike Unity, where Destroy completes only after the current
            // frame's update loop.
            obj.destroyed = true;
            if (obj is Component part)
            {
                part.gameObject.components.Remove(part);
                Host.Stop(c => c == part);
                return;
            }
            var go = (GameObject)obj;
            go.components.ForEach(c => c.destroyed = true);
            Host.objects.Remove(go);
            Host.Stop(c => c.gameObject == go);
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A RectTransform among the types replaces the plain Transform, as on a UI object.</summary>
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Attach(transform);
            Host.objects.Add(this);
            foreach (Type type in types.Where(t => t != typeof(RectTransform) && t != typeof(Transform)))
                AddComponent(type);
        }

        internal void Attach(Component part)
        {
            part.gameObject = this;
            components.Add(part);
            if (activeSelf && part is MonoBehaviour behaviour) Host.Wake(behaviour);
        }

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var part = (Component)Activator.CreateInstance(type, true);
            Attach(part);
            return part;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Activating runs Awake on behaviours not yet awake; deactivating ends the coroutines.</summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            if (value)
                components.OfType<MonoBehaviour>().ToList().ForEach(Host.Wake);
            else
                Host.Stop(c => c.gameObject == this);
        }

        public static GameObject FindWithTag(string tag) => Host.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);

        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                Host.Call(behaviour, methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub, so changing it calls no OnEnable or OnDisable, as setting
        /// enabled on a MonoBehaviour in Unity would.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartRoutine(this, routine);

        public void Invoke(string methodName, float time) => Host.Later(this, methodName, time);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
        public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }
        public Vector3 forward => rotation * new Vector3(0, 0, 1);

        /// <summary>Turns the forward axis towards the point, keeping the world up.</summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.magnitude == 0) return;
            float yaw = (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI);
            float pitch = (float)(-Math.Asin(d.y / d.magnitude) * 180 / Math.PI);
            rotation = Quaternion.Euler(pitch, yaw, 0);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }

    public class RectTransform : Transform
    {
    }
}
