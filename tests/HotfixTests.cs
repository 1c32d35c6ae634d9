/*
 * Loads the compiled hotfix module into the interpreter and checks virtual, base and static calls,
 * type listing and the null results given before loading. It also checks that each SDK listener
 * interface, created from a script, is backed by its adaptor and forwards callbacks into the
 * script.
 */
using System;
using System.Collections.Generic;
using ByteDance.Union;
using Framework.Hotfix;
using ILRuntime.Runtime.Enviorment;
using Xunit;

namespace Tests
{
    public class HotfixTests
    {
        private static HotfixApp LoadModule()
        {
            HotfixApp rApp = new ILRuntimeApp();
            // Load is asynchronous; Wait blocks so that every call in the test sees a loaded
            // module.
            rApp.Load(AppContext.BaseDirectory, "Hotfix").Wait();
            return rApp;
        }

        [Fact]
        public void CallsReachTheModule()
        {
            HotfixApp rApp = LoadModule();
            HotfixObject rLoud = rApp.Instantiate("Hotfix.LoudGreeter");

            Assert.Equal("HELLO, ANN!", rApp.Invoke(rLoud, "Greet", "Ann"));
            // InvokeParent runs the Greeter version of the overridden Greet, so the output is not
            // upper-cased.
            Assert.Equal("Hello, Ann", rApp.InvokeParent(rLoud, "Hotfix.Greeter", "Greet", "Ann"));
            Assert.Equal(5, rApp.InvokeStatic("Hotfix.Greeter", "Add", 2, 3));
            Assert.Contains(rApp.GetTypes(), rType => rType.FullName == "Hotfix.LoudGreeter");
        }

        [Fact]
        public void CallsBeforeLoadingReturnNothing()
        {
            // Without Load, every member below returns null instead of throwing.
            HotfixApp rApp = new ILRuntimeApp();

            Assert.Null(rApp.Instantiate("Hotfix.Greeter"));
            Assert.Null(rApp.Instantiate<IRewardAdInteractionListener>("Hotfix.RewardAdInteractionListener"));
            Assert.Null(rApp.Invoke(new HotfixObject(), "Greet", "Ann"));
            Assert.Null(rApp.InvokeParent(new HotfixObject(), "Hotfix.Greeter", "Greet", "Ann"));
            Assert.Null(rApp.InvokeStatic("Hotfix.Greeter", "Add", 2, 3));
            Assert.Null(rApp.GetTypes());
        }

        [Fact]
        public void AdCallbacksReachScriptsThroughTheirAdaptors()
        {
            HotfixApp rApp = LoadModule();
            ExpressAd rExpressAd = new ExpressAd();
            FullScreenVideoAd rVideoAd = new FullScreenVideoAd();
            RewardVideoAd rRewardAd = new RewardVideoAd();

            // Creates the script listener with rLog as its constructor argument, checks which
            // adaptor backs it and which script type sits behind it, fires one callback, and
            // expects the log to hold the method name followed by its arguments.
            void Check<T>(string rScript, Type rAdaptor, Action<T> rFire, params object[] rExpected)
            {
                List<object> rLog = new List<object>();
                T rListener = rApp.Instantiate<T>(rScript, rLog);
                // The object CLR code receives is a type nested inside the adaptor class, not the
                // script object itself.
                Assert.Equal(rAdaptor, rListener.GetType().DeclaringType);
                // The adaptor object exposes the script instance through ILInstance, and its type
                // name must be the requested script.
                Assert.Equal(rScript, ((CrossBindingAdaptorType)rListener).ILInstance.Type.ReflectionType.FullName);
                rFire(rListener);
                Assert.Equal(rExpected, rLog);
            }

            // The floats must come through as floats for 320f and 50f to compare equal in the log.
            Check<IExpressAdInteractionListener>("Hotfix.ExpressAdInteractionListener", typeof(IExpressAdInteractionListenerAdaptor),
                rListener => rListener.OnAdViewRenderSucc(rExpressAd, 320f, 50f), "OnAdViewRenderSucc", rExpressAd, 320f, 50f);
            Check<IExpressAdListener>("Hotfix.ExpressAdListener", typeof(IExpressAdListenerAdaptor),
                rListener => rListener.OnError(3, "no fill"), "OnError", 3, "no fill");
            Check<IFullScreenVideoAdInteractionListener>("Hotfix.FullScreenVideoAdInteractionListener", typeof(IFullScreenVideoAdInteractionListenerAdaptor),
                rListener => rListener.OnSkippedVideo(), "OnSkippedVideo");
            Check<IFullScreenVideoAdListener>("Hotfix.FullScreenVideoAdListener", typeof(IFullScreenVideoAdListenerAdaptor),
                rListener => rListener.OnFullScreenVideoAdLoad(rVideoAd), "OnFullScreenVideoAdLoad", rVideoAd);
            // The expected true is a bool, so a flag that reached the log as the integer 1 would
            // not match.
            Check<IRewardAdInteractionListener>("Hotfix.RewardAdInteractionListener", typeof(IRewardAdInteractionListenerAdaptor),
                rListener => rListener.OnRewardVerify(true, 5, "gold"), "OnRewardVerify", true, 5, "gold");
            Check<IRewardVideoAdListener>("Hotfix.RewardVideoAdListener", typeof(IRewardVideoAdListenerAdaptor),
                rListener => rListener.OnRewardVideoAdLoad(rRewardAd), "OnRewardVideoAdLoad", rRewardAd);
        }
    }
}
