using UnityEngine;

public class GameManager : MonoBehaviour
{
	public int Score;

	public void AddScore(int score)
	{
		// No clamp or check: a negative argument lowers the score, and int addition wraps on
		// overflow.
		Score += score;
	}
}
