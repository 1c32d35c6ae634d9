using UnityEngine;

namespace ByteDance.Union
{
    /// <summary>
    /// list is the raw Java list from the Android SDK.
    /// </summary>
    public interface INativeAdListener
    {
        /// <summary>
        /// Called when requesting splash ad failed
        /// </summary>
        void OnError(int code, string message);
        /// <summary>
        /// Called when requesting splash ad successes, returning a list of express ad objects
        /// </summary>
        void OnNativeAdLoad(AndroidJavaObject list, NativeAd ad);
    }
}
