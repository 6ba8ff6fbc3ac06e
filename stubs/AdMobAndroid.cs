// Stand-in for the AdMob plug-in's Android bridge (AdMobAndroid). It shows no ad: it only keeps
// what it was last asked, so that the host can tell.
public static class AdMobAndroid
{
	public static bool bannerHidden;
	public static string requestedInterstitialId;

	public static void hideBanner(bool hide) { bannerHidden = hide; }
	public static void requestInterstital(string adUnitId) { requestedInterstitialId = adUnitId; }
}
