// The race modes, as the menu saves them under the PlayerPrefs key "RaceMode".
public static class RaceModeType
{
	public const int Normal = 0;
	public const int TimeTrial = 1;
	public const int Elimination = 2;
}
