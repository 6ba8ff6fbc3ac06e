// The steering modes, as the menu saves them under the PlayerPrefs key "Steering".
public static class SteeringModeType
{
	public const int Tilt = 0;
	public const int Wheel = 1;
}
