using UnityEngine;

/// <summary>
/// Calls from Unity to the Android side of the game, through the current activity.
/// </summary>
public static class U3dCallAndroid
{
	/// <summary>
	/// What the Android side reports for this copy; fetched by c and sent to the game server.
	/// </summary>
	public static string a = "";

	static AndroidJavaObject getActivity ()
	{
		return new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity");
	}

	/// <summary>
	/// The Android side's verdict on this device and copy; GameR makes no manager without it.
	/// </summary>
	public static bool c ()
	{
		AndroidJavaObject activity = getActivity ();
		a = activity.Call<string> ("a");
		return activity.Call<bool> ("c");
	}

	public static void ShareOther ()
	{
		getActivity ().Call ("ShareOther");
	}

	public static void rateGame ()
	{
		getActivity ().Call ("rateGame");
	}

	public static void OpenDownload (string packageName)
	{
		getActivity ().Call ("OpenDownload", packageName);
	}

	public static void showQuests (int kills)
	{
		getActivity ().Call ("showQuests", kills);
	}

	public static void ShowAchievementsRequested (int count)
	{
		getActivity ().Call ("ShowAchievementsRequested", count);
	}

	public static void ShowLeaderboardsRequested (int score, int board)
	{
		getActivity ().Call ("ShowLeaderboardsRequested", score, board);
	}

	/// <summary>
	/// Opens the offer wall; coins earned there come back through GameR.AddCoins.
	/// </summary>
	public static void showOffers ()
	{
		getActivity ().Call ("showOffers");
	}
}
