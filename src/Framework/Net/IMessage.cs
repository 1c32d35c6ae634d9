namespace Framework.Net
{
    /// <summary>
    /// 消息
    /// </summary>
    public interface IMessage
    {
    }
}
