namespace ByteDance.Union
{
    /// <summary>
    /// Exactly one of these is called per load request.
    /// </summary>
    public interface IBannerAdListener
    {
        /// <summary>
        /// Called when BannerAd failed to load
        /// </summary>
        void OnError(int code, string message);
        /// <summary>
        /// Load ad successfully and return BannerAd
        /// </summary>
        /// <param name="ad">Banner ad object</param>
        void OnBannerAdLoad(BannerAd ad);
    }
}
