/// <summary>
/// Holds one score entry's player name, id, score, time and rank.
/// </summary>
public class FOGScore
{

	public string userName = string.Empty;
	public double userId;
	public double score;
	public double time;
	public double rank;
}
