using UnityEngine;

/// <summary>
/// The prefabs that this spawner makes; the main menu swaps slot 0 by edition.
/// </summary>
public class EnemySpawner : MonoBehaviour
{
	public GameObject[] Objectman;
}
