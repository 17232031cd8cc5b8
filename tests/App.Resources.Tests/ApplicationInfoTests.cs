using System;
using System.IO;
using System.Reflection;
using System.Threading;
using App.Resources;
using Xunit;

namespace App.Resources.Tests {
    /// <summary>
    /// These expectations are derived from the test runner's own entry assembly and the current
    /// user's folders, so they hold on any machine.
    /// </summary>
    public class ApplicationInfoTests {
        [Fact]
        public void DescribesTheEntryAssemblyAndItsPlaces() {
            Version version= Assembly.GetEntryAssembly().GetName().Version;
            Assert.Equal(String.Format("{0}.{1} (Build {2})", version.Major, version.Minor, version.Build), ApplicationInfo.ShortVersion());
            Assert.Equal(version.ToString(), ApplicationInfo.FullVersion());
            string local= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Workshell", "Regular Expression Designer");
            string common= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Workshell", "Regular Expression Designer");
            Assert.Equal(Path.Combine(local, "settings.dat"), ApplicationInfo.LocalSupportFile());
            Assert.Equal(Path.Combine(local, "user-library.dat"), ApplicationInfo.LocalAuxFile());
            Assert.Equal(Path.Combine(common, "machine-library.dat"), ApplicationInfo.CommonSupportFile());
            Assert.Equal(".NET Regular Expression Designer Error", ApplicationInfo.MessageCaption());
            Assert.Equal("http://www.netregex.com/update.ashx", ApplicationInfo.UpdateKeyPath());
        }

        [Fact]
        public void CheckOperatingSystemAcceptsThisSystem() {
            // This must hold on every system the tests run on.
            Assert.True(ApplicationInfo.CheckOperatingSystem("caption", false));
        }

        [Fact]
        public void CopyStreamCopiesEveryByteThroughASmallerBuffer() {
            // 10000 is not a multiple of 4096, so the last read is partial: 4096 + 4096 + 1808.
            byte[] data= new byte[10000];
            // The fixed seed makes a failure reproduce with the same bytes.
            new Random(1).NextBytes(data);
            MemoryStream destination= new MemoryStream();
            Assert.Equal(data.Length, ApplicationInfo.CopyStream(new MemoryStream(data), destination, 4096));
            Assert.Equal(data, destination.ToArray());
        }

        [Fact]
        public void IdleSecondsGrowSinceTheLastInput() {
            // The sleep assumes no user input arrives. One second is the lower bound because 1100
            // ms rounds down to at least 1 whole second, and 60 leaves room for a slow machine.
            ApplicationInfo.GetIdleSeconds();
            Thread.Sleep(1100);
            Assert.InRange(ApplicationInfo.GetIdleSeconds(), 1u, 60u);
        }

        [Fact]
        public void TrimWorkingSetIfIdleTrims() {
            // A threshold of zero is met by any idle time, so trimming always runs here.
            Assert.True(ApplicationInfo.TrimWorkingSetIfIdle(0));
        }
    }
}
