using UnityEngine;

public class TapjoyAds : MonoBehaviour
{
	public static TapjoyAds tapJoyAds;

	void Awake ()
	{
		tapJoyAds = this;
	}

	/// <summary>
	/// Coins earned on the offer wall come back through GameR.AddCoins.
	/// </summary>
	public void ShowOffer ()
	{
		U3dCallAndroid.showOffers ();
	}
}
