namespace Framework.Net
{
    /// <summary>
    /// 网络会话
    /// </summary>
    public class NetworkSession
    {
    }
}
