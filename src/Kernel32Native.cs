using System;

namespace App.Resources {
    public class Kernel32Native {
        private const String LibraryName= "kernel32.dll";

        /// <summary>
        /// Passing -1 for both sizes asks Windows to trim the working set as far as it can.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(Kernel32Native.LibraryName, EntryPoint = "SetProcessWorkingSetSize")]
        public static extern bool SetProcessWorkingSetSize(IntPtr processHandle, int minimumSize, int maximumSize);
    }
}
