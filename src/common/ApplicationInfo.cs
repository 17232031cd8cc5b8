using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.IO;

namespace App.Resources {
    /// <summary>
    /// Paths and version strings are computed once, in the static constructor. An exception in
    /// Initialize surfaces as TypeInitializationException on first use, and the class stays
    /// unusable after that.
    /// </summary>
    public static class ApplicationInfo
    {
        private const int IdleThresholdSeconds = 120;
        private static string shortVersion;
        private static string fullVersion;
        private static string executablePath;
        private static string executableDirectory;
        private static string commonDataFolder;
        private static string localDataFolder;
        private static string localSupportFile;
        private static string commonSupportFile;
        private static string localAuxFile;

        static ApplicationInfo() { Initialize(); }

        public static bool CheckOperatingSystem() { return CheckOperatingSystem(ApplicationInfo.MessageCaption()); }
        public static bool CheckOperatingSystem(string caption) { return CheckOperatingSystem(caption, Environment.UserInteractive); }
        /// <summary>
        /// Windows versions below 5.1 fail: 5.0 fails, while 5.1 and 6.0 pass. The error is always
        /// logged, but the box is shown only when showMessage is true.
        /// </summary>
        public static bool CheckOperatingSystem(string caption, bool showMessage) {
            if (Environment.OSVersion.Version.Major < 5 || (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor < 1)) {
                Log.Error(StringTable.GetString11());
                if (showMessage) {
                    MessageBox.Show(StringTable.GetString12(), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
            return true;
        }

        public static int CopyStream(Stream source, Stream destination) { return (CopyStream(source, destination, 4 * 1024)); }
        /// <summary>
        /// Returns the number of bytes copied. The source is read until Read returns 0, and neither
        /// stream is closed or rewound. A bufferSize of 0 copies nothing.
        /// </summary>
        public static int CopyStream(Stream source, Stream destination, int bufferSize) {
            int total= 0;
            byte[] buf= new byte[bufferSize];
            int nBytesRead= source.Read(buf, 0, buf.Length);
            while (nBytesRead > 0) {
                destination.Write(buf, 0, nBytesRead);
                total+= nBytesRead;
                nBytesRead= source.Read(buf, 0, buf.Length);
            }
            return total;
        }

        public static uint GetIdleSeconds() {
            uint idleTime = 0;
            try {
                LastInputInfo info = new LastInputInfo();
                info.Size= LastInputInfo.StructSize;
                info.LastInputTime = 0;
                if (User32Native.GetLastInputInfo(ref info)) {
                    // Unsigned subtraction stays correct when the tick counter wraps. For example,
                    // with input at 4294967000 ms and the counter wrapped to 204 ms, 204 -
                    // 4294967000 wraps to 500.
                    uint systemTime= unchecked((uint)Environment.TickCount);
                    uint lastInputTime = info.LastInputTime;
                    idleTime = systemTime - lastInputTime;
                }
            } catch (Exception ex) {
                // Any failure counts as no idle time, so a trim with a positive threshold will not
                // run.
                Log.Warn(ex, StringTable.GetString13());
                idleTime = 0;
            }
            // idleTime is unsigned, so only 0 takes the first branch. Milliseconds become whole
            // seconds, e.g. 125400 gives 125.
            return idleTime <= 0 ? idleTime : idleTime / 1000;
        }

        public static bool TrimWorkingSet() { return TrimWorkingSetIfIdle(IdleThresholdSeconds); }

        /// <summary>
        /// Returns false only when the trim call throws; not being idle long enough also returns
        /// true. The uint-int comparison widens both sides to long, so a negative threshold always
        /// trims.
        /// </summary>
        public static bool TrimWorkingSetIfIdle(int idleSeconds) {
            uint idle = GetIdleSeconds();
            if (idle >= idleSeconds) {
                try {
                    var handle = Process.GetCurrentProcess().Handle;
                    Kernel32Native.SetProcessWorkingSetSize(handle, -1, -1);
                } catch {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The file paths read LocalDataFolder() and CommonDataFolder(), so they must be set after
        /// those folders.
        /// </summary>
        private static void Initialize() {
            Assembly entryAssembly= Assembly.GetEntryAssembly();
            var assemblyName = AssemblyName.GetAssemblyName(entryAssembly.Location);
            shortVersion= String.Format(StringTable.GetString14(), assemblyName.Version.Major, assemblyName.Version.Minor, assemblyName.Version.Build);
            fullVersion= String.Format(StringTable.GetString15(), assemblyName.Version.Major, assemblyName.Version.Minor, assemblyName.Version.Build, assemblyName.Version.Revision);
            executablePath= Process.GetCurrentProcess().MainModule.FileName;
            executableDirectory= Path.GetDirectoryName(executablePath);
            commonDataFolder= Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            commonDataFolder= Path.Combine(commonDataFolder, StringTable.GetString16());
            commonDataFolder= Path.Combine(commonDataFolder, StringTable.GetString17());
            localDataFolder= Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            localDataFolder= Path.Combine(localDataFolder, StringTable.GetString16());
            localDataFolder= Path.Combine(localDataFolder, StringTable.GetString17());
            localSupportFile= Path.Combine(LocalDataFolder(), StringTable.GetString18());
            commonSupportFile= Path.Combine(CommonDataFolder(), StringTable.GetString19());
            localAuxFile= Path.Combine(LocalDataFolder(), StringTable.GetString20());
        }

        public static string ShortVersion() { return shortVersion; }

        public static string FullVersion() { return fullVersion; }

        public static string ProductTitle() { return StringTable.GetString21(); }

        public static string ProductSubtitle() { return StringTable.GetString22(); }

        public static string ProductDescription() { return StringTable.GetString23(); }

        public static string ExecutablePath() { return executablePath; }

        public static string ExecutableDirectory() { return executableDirectory; }

        public static string CommonDataFolder() { return commonDataFolder; }

        public static string LocalDataFolder() { return localDataFolder; }

        public static string LocalSupportFile() { return localSupportFile; }

        public static string CommonSupportFile() { return commonSupportFile; }

        public static string LocalAuxFile() { return localAuxFile; }

        public static string RegistryRoot() { return StringTable.GetString24(); }

        public static string RegistryRunPath() { return RegistryRoot() + StringTable.GetString25(); }

        public static string MessageCaption() { return RegistryRoot() + StringTable.GetString26(); }

        public static string UpdateKeyPath() { return ProductSubtitle() + StringTable.GetString27(); }

    }
}
