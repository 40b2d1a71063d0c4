/// <summary>
/// ModeManagerR saves keys by these names, so they must stay as they are.
/// </summary>
public enum GameMode
{
	LevelMode,
	BreakBomb,
	HostageRescue,
	CompetitiveMode,
	ZombieMode,
	SniperMode,
	KnifeMode,
	EliteMode
}
