// Stand-in for Google's Mobile Ads plug-in (GoogleMobileAds.Api): no network; an ad loads at once and prints a line when loaded, shown and destroyed.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Bottom }

	public class Ad
	{
		readonly string adUnitId;
		bool loaded;

		protected Ad(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Console.WriteLine("ad: " + GetType().Name + " " + adUnitId + " loaded");
		}

		public bool IsLoaded() => loaded;

		public void Show() => Console.WriteLine("ad: " + GetType().Name + " " + adUnitId + " shown");

		public void Destroy() => Console.WriteLine("ad: " + GetType().Name + " " + adUnitId + " destroyed");
	}

	public class BannerView : Ad
	{
		/// <summary>
		/// Size and position are ignored; the real view uses both.
		/// </summary>
		public BannerView(string adUnitId, AdSize size, AdPosition position) : base(adUnitId) { }
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId) : base(adUnitId) { }
	}
}
