// Stand-in of the ad network's manager: no ad is fetched or shown; it records and prints which ad
// would show, and the more-games overlay is a flag that its close button (the host or a test) clears.
using System;

public enum GameState { LEVEL_FAIL }

public class PromiseAdsManager
{
	public static readonly PromiseAdsManager Instance = new PromiseAdsManager();

	public GameState? shownAd;
	public bool IsMoreGamesShowing;

	public void ShowAd(GameState state)
	{
		shownAd = state;
		Console.WriteLine("ad " + state);
	}

	public void ShowMoreGamesNew()
	{
		IsMoreGamesShowing = true;
	}
}
