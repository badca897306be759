/*
 * Adds ScoreAdd to the scene's GameManager score when a killer with PlayerManager causes death,
 * then runs base death handling.
 */
using UnityEngine;

public class EnemyDead : FlightOnDead
{
	public int ScoreAdd = 250;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	override public void OnDead (GameObject killer)
	{
		if(killer && killer.GetComponent<PlayerManager>()){
			GameManager scorer = (GameManager)FindObjectOfType(typeof(GameManager));
			scorer.AddScore(ScoreAdd);
		}
		base.OnDead(killer);
	}
}
