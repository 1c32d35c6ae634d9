/*
 * Ad slot kinds run from 0 (Banner) to 7 (DrawFeed); orientations are Vertical 0 and Horizontal 1.
 */
using System.Runtime.CompilerServices;

namespace ByteDance.Union
{
    public enum AdSlotType
    {
        Banner = 0,
        InteractionAd,
        Splash,
        CachedSplash,
        Feed,
        RewardVideo,
        FullScreenVideo,
        DrawFeed
    }

    public enum AdOrientation
    {
        Vertical = 0,
        Horizontal = 1,
    }
}
