namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /**
     * DummyClient is an implementation of the GoogleMobileAds Client interfaces that is intended
     * to be used in the Unity Editor. The methods of this class do nothing.
     */
    internal class DummyClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// The listener is discarded, so this client never raises ad events.
        /// </summary>
        public DummyClient(IAdListener listener)
        {
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void ShowBannerView()
        {
        }

        public void HideBannerView()
        {
        }

        public void DestroyBannerView()
        {
        }

        public void CreateInterstitialAd(string adUnitId)
        {
        }

        public bool IsLoaded()
        {
            // Always reports a loaded interstitial so show paths run in the editor, where
            // ShowInterstitial does nothing.
            return true;
        }

        public void ShowInterstitial()
        {
        }

        public void DestroyInterstitial()
        {
        }
    }
}
