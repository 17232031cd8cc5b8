using System;
using App.Resources;
using NLog;

namespace App.Resources.Example {
    // Checks an update catalog as the Regular Expression Designer does: Example.exe CATALOG VERSION
    public static class Program {
        public static int Main(string[] args) {
            // Console output is configured before any Log call, so the messages below are not
            // lost.
            LogManager.Setup().LoadConfiguration(builder => builder.ForLogger().WriteToConsole("${level}: ${message}"));
            // Only the first logger handed to SetLogger is kept, so this has to run before any
            // other code sets one.
            Log.SetLogger(LogManager.GetLogger("Example"));
            Log.Info("Version {0}, settings in {1}", ApplicationInfo.FullVersion(), ApplicationInfo.LocalSupportFile());
            UpdateCatalog catalog= UpdateCatalog.Load(args[0]);
            // Load gives null rather than throwing when the file is not a catalog.
            if (catalog == null) {
                Log.Error("{0} is not an update catalog.", args[0]);
                return 1;
            }
            UpdateInfo update= catalog.GetNewerUpdate(Version.Parse(args[1]));
            if (update == null) {
                Log.Info("No update is newer than {0}.", args[1]);
            } else {
                // The "fs" format picks the unit by size, e.g. 1536 bytes print as "1.50kB".
                Log.Info("Update {0} at {1}, {2}", update.Version, update.Url, String.Format(new ByteSizeFormatter(), "{0:fs}", update.Size));
            }
            return 0;
        }
    }
}
