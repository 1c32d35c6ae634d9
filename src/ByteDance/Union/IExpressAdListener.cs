using System.Collections.Generic;

namespace ByteDance.Union
{
    /// <summary>
    /// ads holds the loaded express ads.
    /// </summary>
    public interface IExpressAdListener
    {
        /// <summary>
        /// Called when requesting express ad failed
        /// </summary>
        void OnError(int code, string message);
        /// <summary>
        /// Called when requesting express ad successes, returning a list of express ad objects
        /// </summary>
        void OnExpressAdLoad(List<ExpressAd> ads);
    }
}
