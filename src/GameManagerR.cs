public class GameManagerR
{
	/// <summary>
	/// Set by the round's caller before OverUI.ShowGameOver.
	/// </summary>
	public bool bWin = false;
	public static int rewardCoins = 0;
	int ydCount = 0;

	/// <summary>
	/// Counts a game played; from then on a round's start shows the mix of ad networks.
	/// </summary>
	public void AddYDCount ()
	{
		ydCount++;
		Ads.HasPlayedGame = true;
	}
}
