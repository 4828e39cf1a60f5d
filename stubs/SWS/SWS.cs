/*
 * Stand-in for the SWS waypoint-mover plug-in (not its code): splineMove carries its object along
 * the PathManager's waypoints, in straight lines at its speed, and stops at the last one. A pause
 * with a time ends by itself after that time; Resume ends it at once.
 */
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
        public float speed = 5f;
        int next = -1;
        float pausedFor;
        bool paused;

        public bool moving => next >= 0 && !paused && next < pathContainer.waypoints.Length;

        public void StartMove()
        {
            transform.position = pathContainer.waypoints[0].position;
            next = 1;
            paused = false;
        }

        public void Pause(float seconds)
        {
            paused = true;
            pausedFor = seconds;
        }

        public void Resume() => paused = false;

        void Update()
        {
            if (paused && pausedFor > 0 && (pausedFor -= Time.deltaTime) <= 0) paused = false;
            if (!moving) return;
            var target = pathContainer.waypoints[next].position;
            transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
            if (Vector3.Distance(transform.position, target) < 0.001f) next++;
        }
    }
}
