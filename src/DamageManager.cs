using UnityEngine;

/// <summary>
/// Hit points; once they reach 0 the object's FlightOnDead is told who killed it.
/// </summary>
public class DamageManager : MonoBehaviour
{
	public int HP = 100;

	public void ApplyDamage(int damage, GameObject killer)
	{
		HP -= damage;
		if (HP <= 0)
		{
			FlightOnDead dead = GetComponent<FlightOnDead>();
			if (dead)
			{
				dead.OnDead(killer);
			}
		}
	}
}
