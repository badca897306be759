using UnityEngine;

/// <summary>
/// What happens when a plane dies; the base kills it, and EnemyDead scores first.
/// </summary>
public class FlightOnDead : MonoBehaviour
{
	public virtual void OnDead(GameObject killer)
	{
		GameObject.Destroy(gameObject);
	}
}
