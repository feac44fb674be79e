// Stand-in of the game-services layer (sign-in, achievements) for a player who never signed in:
// there is no account to report to, so it reports nothing.
public static class GSConfig
{
	public static void checkAchievments()
	{
	}
}
