public class Shop
{
	/// <summary>
	/// Buys as many of count as the coins pay for and returns how many were bought; 0 shows that
	/// the coins are not enough.
	/// </summary>
	public static int Buy (int count, int price)
	{
		int bought = count;
		if (price > 0 && PlayerRManager.player.coins / price < count) {
			bought = PlayerRManager.player.coins / price;
		}
		if (bought <= 0) {
			ShowMessage.msg.showMsg (GameStringR.noCoins);
			return 0;
		}
		PlayerRManager.player.setCoins (PlayerRManager.player.coins - bought * price);
		ShowMessage.msg.showMsg (GameStringR.buySuccess.Replace ("$", "" + bought * price));
		StoreFps1.storeScript.updateStoreFps1 ();
		return bought;
	}
}
