using UnityEngine;

/// <summary>
/// Anything with a DamageManager that touches this collider takes a fixed 200 damage per contact
/// start.
/// </summary>
public class OnTowerCollide : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision collision) 
	{
		DamageManager damage = collision.gameObject.GetComponent<DamageManager>();
		// Objects without a DamageManager are ignored.
		if(damage)
			damage.ApplyDamage(200,collision.gameObject);
	}
}
