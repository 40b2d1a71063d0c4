/// <summary>
/// An empty class, holding no fields and no methods.
/// </summary>
public class GameResR
{
}
