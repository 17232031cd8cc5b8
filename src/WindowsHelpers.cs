using System;
using System.Windows.Forms;
using System.Security.Principal;

namespace App.Resources {
    public static class WindowsHelpers
    {
        /// <summary>
        /// Shows the shield icon. The button needs the system flat style for it to render, and
        /// reading Handle creates the control's window if needed.
        /// </summary>
        public static void ApplySystemButtonStyle(Button button) {
            button.FlatStyle = FlatStyle.System;
            const uint BCM_SETSHIELD = 0x0000160C;
            User32Native.SendMessage(button.Handle, BCM_SETSHIELD, 0, 0xFFFFFFFF);
        }

        public static bool IsRunningAsAdministrator() {
            WindowsIdentity identity= WindowsIdentity.GetCurrent();
            WindowsPrincipal principal= new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Major version 6 is Vista. Version 5 covers 2000 and XP.
        /// </summary>
        public static bool IsWindowsVistaOrLater() {
            Version version = Environment.OSVersion.Version;
            return version.Major >= 6;
        }

    }
}
