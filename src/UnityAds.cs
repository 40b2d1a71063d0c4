/*
 * Plays Unity Ads videos through a static instance set in Awake. ShowAds plays the plain placement
 * and says whether it was ready; ShowRewordAds plays the rewarded one with a callback that adds
 * rewardCoins to the coins of PlayerRManager.player.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour
{
	public const string videoPlacement = "video";
	public const string rewardedPlacement = "rewardedVideo";
	public const int rewardCoins = 500;
	public static UnityAds unityads;

	void Awake ()
	{
		unityads = this;
	}

	/// <summary>
	/// Says whether an ad was shown.
	/// </summary>
	public bool ShowAds ()
	{
		if (!Advertisement.IsReady (videoPlacement)) {
			return false;
		}
		Advertisement.Show (videoPlacement, new ShowOptions ());
		return true;
	}

	public void ShowRewordAds ()
	{
		// If the rewarded placement is not ready, nothing plays and no coins are paid.
		if (Advertisement.IsReady (rewardedPlacement)) {
			ShowOptions options = new ShowOptions ();
			options.resultCallback = HandleShowResult;
			Advertisement.Show (rewardedPlacement, options);
		}
	}

	/// <summary>
	/// Only a video watched to the end pays.
	/// </summary>
	private void HandleShowResult (ShowResult result)
	{
		if (result == ShowResult.Finished) {
			PlayerRManager.player.setCoins (PlayerRManager.player.coins + rewardCoins);
			ShowMessage.msg.showMsg (GameStringR.getCoins.Replace ("$", "" + rewardCoins));
		}
	}
}
