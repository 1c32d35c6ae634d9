namespace ByteDance.Union
{
    /// <summary>
    /// adType identifies the ad kind for the event.
    /// </summary>
    public interface IBannerAdInteractionListener
    {
        /// <summary>
        /// Called when the banner ad is exposed into the user's view
        /// </summary>
        void OnAdShow(int adType);
        /// <summary>
        /// Called when the banner ad is clicked
        /// </summary>
        void OnAdClicked(int adType);
    }
}
