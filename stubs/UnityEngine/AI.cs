// Stands in for Unity's navigation agent (UnityEngine.AI): no navigation mesh, the agent walks
// straight toward its destination at speed until it is within stoppingDistance, and a path is
// ready as soon as it is asked for.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float stoppingDistance;
        public bool updateRotation = true;
        public bool hasPath;
        public bool pathPending;
        bool stopped;
        Vector3 destination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return hasPath = true;
        }

        /// <summary>Halts the agent on its path, new destinations included, until Resume.</summary>
        public void Stop() => stopped = true;

        public void Resume() => stopped = false;

        void Update()
        {
            var toGo = destination - transform.position;
            if (hasPath && !stopped && toGo.magnitude > stoppingDistance)
            {
                float step = speed * Time.deltaTime;
                transform.position = step >= toGo.magnitude ? destination : transform.position + toGo.normalized * step;
            }
        }
    }
}
