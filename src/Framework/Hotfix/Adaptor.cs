/*
 * Bridges callbacks from the ad SDK's listener interfaces into script classes run by the ILRuntime
 * interpreter. Each outer adaptor class tells ILRuntime which CLR interface it covers
 * (BaseCLRType) and which nested type implements it (AdaptorType). When a script object
 * implementing that interface is handed to CLR code, CreateCLRInstance wraps the ILTypeInstance in
 * a new nested Adaptor. The SDK then calls the Adaptor's interface methods. Each one looks up the
 * same-named method on the script type on its first call, keeps it in a field, and runs it through
 * the AppDomain with the wrapped object as receiver and the callback's arguments passed along in
 * order.
 */
using System;
using System.Collections.Generic;
using ByteDance.Union;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace Framework.Hotfix
{
    /// <summary>
    /// 此类型用于减少开发者做适配时的重复工作，每次更新SDK后一定要重新生成
    /// </summary>
    public class IExpressAdInteractionListenerAdaptor : CrossBindingAdaptor
    {
        /// <summary>
        /// Interface the SDK calls on a listener; a script class implementing it reaches CLR code
        /// as the nested Adaptor below.
        /// </summary>
        public override Type BaseCLRType => typeof(IExpressAdInteractionListener);
        public override Type AdaptorType => typeof(Adaptor);

        /// <summary>
        /// ILRuntime passes the domain that will run the script methods and the script object; the
        /// returned Adaptor is what the CLR side holds in place of that object.
        /// </summary>
        public override object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }

        internal class Adaptor : IExpressAdInteractionListener, CrossBindingAdaptorType
        {
            /// <summary>
            /// Script object every callback is forwarded to; it is the receiver of each Invoke.
            /// </summary>
            private ILTypeInstance __instance;
            /// <summary>
            /// Domain that executes the script methods; only the two-argument constructor sets it.
            /// </summary>
            private AppDomain mAppDomain;
            /// <summary>
            /// Cached method handles, one per callback, filled on first use; while a field is null
            /// the lookup is repeated on the next call, so a failed lookup is retried every time.
            /// </summary>
            private IMethod mOnAdClicked;
            private IMethod mOnAdClose;
            private IMethod monAdRemoved;
            private IMethod mOnAdShow;
            private IMethod mOnAdViewRenderError;
            private IMethod mOnAdViewRenderSucc;

            /// <summary>
            /// Leaves the domain and the instance unset; CreateCLRInstance builds adaptors with the
            /// two-argument constructor instead.
            /// </summary>
            public Adaptor()
            {
            }

            public Adaptor(AppDomain rAppDomain, ILTypeInstance rInstance)
            {
                this.mAppDomain = rAppDomain;
                this.__instance = rInstance;
            }

            /// <summary>
            /// Exposes the wrapped script object so ILRuntime can map this CLR-side adaptor back to
            /// it.
            /// </summary>
            public ILTypeInstance ILInstance => __instance; 

            public void OnAdClicked(ExpressAd ad)
            {
                // The lookup is by name alone and its result is cached per adaptor, so each
                // wrapped object resolves its own handles once.
                if (mOnAdClicked == null)
                {
                    mOnAdClicked = __instance.Type.GetMethod("OnAdClicked");
                }

                // ad is forwarded as received; the script method takes it as its only argument
                // after the receiver.
                mAppDomain.Invoke(mOnAdClicked, __instance, ad);
            }

            public void OnAdClose(ExpressAd ad)
            {
                if (mOnAdClose == null)
                {
                    mOnAdClose = __instance.Type.GetMethod("OnAdClose");
                }

                mAppDomain.Invoke(mOnAdClose, __instance, ad);
            }

            public void onAdRemoved(ExpressAd ad)
            {
                if (monAdRemoved == null)
                {
                    // The lookup string keeps the interface's lower-case spelling, so the script
                    // class must declare onAdRemoved with exactly that casing or the handle stays
                    // null.
                    monAdRemoved = __instance.Type.GetMethod("onAdRemoved");
                }

                mAppDomain.Invoke(monAdRemoved, __instance, ad);
            }

            public void OnAdShow(ExpressAd ad)
            {
                if (mOnAdShow == null)
                {
                    mOnAdShow = __instance.Type.GetMethod("OnAdShow");
                }

                mAppDomain.Invoke(mOnAdShow, __instance, ad);
            }

            public void OnAdViewRenderError(ExpressAd ad, int code, string message)
            {
                if (mOnAdViewRenderError == null)
                {
                    mOnAdViewRenderError = __instance.Type.GetMethod("OnAdViewRenderError");
                }

                // The int code and the message string are boxed into the argument array in
                // interface order: ad, code, message.
                mAppDomain.Invoke(mOnAdViewRenderError, __instance, ad, code, message);
            }

            public void OnAdViewRenderSucc(ExpressAd ad, float width, float height)
            {
                if (mOnAdViewRenderSucc == null)
                {
                    mOnAdViewRenderSucc = __instance.Type.GetMethod("OnAdViewRenderSucc");
                }

                // width and height are boxed floats in interface order; a 640 by 360 render
                // arrives at the script as (ad, 640f, 360f).
                mAppDomain.Invoke(mOnAdViewRenderSucc, __instance, ad, width, height);
            }
        }
    }

    /// <summary>
    /// 此类型用于减少开发者做适配时的重复工作，每次更新SDK后一定要重新生成
    /// </summary>
    public class IExpressAdListenerAdaptor : CrossBindingAdaptor
    {
        /// <summary>
        /// Listener for express ad loading: load results and errors reach the script object through
        /// two cached handles.
        /// </summary>
        public override Type BaseCLRType => typeof(IExpressAdListener);
        public override Type AdaptorType => typeof(Adaptor);

        public override object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }

        internal class Adaptor : IExpressAdListener, CrossBindingAdaptorType
        {
            /// <summary>
            /// Same receiver, domain and lazily cached handle layout as the interaction adaptor
            /// above.
            /// </summary>
            private ILTypeInstance __instance;
            private AppDomain mAppDomain;
            private IMethod mOnError;
            private IMethod mOnExpressAdLoad;

            public Adaptor()
            {
            }

            public Adaptor(AppDomain rAppDomain, ILTypeInstance rInstance)
            {
                this.mAppDomain = rAppDomain;
                this.__instance = rInstance;
            }

            public ILTypeInstance ILInstance => __instance;

            public void OnError(int code, string message)
            {
                if (mOnError == null)
                {
                    mOnError = __instance.Type.GetMethod("OnError");
                }

                // code and message reach the script method unchanged; nothing is translated,
                // logged or checked here.
                mAppDomain.Invoke(mOnError, __instance, code, message);
            }

            public void OnExpressAdLoad(List<ExpressAd> ads)
            {
                if (mOnExpressAdLoad == null)
                {
                    mOnExpressAdLoad = __instance.Type.GetMethod("OnExpressAdLoad");
                }

                // The list is forwarded as received, with no null or empty check, so the script
                // handles an empty result itself.
                mAppDomain.Invoke(mOnExpressAdLoad, __instance, ads);
            }
        }
    }

    /// <summary>
    /// 此类型用于减少开发者做适配时的重复工作，每次更新SDK后一定要重新生成
    /// </summary>
    public class IFullScreenVideoAdInteractionListenerAdaptor : CrossBindingAdaptor
    {
        /// <summary>
        /// Interaction listener for full-screen video; all six of its callbacks take no arguments.
        /// </summary>
        public override Type BaseCLRType => typeof(IFullScreenVideoAdInteractionListener);
        public override Type AdaptorType => typeof(Adaptor);

        public override object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }

        internal class Adaptor : IFullScreenVideoAdInteractionListener, CrossBindingAdaptorType
        {
            private ILTypeInstance __instance;
            private AppDomain mAppDomain;
            private IMethod mOnAdClose;
            private IMethod mOnAdShow;
            private IMethod mOnAdVideoBarClick;
            private IMethod mOnSkippedVideo;
            private IMethod mOnVideoComplete;
            /// <summary>
            /// One handle per callback, resolved independently; resolving one never fills another.
            /// </summary>
            private IMethod mOnVideoError;

            public Adaptor()
            {
            }

            public Adaptor(AppDomain rAppDomain, ILTypeInstance rInstance)
            {
                this.mAppDomain = rAppDomain;
                this.__instance = rInstance;
            }

            public ILTypeInstance ILInstance => __instance;

            public void OnAdClose()
            {
                if (mOnAdClose == null)
                {
                    mOnAdClose = __instance.Type.GetMethod("OnAdClose");
                }

                // Only the receiver is passed, so the script's OnAdClose is called with no
                // arguments.
                mAppDomain.Invoke(mOnAdClose, __instance);
            }

            public void OnAdShow()
            {
                if (mOnAdShow == null)
                {
                    mOnAdShow = __instance.Type.GetMethod("OnAdShow");
                }

                mAppDomain.Invoke(mOnAdShow, __instance);
            }

            public void OnAdVideoBarClick()
            {
                if (mOnAdVideoBarClick == null)
                {
                    mOnAdVideoBarClick = __instance.Type.GetMethod("OnAdVideoBarClick");
                }

                mAppDomain.Invoke(mOnAdVideoBarClick, __instance);
            }

            public void OnSkippedVideo()
            {
                if (mOnSkippedVideo == null)
                {
                    mOnSkippedVideo = __instance.Type.GetMethod("OnSkippedVideo");
                }

                mAppDomain.Invoke(mOnSkippedVideo, __instance);
            }

            public void OnVideoComplete()
            {
                if (mOnVideoComplete == null)
                {
                    mOnVideoComplete = __instance.Type.GetMethod("OnVideoComplete");
                }

                mAppDomain.Invoke(mOnVideoComplete, __instance);
            }

            public void OnVideoError()
            {
                if (mOnVideoError == null)
                {
                    mOnVideoError = __instance.Type.GetMethod("OnVideoError");
                }

                // The error callback carries no code or message here, unlike the OnError of the
                // load listeners.
                mAppDomain.Invoke(mOnVideoError, __instance);
            }
        }
    }

    /// <summary>
    /// 此类型用于减少开发者做适配时的重复工作，每次更新SDK后一定要重新生成
    /// </summary>
    public class IFullScreenVideoAdListenerAdaptor : CrossBindingAdaptor
    {
        /// <summary>
        /// Load listener for full-screen video: an error callback, one load callback for the
        /// express variant and one for the plain variant, and a cached notification, each with its
        /// own handle.
        /// </summary>
        public override Type BaseCLRType => typeof(IFullScreenVideoAdListener);
        public override Type AdaptorType => typeof(Adaptor);

        public override object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }

        internal class Adaptor : IFullScreenVideoAdListener, CrossBindingAdaptorType
        {
            private ILTypeInstance __instance;
            private AppDomain mAppDomain;
            private IMethod mOnError;
            private IMethod mOnExpressFullScreenVideoAdLoad;
            private IMethod mOnFullScreenVideoAdLoad;
            private IMethod mOnFullScreenVideoCached;

            public Adaptor()
            {
            }

            public Adaptor(AppDomain rAppDomain, ILTypeInstance rInstance)
            {
                this.mAppDomain = rAppDomain;
                this.__instance = rInstance;
            }

            public ILTypeInstance ILInstance => __instance;

            public void OnError(int code, string message)
            {
                if (mOnError == null)
                {
                    mOnError = __instance.Type.GetMethod("OnError");
                }

                // Argument order matches the interface: code first, then message.
                mAppDomain.Invoke(mOnError, __instance, code, message);
            }

            public void OnExpressFullScreenVideoAdLoad(ExpressFullScreenVideoAd ad)
            {
                if (mOnExpressFullScreenVideoAdLoad == null)
                {
                    // Express and plain loads are resolved by different names, so a script class
                    // that can receive either must declare both methods.
                    mOnExpressFullScreenVideoAdLoad = __instance.Type.GetMethod("OnExpressFullScreenVideoAdLoad");
                }

                mAppDomain.Invoke(mOnExpressFullScreenVideoAdLoad, __instance, ad);
            }

            public void OnFullScreenVideoAdLoad(FullScreenVideoAd ad)
            {
                if (mOnFullScreenVideoAdLoad == null)
                {
                    mOnFullScreenVideoAdLoad = __instance.Type.GetMethod("OnFullScreenVideoAdLoad");
                }

                mAppDomain.Invoke(mOnFullScreenVideoAdLoad, __instance, ad);
            }

            public void OnFullScreenVideoCached()
            {
                if (mOnFullScreenVideoCached == null)
                {
                    mOnFullScreenVideoCached = __instance.Type.GetMethod("OnFullScreenVideoCached");
                }

                // A cached notification carries no ad object; only the receiver is passed.
                mAppDomain.Invoke(mOnFullScreenVideoCached, __instance);
            }
        }
    }

    /// <summary>
    /// 此类型用于减少开发者做适配时的重复工作，每次更新SDK后一定要重新生成
    /// </summary>
    public class IRewardAdInteractionListenerAdaptor : CrossBindingAdaptor
    {
        /// <summary>
        /// Interaction listener for rewarded video; its layout mirrors the full-screen one, with
        /// OnRewardVerify in place of OnSkippedVideo.
        /// </summary>
        public override Type BaseCLRType => typeof(IRewardAdInteractionListener);
        public override Type AdaptorType => typeof(Adaptor);

        public override object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }

        internal class Adaptor : IRewardAdInteractionListener, CrossBindingAdaptorType
        {
            private ILTypeInstance __instance;
            private AppDomain mAppDomain;
            private IMethod mOnAdClose;
            private IMethod mOnAdShow;
            private IMethod mOnAdVideoBarClick;
            private IMethod mOnRewardVerify;
            private IMethod mOnVideoComplete;
            /// <summary>
            /// Six handles, each filled on the first call of its own callback.
            /// </summary>
            private IMethod mOnVideoError;

            public Adaptor()
            {
            }

            public Adaptor(AppDomain rAppDomain, ILTypeInstance rInstance)
            {
                this.mAppDomain = rAppDomain;
                this.__instance = rInstance;
            }

            public ILTypeInstance ILInstance => __instance;

            public void OnAdClose()
            {
                if (mOnAdClose == null)
                {
                    mOnAdClose = __instance.Type.GetMethod("OnAdClose");
                }

                mAppDomain.Invoke(mOnAdClose, __instance);
            }

            public void OnAdShow()
            {
                if (mOnAdShow == null)
                {
                    mOnAdShow = __instance.Type.GetMethod("OnAdShow");
                }

                mAppDomain.Invoke(mOnAdShow, __instance);
            }

            public void OnAdVideoBarClick()
            {
                if (mOnAdVideoBarClick == null)
                {
                    mOnAdVideoBarClick = __instance.Type.GetMethod("OnAdVideoBarClick");
                }

                mAppDomain.Invoke(mOnAdVideoBarClick, __instance);
            }

            public void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName)
            {
                if (mOnRewardVerify == null)
                {
                    mOnRewardVerify = __instance.Type.GetMethod("OnRewardVerify");
                }

                // The flag, amount and name are boxed in interface order; a verified reward of 10
                // named "coins" arrives as (true, 10, "coins").
                mAppDomain.Invoke(mOnRewardVerify, __instance, rewardVerify, rewardAmount, rewardName);
            }

            public void OnVideoComplete()
            {
                if (mOnVideoComplete == null)
                {
                    mOnVideoComplete = __instance.Type.GetMethod("OnVideoComplete");
                }

                mAppDomain.Invoke(mOnVideoComplete, __instance);
            }

            public void OnVideoError()
            {
                if (mOnVideoError == null)
                {
                    mOnVideoError = __instance.Type.GetMethod("OnVideoError");
                }

                // Like the full-screen video error, this forwards no details, only the receiver.
                mAppDomain.Invoke(mOnVideoError, __instance);
            }
        }
    }

    /// <summary>
    /// 此类型用于减少开发者做适配时的重复工作，每次更新SDK后一定要重新生成
    /// </summary>
    public class IRewardVideoAdListenerAdaptor : CrossBindingAdaptor
    {
        /// <summary>
        /// Load listener for rewarded video, mirroring the full-screen load listener with the
        /// reward-video ad types.
        /// </summary>
        public override Type BaseCLRType => typeof(IRewardVideoAdListener);
        public override Type AdaptorType => typeof(Adaptor);

        public override object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance)
        {
            return new Adaptor(appdomain, instance);
        }

        internal class Adaptor : IRewardVideoAdListener, CrossBindingAdaptorType
        {
            private ILTypeInstance __instance;
            private AppDomain mAppDomain;
            private IMethod mOnError;
            private IMethod mOnExpressRewardVideoAdLoad;
            private IMethod mOnRewardVideoAdLoad;
            private IMethod mOnRewardVideoCached;

            public Adaptor()
            {
            }

            public Adaptor(AppDomain rAppDomain, ILTypeInstance rInstance)
            {
                this.mAppDomain = rAppDomain;
                this.__instance = rInstance;
            }

            public ILTypeInstance ILInstance => __instance;

            public void OnError(int code, string message)
            {
                if (mOnError == null)
                {
                    mOnError = __instance.Type.GetMethod("OnError");
                }

                mAppDomain.Invoke(mOnError, __instance, code, message);
            }

            public void OnExpressRewardVideoAdLoad(ExpressRewardVideoAd ad)
            {
                if (mOnExpressRewardVideoAdLoad == null)
                {
                    mOnExpressRewardVideoAdLoad = __instance.Type.GetMethod("OnExpressRewardVideoAdLoad");
                }

                // The express variant has its own handle and name, separate from
                // OnRewardVideoAdLoad below.
                mAppDomain.Invoke(mOnExpressRewardVideoAdLoad, __instance, ad);
            }

            public void OnRewardVideoAdLoad(RewardVideoAd ad)
            {
                if (mOnRewardVideoAdLoad == null)
                {
                    mOnRewardVideoAdLoad = __instance.Type.GetMethod("OnRewardVideoAdLoad");
                }

                mAppDomain.Invoke(mOnRewardVideoAdLoad, __instance, ad);
            }

            public void OnRewardVideoCached()
            {
                if (mOnRewardVideoCached == null)
                {
                    mOnRewardVideoCached = __instance.Type.GetMethod("OnRewardVideoCached");
                }

                // Only the receiver is passed; the script method is called with no arguments.
                mAppDomain.Invoke(mOnRewardVideoCached, __instance);
            }
        }
    }
}
