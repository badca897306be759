using UnityEngine;

/// <summary>
/// Marker component; adding it also adds an AIController.
/// </summary>
[RequireComponent (typeof (AIController))]
public class Plane_AI : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
}
