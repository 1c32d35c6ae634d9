// Stand-in for the ad SDK's ad objects: the listeners receive them; nothing of them is called here.
namespace ByteDance.Union
{
    public class BannerAd
    {
    }

    public class DrawFeedAd
    {
    }

    public class ExpressAd
    {
    }

    public class FeedAd
    {
    }

    public class InteractionAd
    {
    }

    public class NativeAd
    {
    }

    public class BUSplashAd
    {
    }

    public class ExpressFullScreenVideoAd
    {
    }

    public class FullScreenVideoAd
    {
    }

    public class ExpressRewardVideoAd
    {
    }

    public class RewardVideoAd
    {
    }
}
