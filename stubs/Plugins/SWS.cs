// Stand-in for the Simple Waypoint System package (SWS): a path of waypoints and a mover that travels it
// at speed units per scaled second, with a tween handle for pausing and scrubbing.
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace SWS
{
    public class PathManager : MonoBehaviour
    {
        public Transform[] waypoints;
    }

    public class splineMove : MonoBehaviour
    {
        public PathManager pathContainer;
        /// <summary>Units per second; a new value takes effect at once and 0 halts the mover.</summary>
        public float speed = 5;
        /// <summary>Starts from where the object stands rather than at the first waypoint.</summary>
        public bool moveToPath;
        public Tween tween;
        /// <summary>Called when any mover reaches the end of its path.</summary>
        public static Action onEndDelegate;

        readonly List<Vector3> points = new List<Vector3>();
        float travelled;
        bool paused;

        void Start()
        {
            if (tween == null) StartMove();
        }

        public void StartMove()
        {
            points.Clear();
            if (moveToPath) points.Add(transform.position);
            foreach (Transform point in pathContainer.waypoints) points.Add(point.position);
            paused = false;
            Place(0);
            tween = new Tween(() => Length() / speed, () => travelled / speed, seconds => Place(seconds * speed),
                () => !paused && travelled < Length());
        }

        /// <summary>Holds the mover; 0 holds it until Resume.</summary>
        public void Pause(float seconds = 0)
        {
            paused = true;
            if (seconds > 0) Invoke("Resume", seconds);
        }

        public void Resume() => paused = false;

        void Update()
        {
            if (tween == null || paused || travelled >= Length()) return;
            Place(travelled + speed * Time.deltaTime);
            if (travelled >= Length() && onEndDelegate != null) onEndDelegate();
        }

        float Length()
        {
            float length = 0;
            for (int i = 1; i < points.Count; i++) length += Vector3.Distance(points[i - 1], points[i]);
            return length;
        }

        void Place(float distance)
        {
            travelled = Math.Clamp(distance, 0, Length());
            float left = travelled;
            for (int i = 1; i < points.Count; i++)
            {
                float segment = Vector3.Distance(points[i - 1], points[i]);
                if (left <= segment)
                {
                    transform.position = points[i - 1] + (points[i] - points[i - 1]) * (segment == 0 ? 0 : left / segment);
                    return;
                }
                left -= segment;
            }
            if (points.Count > 0) transform.position = points[points.Count - 1];
        }
    }
}
