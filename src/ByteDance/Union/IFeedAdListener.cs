using System.Collections.Generic;

namespace ByteDance.Union
{
    /// <summary>
    /// ads holds the loaded feed ads.
    /// </summary>
    public interface IFeedAdListener
    {
        /// <summary>
        /// Called when requesting feed ad failed
        /// </summary>
        void OnError(int code, string message);
        /// <summary>
        /// Called when requesting feed ad successes, returning a list of feed ad objects
        /// </summary>
        void OnFeedAdLoad(IList<FeedAd> ads);
    }
}
