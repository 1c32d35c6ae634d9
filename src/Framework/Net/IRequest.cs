namespace Framework.Net
{
    /// <summary>
    /// 请求的消息
    /// </summary>
    public interface IRequest : IMessage
    {
        /// <summary>
        /// Lets a response be matched to this request.
        /// </summary>
        int RpcId { get; set; }
    }
}
