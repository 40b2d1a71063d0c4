/// <summary>
/// A stack of armor or gloves: how many items are left, and the durability of the one in use.
/// </summary>
public class PropR
{
	public const string PropCount = "Prop.count";
	public const string PropDamage = "Prop.damage";
	/// <summary>
	/// Durability points of a new item; a finished round takes one.
	/// </summary>
	public const int Durability = 5;
	public string name;
	int count;
	int damage;

	public PropR (string name)
	{
		this.name = name;
		count = PreviewLabs.PlayerPrefs.GetInt (PropR.PropCount + name, 0);
		damage = PreviewLabs.PlayerPrefs.GetInt (PropR.PropDamage + name, PropR.Durability);
	}

	public int getCount ()
	{
		return count;
	}

	/// <summary>
	/// When the count goes down, the next item starts with full durability.
	/// </summary>
	public void setCount (int count, bool bFlush)
	{
		if (count < this.count) {
			setDamage (PropR.Durability, false);
		}
		this.count = count;
		PreviewLabs.PlayerPrefs.SetInt (PropR.PropCount + name, count);
		if (bFlush) {
			PreviewLabs.PlayerPrefs.Flush ();
		}
	}

	public int getDamage ()
	{
		return damage;
	}

	public void setDamage (int damage, bool bFlush)
	{
		this.damage = damage;
		PreviewLabs.PlayerPrefs.SetInt (PropR.PropDamage + name, damage);
		if (bFlush) {
			PreviewLabs.PlayerPrefs.Flush ();
		}
	}
}
