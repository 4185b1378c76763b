using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Events;

namespace SWS
{
	public class EventCollisionTrigger : MonoBehaviour
	{
		public UnityEvent myEvent;

		public bool onTrigger = true;
		public bool onCollision = true;

		/// <summary>
		/// Any collider entering fires the event. There is no tag filter.
		/// </summary>
		void OnTriggerEnter(Collider other)
		{
			if (!onTrigger)
				return;

			myEvent.Invoke();
		}

		void OnCollisionEnter(Collision other)
		{
			if (!onCollision)
				return;

			myEvent.Invoke();
		}

		/// <summary>
		/// Adds a blast force to enemies hit by a predefined OverlapSphere range.
		/// </summary>
		public void ApplyForce (int power)
		{
			Vector3 explosionPos = transform.position;
			float radius = 5;

			// blast example using an overlap sphere around the transform
			Collider[] colliders = Physics.OverlapSphere (explosionPos, radius);
			foreach (Collider hit in colliders) 
			{
				// make sure enemy is affected by NavMesh solution
				navMove enemy = hit.GetComponent<navMove> ();
				// NavMesh agents are stopped and disabled first, and their collider is set to
				// non-trigger, so the agent does not override the physics push.
				if (enemy != null) 
				{
					enemy.Stop();
					hit.GetComponent<NavMeshAgent>().enabled = false;

					// not be applied if ignored
					hit.isTrigger = false;
				}


				Rigidbody rb = hit.GetComponent<Rigidbody>();
				
				if (rb != null)
					rb.AddExplosionForce(power, explosionPos, radius, 100);
			}

		}
	}
}
