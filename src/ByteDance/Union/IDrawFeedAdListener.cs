using System.Collections.Generic;

namespace ByteDance.Union
{
    /// <summary>
    /// ads holds the loaded draw-feed ads.
    /// </summary>
    public interface IDrawFeedAdListener
    {
        /// <summary>
        /// Called when requesting draw-feed ad failed
        /// </summary>
        void OnError(int code, string message);
        /// <summary>
        /// Called when requesting draw-feed ad successes, returning a list of draw-feed ad objects
        /// </summary>
        void OnDrawFeedAdLoad(IList<DrawFeedAd> ads);
    }
}
