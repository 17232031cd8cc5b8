using System.Runtime.InteropServices;

namespace App.Resources {
/// <summary>
/// Size must be set to StructSize (8 bytes) before GetLastInputInfo, or the call fails.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct LastInputInfo {
        [MarshalAs(UnmanagedType.U4)]
        public int Size;
        [MarshalAs(UnmanagedType.U4)]
        public uint LastInputTime;

        public static readonly int StructSize= Marshal.SizeOf(typeof(LastInputInfo));
    }
}
