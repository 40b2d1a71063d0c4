/// <summary>
/// Holds one shared PlayerR in a static field, null until assigned.
/// </summary>
public class PlayerRManager
{
	public static PlayerR player = null;
}
