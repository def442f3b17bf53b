// Stands in for the Google Mobile Ads plug-in so the scripts run here. Written from the scripts'
// calls, not the maker's code: the banner and the interstitial hand every call to the project's
// DummyClient, and count requests and shows for tests.
namespace GoogleMobileAds.Api
{
	using GoogleMobileAds.Common;

	public enum AdPosition { Top }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView : IAdListener
	{
		/// <summary>How many banners were asked to load (LoadAd), and how many times one was shown.</summary>
		public static int requests, shows;
		IGoogleMobileAdsBannerClient client;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client = new DummyClient(this);
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request)
		{
			requests++;
			client.LoadAd(request);
		}

		public void Show()
		{
			shows++;
			client.ShowBannerView();
		}

		public void Hide()
		{
			client.HideBannerView();
		}
	}

	public class InterstitialAd : IAdListener
	{
		/// <summary>How many interstitials were asked to load (LoadAd), and how many were shown.</summary>
		public static int requests, shows;
		IGoogleMobileAdsInterstitialClient client;

		public InterstitialAd(string adUnitId)
		{
			client = new DummyClient(this);
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request)
		{
			requests++;
			client.LoadAd(request);
		}

		public bool IsLoaded()
		{
			return client.IsLoaded();
		}

		public void Show()
		{
			shows++;
			client.ShowInterstitial();
		}
	}
}
