using UnityEngine;

public class MainScript : MonoBehaviour
{
	// The interstitial ad unit shown after a race: AdMob's sample unit until the game's own is set.
	public static string IdInterstitial = "ca-app-pub-3940256099942544/1033173712";
}
