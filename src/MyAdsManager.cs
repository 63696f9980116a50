using GoogleMobileAds.Api;

/// <summary>
/// The game's ads: one interstitial kept loaded, and a banner at the bottom of the screen.
/// </summary>
public static class MyAdsManager {
	// Ad unit ids, set for each build.
	public static string InterstitialId = "";
	public static string BannerId = "";
	public static InterstitialAd interstitial;
	private static BannerView banner;
	private static int numAdsShow;

	static MyAdsManager () {
		RequestInterstitial();
	}

	static void RequestInterstitial()
	{
		interstitial = new InterstitialAd(InterstitialId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	// Shows the interstitial, counts it and loads the next one.
	public static void ShowInterStitial()
	{
		interstitial.Show();
		numAdsShow++;
		RequestInterstitial();
	}

	public static int GetNumAdsShow()
	{
		return numAdsShow;
	}

	// The banner is made and loaded on first use.
	public static void ShowBanner()
	{
		if(banner == null)
		{
			banner = new BannerView(BannerId, AdSize.Banner, AdPosition.Bottom);
			banner.LoadAd(new AdRequest.Builder().Build());
		}
		banner.Show();
	}

	public static void HideBanner()
	{
		if(banner != null)
			banner.Hide();
	}
}
