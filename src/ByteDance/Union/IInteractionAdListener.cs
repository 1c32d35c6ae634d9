namespace ByteDance.Union
{
    /// <summary>
    /// Outcome of loading an interaction ad.
    /// </summary>
    public interface IInteractionAdListener
    {
        /// <summary>
        /// Called when interactive ad failed to load
        /// </summary>
        void OnError(int code, string message);
        /// <summary>
        /// Called when the interactive ad was loaded
        /// </summary>
        void OnInteractionAdLoad(InteractionAd ad);
    }
}
