// Stand-in for the ad SDK's listener interfaces, with the callbacks that the project's adaptors
// implement.
using System.Collections.Generic;

namespace ByteDance.Union
{
    public interface IExpressAdInteractionListener
    {
        void OnAdClicked(ExpressAd ad);
        void OnAdClose(ExpressAd ad);
        void onAdRemoved(ExpressAd ad);
        void OnAdShow(ExpressAd ad);
        void OnAdViewRenderError(ExpressAd ad, int code, string message);
        void OnAdViewRenderSucc(ExpressAd ad, float width, float height);
    }

    public interface IFullScreenVideoAdInteractionListener
    {
        void OnAdClose();
        void OnAdShow();
        void OnAdVideoBarClick();
        void OnSkippedVideo();
        void OnVideoComplete();
        void OnVideoError();
    }

    public interface IFullScreenVideoAdListener
    {
        void OnError(int code, string message);
        void OnExpressFullScreenVideoAdLoad(ExpressFullScreenVideoAd ad);
        void OnFullScreenVideoAdLoad(FullScreenVideoAd ad);
        void OnFullScreenVideoCached();
    }

    public interface IRewardAdInteractionListener
    {
        void OnAdClose();
        void OnAdShow();
        void OnAdVideoBarClick();
        void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName);
        void OnVideoComplete();
        void OnVideoError();
    }

    public interface IRewardVideoAdListener
    {
        void OnError(int code, string message);
        void OnExpressRewardVideoAdLoad(ExpressRewardVideoAd ad);
        void OnRewardVideoAdLoad(RewardVideoAd ad);
        void OnRewardVideoCached();
    }
}
