/*
 * The constructor fills weapons with fixed stats, and restores each weapon's owned flag and clip
 * count from PreviewLabs.PlayerPrefs under keys built from its spriteName; the pistol is kept
 * apart in subGun. The equipped gun is an index into weapons, saved under EquipedGun.
 */
using System.Collections;

public class WeaponManagerR
{
	public const string EquipedGun = "W.equiped";
	public ArrayList weapons = new ArrayList ();
	WeaponR subGun;
	int curEquipedGun = 0;

	public WeaponManagerR ()
	{
		InitWeapons ();
	}

	/// <summary>
	/// Indexes follow the order of InitWeapons, from 0 for AK47 to 5 for HK23Gold; any other index
	/// throws from the ArrayList.
	/// </summary>
	public WeaponR GetWeapon (int index)
	{
		return (WeaponR)weapons [index];
	}

	public void EquipeGun (int index)
	{
		curEquipedGun = index;
		PreviewLabs.PlayerPrefs.SetInt (WeaponManagerR.EquipedGun, index);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	public bool CheckCurGunEquiped (int index)
	{
		return curEquipedGun == index;
	}

	/// <summary>
	/// The pistol, carried in sniper and knife rounds.
	/// </summary>
	public WeaponR getCurSelectedSubGun ()
	{
		return subGun;
	}

	public void InitWeapons ()
	{
		// The arguments after the sprite name are attackPower, fRates, price, clipPrice and the
		// starting clips.
		weapons.Add (initWeapon ("AK47", "AK47", 30, 10, 0, 10, 5));
		weapons.Add (initWeapon ("M4A1", "M4A1", 32, 12, 8000, 12, 0));
		weapons.Add (initWeapon ("M249", "M249", 36, 15, 15000, 15, 0));
		weapons.Add (initWeapon ("HK23", "HK23", 40, 14, 22000, 15, 0));
		weapons.Add (initWeapon (GameStringR.LAKGold, "AKGold", 50, 12, 40000, 20, 0));
		weapons.Add (initWeapon (GameStringR.LHK23Gold, "HK23Gold", 55, 15, 50000, 20, 0));
		subGun = initWeapon ("Pistol", "Pistol", 25, 4, 0, 5, 0);
		// This is read after the list is filled; with nothing saved, the AK47 at index 0 is
		// equipped.
		curEquipedGun = PreviewLabs.PlayerPrefs.GetInt (WeaponManagerR.EquipedGun, 0);
	}

	/// <summary>
	/// A weapon with no price is owned from the start; clips is the count before any is saved.
	/// </summary>
	WeaponR initWeapon (string name, string spriteName, int attackPower, int fRates, int price, int clipPrice, int clips)
	{
		WeaponR tmp = new WeaponR ();
		tmp.name = name;
		tmp.spriteName = spriteName;
		tmp.attackPower = attackPower;
		tmp.FRATES = fRates;
		tmp.price = price;
		tmp.clipPrice = clipPrice;
		tmp.active = PreviewLabs.PlayerPrefs.GetBool (WeaponR.WeaponActive + spriteName, price == 0);
		tmp.clips = PreviewLabs.PlayerPrefs.GetInt (WeaponR.WeaponClips + spriteName, clips);
		return tmp;
	}
}
