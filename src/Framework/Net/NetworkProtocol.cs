using System.Net.Sockets;

namespace Framework.Net
{
	/// <summary>
	/// 网络传输协议类型
	/// </summary>
	public enum NetworkProtocol
	{
		/// <summary>
		/// Transport chosen for a session.
		/// </summary>
		TCP,
		KCP
	}
}
