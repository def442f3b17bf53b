// Stands in for the Google Mobile Ads plug-in's client interfaces so the scripts run here. Written
// from the calls of the project's DummyClient, not the maker's code.
namespace GoogleMobileAds.Common
{
	using GoogleMobileAds.Api;

	/// <summary>Receives a client's ad events; the project's DummyClient raises none.</summary>
	public interface IAdListener
	{
	}

	public interface IGoogleMobileAdsBannerClient
	{
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
		void LoadAd(AdRequest request);
		void ShowBannerView();
		void HideBannerView();
		void DestroyBannerView();
	}

	public interface IGoogleMobileAdsInterstitialClient
	{
		void CreateInterstitialAd(string adUnitId);
		void LoadAd(AdRequest request);
		bool IsLoaded();
		void ShowInterstitial();
		void DestroyInterstitial();
	}
}
