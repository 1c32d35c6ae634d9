/*
 * Two loop modes for sprite animation: repeat (0) and yoyo (1).
 */
namespace Framework.SpritedowAnimator
{
    public enum LoopType
    {
        repeat,
        yoyo,
    }
}
