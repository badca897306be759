using UnityEngine;

/// <summary>
/// The player's control choices, restored and toggled by the main menu.
/// </summary>
public class PlayerController : MonoBehaviour
{
	public static bool invertY;
	public static bool simples;
}
