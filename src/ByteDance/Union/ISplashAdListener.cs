namespace ByteDance.Union
{
    /// <summary>
    /// Outcome of loading a splash ad.
    /// </summary>
    public interface ISplashAdListener
    {
        /// <summary>
        /// Called when requesting splash ad failed
        /// </summary>
        void OnError(int code, string message);
        /// <summary>
        /// Called when requesting splash ad successes, returning a list of express ad objects
        /// </summary>
        void OnSplashAdLoad(BUSplashAd ad);
    }
}
