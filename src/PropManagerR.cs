/// <summary>
/// Keeps one armor and one gloves PropR, each loaded from saved values when this manager is
/// created.
/// </summary>
public class PropManagerR
{
	PropR armor = new PropR (GameStringR.LArmor);
	PropR gloves = new PropR (GameStringR.LGloves);

	public PropR getCurSelectedArmor ()
	{
		return armor;
	}

	public PropR getCurSelectedGloves ()
	{
		return gloves;
	}
}
