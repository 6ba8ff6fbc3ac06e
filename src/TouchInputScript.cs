using UnityEngine;

/// <summary>
/// Boost values the race start derives from the chosen car's upgrades.
/// </summary>
public class TouchInputScript : MonoBehaviour
{
	public float BoostBarAmount;	//one full boost bar
	public float HowFastBoostBarDecreaseWhenBoosted;
	public float TimeLimitToGiveExtraBoost;
}
