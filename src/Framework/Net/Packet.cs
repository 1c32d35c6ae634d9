using System;
using System.Runtime.CompilerServices;

namespace Framework.Net
{
	/// <summary>
	/// Packet send flags
	/// </summary>
	[Flags]
	public enum PacketFlags : int
	{
		None = 0,
		/// <summary>
		/// Bit flags; combine with bitwise OR, so each value must stay a distinct power of two.
		/// </summary>
		Reliable = (1 << 0),
		Unsequenced = (1 << 1),
		NoAllocate = (1 << 2)
	}

	internal enum ParserState : int
	{
		/// <summary>
		/// Parser first reads the size prefix, then the body of that length.
		/// </summary>
		PacketSize,
		PacketBody
	}

	/// <summary>
	/// 网络包
	/// </summary>
	public class Packet
	{
	}

}
