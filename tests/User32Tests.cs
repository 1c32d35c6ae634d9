/*
 * Writes the time and point fields of a native MSG into unmanaged memory and checks that the
 * managed MSG reads them at the same offsets.
 */
using System;
using System.Runtime.InteropServices;
using TELVOZO.Win32;
using Xunit;

namespace Tests
{
    public class User32Tests
    {
        [Fact]
        public void MsgReadsTheNativeTimeAndPoint()
        {
            // Native MSG: hwnd, message (padded to a pointer), wParam, lParam, DWORD time, POINT pt, lPrivate.
            IntPtr rNative = Marshal.AllocHGlobal(4 * IntPtr.Size + 16);
            try
            {
                // time follows the four pointer-sized fields; the extra 16 bytes cover time (4),
                // pt (8) and lPrivate (4).
                Marshal.WriteInt32(rNative, 4 * IntPtr.Size, 100000);
                // pt.x sits 4 bytes after time and pt.y 8 bytes after it.
                Marshal.WriteInt32(rNative, 4 * IntPtr.Size + 4, 12);
                Marshal.WriteInt32(rNative, 4 * IntPtr.Size + 8, 34);
                // Unmarshalling follows the declared layout of MSG, so a wrong field order or
                // padding moves these values.
                MSG rMsg = Marshal.PtrToStructure<MSG>(rNative);
                Assert.Equal(100000u, rMsg.time);
                Assert.Equal(12, rMsg.pt.x);
                Assert.Equal(34, rMsg.pt.y);
            }
            finally
            {
                // The buffer is unmanaged and is freed even when an assertion throws.
                Marshal.FreeHGlobal(rNative);
            }
        }
    }
}
