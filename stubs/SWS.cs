// Stand-in for Simple Waypoint System (namespace SWS), a Unity asset that is not here: a small working
// replacement with the members that the game calls. StartMove moves the object along its path's waypoints,
// frame by frame; with moveToPath it first travels from where it stands to the first waypoint.
using System.Collections.Generic;
using UnityEngine;

namespace SWS
{
    public class PathManager : MonoBehaviour
    {
        public Transform[] waypoints;
    }

    public class splineMove : MonoBehaviour
    {
        /// <summary>
        /// Fixed at 10 units a second. The asset's speed is a field that can be set.
        /// </summary>
        const float speed = 10;
        public PathManager pathContainer;
        public bool moveToPath;
        // Set in the scene for movers that start on their own once they are shown and enabled.
        public bool moveOnStart;
        Queue<Vector3> points;

        void Start()
        {
            if (moveOnStart) StartMove();
        }

        public void StartMove()
        {
            points = new Queue<Vector3>();
            foreach (var waypoint in pathContainer.waypoints) points.Enqueue(waypoint.position);
            if (!moveToPath) transform.position = points.Dequeue();
        }

        void Update()
        {
            if (points == null || points.Count == 0) return;
            var way = points.Peek() - transform.position;
            var step = speed * Time.deltaTime;
            if (way.magnitude <= step) transform.position = points.Dequeue();
            else transform.position = transform.position + way * (step / way.magnitude);
        }
    }
}
