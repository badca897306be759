/// <summary>
/// Holds a user's name, country, id, xp, coins and admin flag.
/// </summary>
public class FOGUser
{
	public string userName = string.Empty;
	public string country = string.Empty;
	public double userId;
	public double xp;
	public double coins;
	public bool isAdmin;
}
