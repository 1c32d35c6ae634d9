/*
 * Script-side listeners for each ad SDK callback interface, each logging its calls into one list
 * shared with its creator. Every callback goes through Recorder.Record, which appends the
 * callback's name and then each argument as a separate entry. For example, OnAdViewRenderError(ad,
 * 3, "x") adds four entries: the name, ad, 3 and "x". A reader must know each callback's argument
 * count to split the log. The host makes these objects through the interpreter and calls them
 * through the SDK interface.
 */
using System.Collections.Generic;
using ByteDance.Union;

namespace Hotfix
{
    /// <summary>
    /// Writes each callback's name and arguments into the list it was made with.
    /// </summary>
    public class Recorder
    {
        /// <summary>
        /// This is the creator's list itself, so every entry shows up there, and several listeners
        /// can share one list.
        /// </summary>
        private readonly List<object> mLog;

        public Recorder(List<object> rLog)
        {
            // A null rLog is stored as given; the first Record call then throws
            // NullReferenceException.
            mLog = rLog;
        }

        protected void Record(string rName, params object[] rArgs)
        {
            mLog.Add(rName);
            // Each argument is one entry, even a collection. A single null ad is wrapped into the
            // params array and logged as null.
            mLog.AddRange(rArgs);
        }
    }

    /// <summary>
    /// Recorder lives in the script module, so the SDK interface is the CLR type the interpreter
    /// needs an adaptor for.
    /// </summary>
    public class ExpressAdInteractionListener : Recorder, IExpressAdInteractionListener
    {
        public ExpressAdInteractionListener(List<object> rLog) : base(rLog) { }

        public void OnAdClicked(ExpressAd ad) { Record("OnAdClicked", ad); }
        public void OnAdClose(ExpressAd ad) { Record("OnAdClose", ad); }
        /// <summary>
        /// The lower-case o matches the interface's declaration; the name must match exactly for
        /// the interface to be implemented.
        /// </summary>
        public void onAdRemoved(ExpressAd ad) { Record("onAdRemoved", ad); }
        public void OnAdShow(ExpressAd ad) { Record("OnAdShow", ad); }
        public void OnAdViewRenderError(ExpressAd ad, int code, string message) { Record("OnAdViewRenderError", ad, code, message); }
        public void OnAdViewRenderSucc(ExpressAd ad, float width, float height) { Record("OnAdViewRenderSucc", ad, width, height); }
    }

    public class ExpressAdListener : Recorder, IExpressAdListener
    {
        public ExpressAdListener(List<object> rLog) : base(rLog) { }

        public void OnError(int code, string message) { Record("OnError", code, message); }
        /// <summary>
        /// The whole list is logged as one entry, not as its individual ads.
        /// </summary>
        public void OnExpressAdLoad(List<ExpressAd> ads) { Record("OnExpressAdLoad", ads); }
    }

    public class FullScreenVideoAdInteractionListener : Recorder, IFullScreenVideoAdInteractionListener
    {
        public FullScreenVideoAdInteractionListener(List<object> rLog) : base(rLog) { }

        public void OnAdClose() { Record("OnAdClose"); }
        public void OnAdShow() { Record("OnAdShow"); }
        public void OnAdVideoBarClick() { Record("OnAdVideoBarClick"); }
        public void OnSkippedVideo() { Record("OnSkippedVideo"); }
        public void OnVideoComplete() { Record("OnVideoComplete"); }
        public void OnVideoError() { Record("OnVideoError"); }
    }

    public class FullScreenVideoAdListener : Recorder, IFullScreenVideoAdListener
    {
        public FullScreenVideoAdListener(List<object> rLog) : base(rLog) { }

        public void OnError(int code, string message) { Record("OnError", code, message); }
        public void OnExpressFullScreenVideoAdLoad(ExpressFullScreenVideoAd ad) { Record("OnExpressFullScreenVideoAdLoad", ad); }
        public void OnFullScreenVideoAdLoad(FullScreenVideoAd ad) { Record("OnFullScreenVideoAdLoad", ad); }
        public void OnFullScreenVideoCached() { Record("OnFullScreenVideoCached"); }
    }

    public class RewardAdInteractionListener : Recorder, IRewardAdInteractionListener
    {
        public RewardAdInteractionListener(List<object> rLog) : base(rLog) { }

        public void OnAdClose() { Record("OnAdClose"); }
        public void OnAdShow() { Record("OnAdShow"); }
        public void OnAdVideoBarClick() { Record("OnAdVideoBarClick"); }
        /// <summary>
        /// OnRewardVerify(true, 5, "gold") logs four entries: the name, true, 5 and "gold".
        /// </summary>
        public void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName) { Record("OnRewardVerify", rewardVerify, rewardAmount, rewardName); }
        public void OnVideoComplete() { Record("OnVideoComplete"); }
        public void OnVideoError() { Record("OnVideoError"); }
    }

    public class RewardVideoAdListener : Recorder, IRewardVideoAdListener
    {
        public RewardVideoAdListener(List<object> rLog) : base(rLog) { }

        public void OnError(int code, string message) { Record("OnError", code, message); }
        public void OnExpressRewardVideoAdLoad(ExpressRewardVideoAd ad) { Record("OnExpressRewardVideoAdLoad", ad); }
        public void OnRewardVideoAdLoad(RewardVideoAd ad) { Record("OnRewardVideoAdLoad", ad); }
        public void OnRewardVideoCached() { Record("OnRewardVideoCached"); }
    }
}
