using System;
using System.Runtime.InteropServices;

namespace App.Resources {
    public class User32Native {
        private const string LibraryName = "user32.dll";
        /// <summary>
        /// SetStyleMessage is CustomMessageBase plus 0x0C (0x1600 + 12 = 0x160C), the same value
        /// WindowsHelpers sends as BCM_SETSHIELD.
        /// </summary>
        public const int CustomMessageBase= 0x00001600;
   public const int SetStyleMessage= 0x0000160C;
   /// <summary>
   /// 0xFFFF is 65535.
   /// </summary>
   public const int MaxUnsignedShort= 0x0000FFFF;

        [DllImport(LibraryName, CharSet= CharSet.Auto, ExactSpelling= false, CallingConvention= CallingConvention.StdCall)]
        public static extern bool GetLastInputInfo(ref LastInputInfo info);

        [DllImport(LibraryName, CharSet= CharSet.Auto, ExactSpelling= false, CallingConvention= CallingConvention.StdCall)]
        public static extern uint SendMessage(IntPtr windowHandle, uint message, uint wParam, uint lParam);

        /// <summary>
        /// Passing IntPtr.Zero releases the lock so the window repaints again.
        /// </summary>
        [DllImport(LibraryName, CharSet= CharSet.Auto, ExactSpelling= false, CallingConvention= CallingConvention.StdCall)]
        public static extern int LockWindowUpdate(IntPtr windowHandle);

        [DllImport(LibraryName, CharSet= CharSet.Auto, ExactSpelling= false, CallingConvention= CallingConvention.StdCall)]
        public static extern bool PostMessage(IntPtr windowHandle, int message, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Returns the same id for the same name in every process, or 0 on failure.
        /// </summary>
        [DllImport(LibraryName, CharSet= CharSet.Auto, ExactSpelling= false, CallingConvention= CallingConvention.StdCall)]
        public static extern int RegisterWindowMessage(string messageName);

        [DllImport(LibraryName, CharSet = CharSet.Auto, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        public static extern bool FlashWindow(IntPtr windowHandle, bool invert);
   }
}
