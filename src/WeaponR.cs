/// <summary>
/// Weapon data. Like MapR, its stored keys are built from spriteName.
/// </summary>
public class WeaponR
{
	public const string WeaponActive = "W.active";
	public const string WeaponClips = "W.clips";
	public string name;
	public string spriteName;
	public int attackPower;
	public int FRATES;
	public int price;
	public int clipPrice;
	public int clips;
	public bool active;

	public void setActive (bool active)
	{
		this.active = active;
		PreviewLabs.PlayerPrefs.SetBool (WeaponR.WeaponActive + this.spriteName, active);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	public void setClips (int clips)
	{
		this.clips = clips;
		PreviewLabs.PlayerPrefs.SetInt (WeaponR.WeaponClips + this.spriteName, clips);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	/// <summary>
	/// The price of one clip.
	/// </summary>
	public int getClipPrice ()
	{
		return clipPrice;
	}
}
