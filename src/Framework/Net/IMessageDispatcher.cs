/*
 * Contract for handing a Packet and its NetworkSession to one Dispatch method.
 */
namespace Framework.Net
{
    public interface IMessageDispatcher
    {
		void Dispatch(NetworkSession rSession, Packet rPacket);
    }
}
