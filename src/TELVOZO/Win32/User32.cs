using System;
using System.Runtime.InteropServices;
using UnityEngine;
namespace TELVOZO.Win32
{
	// Structures (u can find a lot more for various windows api functions under pinvoke.net)

	[StructLayout( LayoutKind.Sequential )]
	public struct MSG
	{
		/// <summary>
		/// Field order must match the native MSG layout because of sequential layout.
		/// </summary>
		public IntPtr hwnd;
		public WM message;
		public IntPtr wParam;
		public IntPtr lParam;
		/// <summary>
		/// The native field is a 32-bit DWORD.
		/// </summary>
		public uint time;
		public POINT pt;
	}

	[StructLayout( LayoutKind.Sequential )]
	public struct POINT
	{
		public int x;
		public int y;
	}

	/// <summary>
	/// Window message codes.
	/// </summary>
	public enum WM : uint
	{
	}

	[StructLayout( LayoutKind.Sequential )]
	public struct CWPSTRUCT
	{
		/// <summary>
		/// Order here is lParam, wParam, message, hwnd, matching the native struct; do not reorder.
		/// </summary>
		public IntPtr lParam;
		public IntPtr wParam;
		public WM message;
		public IntPtr hwnd;
	};

	// Custom Delegates

	// delegate for EnumThreadWindows
	public delegate bool EnumThreadDelegate( IntPtr Hwnd, IntPtr lParam );

	/// <summary>
	/// external delegate/callback for hook procedures (called with >= Vista?)
	/// Return value:
	/// If code is less than zero use callnexthookex
	/// if code is greater than zero return a message (or do nothing) -
	/// if code is 0 you have to determine the appropriate action according to the type of hook
	/// </summary>
	public delegate IntPtr HookProc( int code, IntPtr wParam, ref MSG lParam );
}//namespace TELVOZO.Win32
