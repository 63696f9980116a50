// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): ads that fill at once, never reach a
// network, and print what they would show.
using System;

namespace GoogleMobileAds.Api
{
	public class CustomNativeTemplateAd
	{
	}

	public class AdRequest
	{
		AdRequest()
		{
		}

		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();

		AdSize()
		{
		}
	}

	public enum AdPosition { Top, Bottom }

	// A full-screen ad: loaded by LoadAd, used up by Show.
	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Console.WriteLine("Ads: would show interstitial '" + adUnitId + "'");
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		// Fills at once: there is nothing to fetch.
		public void LoadAd(AdRequest request)
		{
		}

		public void Show()
		{
			Console.WriteLine("Ads: would show banner '" + adUnitId + "' at " + position);
		}

		public void Hide()
		{
			Console.WriteLine("Ads: would hide banner '" + adUnitId + "'");
		}
	}
}
