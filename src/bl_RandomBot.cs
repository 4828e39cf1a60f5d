/*
 * Keeps a NavMesh agent wandering: whenever it has no path, it picks a random point within Radius
 * of the object, snaps it to the nearest NavMesh point within 75 units, and sets that as the new
 * destination.
 */
using UnityEngine;

public class bl_RandomBot : MonoBehaviour {

    [SerializeField]
    private float Radius = 50f;
    private NavMeshAgent m_Agent;

    void FixedUpdate()
    {
        if (!Agent.hasPath)
        {
            this.RandomBot();
        }
    }

    void RandomBot()
    {
        Vector3 randDirection = Random.insideUnitSphere * Radius;

        randDirection += this.transform.position;
        NavMeshHit navHit;
        NavMesh.SamplePosition(randDirection, out navHit, 75, 1);

        Vector3 finalPosition = navHit.position;

        Agent.SetDestination(finalPosition);
    }

    /// <summary>
    /// Looks up the NavMeshAgent on first use and caches it.
    /// </summary>
    NavMeshAgent Agent
    {
        get
        {
            if (this.m_Agent == null)
                this.m_Agent = this.GetComponent<NavMeshAgent>();

            return this.m_Agent;
        }
    }

}
