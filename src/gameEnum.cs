/// <summary>
/// The PlayerPrefs keys under which the game saves its progress.
/// </summary>
public class gameEnum
{
	/// <summary>
	/// Each constant here is a public static string field, so Host's State reads them too; being
	/// constants they never print as changed.
	/// </summary>
	public const string Score = "Score";
	/// <summary>
	/// Read with GetInt; the tests expect 1 after the first Menu.
	/// </summary>
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string NoAds = "NoAds";
	public const string gplusclicked = "gplusclicked";
	/// <summary>
	/// Twelve flight keys in one pattern: flight, two digits, unlocked.
	/// </summary>
	public const string flight21unlocked = "flight21unlocked";
	public const string flight22unlocked = "flight22unlocked";
	public const string flight23unlocked = "flight23unlocked";
	public const string flight31unlocked = "flight31unlocked";
	public const string flight32unlocked = "flight32unlocked";
	public const string flight33unlocked = "flight33unlocked";
	public const string flight41unlocked = "flight41unlocked";
	public const string flight42unlocked = "flight42unlocked";
	public const string flight43unlocked = "flight43unlocked";
	public const string flight51unlocked = "flight51unlocked";
	public const string flight52unlocked = "flight52unlocked";
	public const string flight53unlocked = "flight53unlocked";
}
