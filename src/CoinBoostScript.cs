/*
 * Holds the coin's visible time and its boost worth as data.
 */
using UnityEngine;

public class CoinBoostScript : MonoBehaviour
{
	public float VisibleDurationTime;
	public float AddValueWhenCoinPicked;
}
