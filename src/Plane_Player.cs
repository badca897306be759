using UnityEngine;

/// <summary>
/// Marker component; adding it also adds a PlayerManager.
/// </summary>
[RequireComponent (typeof (PlayerManager))]
public class Plane_Player : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{	
	}
}
