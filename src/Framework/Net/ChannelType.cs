/*
 * Distinguishes channels by role: Connect (0) or Accept (1).
 */
namespace Framework.Net
{
    public enum ChannelType
    {
        Connect,
        Accept,
    }
}
