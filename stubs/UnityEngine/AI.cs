// Stands in for Unity's navigation agent (UnityEngine.AI): no navigation mesh, the agent walks
// straight toward its destination at speed until it is within stoppingDistance.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float stoppingDistance;
        public bool updateRotation = true;
        public bool hasPath;
        Vector3 destination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return hasPath = true;
        }

        /// <summary>Halts the agent until the next SetDestination.</summary>
        public void Stop() => hasPath = false;

        void Update()
        {
            var toGo = destination - transform.position;
            if (hasPath && toGo.magnitude > stoppingDistance)
            {
                float step = speed * Time.deltaTime;
                transform.position = step >= toGo.magnitude ? destination : transform.position + toGo.normalized * step;
            }
        }
    }
}
