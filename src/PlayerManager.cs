using UnityEngine;

/// <summary>
/// Marks the player's plane; a kill by it scores.
/// </summary>
public class PlayerManager : MonoBehaviour
{
}
