using System;
using System.IO;
using App.Resources;
using Xunit;

namespace App.Resources.Tests {
    public class ReleaseManifestTests {
        [Fact]
        public void SaveThenLoadKeepsHeaderAndVersion() {
            // GetTempFileName creates an empty file, which Save overwrites.
            string path= Path.GetTempFileName();
            try {
                ReleaseManifest manifest= new ReleaseManifest() { Header= "Regular Expression Designer", Version= "2.1.0" };
                manifest.Save(path);
                string json= File.ReadAllText(path);
                // The names are camelCase and there is a space after each colon.
                Assert.Contains("\"header\": \"Regular Expression Designer\"", json);
                Assert.Contains("\"version\": \"2.1.0\"", json);
                ReleaseManifest loaded= ReleaseManifest.Load(path);
                Assert.Equal("Regular Expression Designer", loaded.Header);
                Assert.Equal("2.1.0", loaded.Version);
            } finally {
                File.Delete(path);
            }
        }

        [Fact]
        public void MatchesHeaderAndVersionByPattern() {
            ReleaseManifest manifest= new ReleaseManifest() { Header= "Regular Expression Designer", Version= "2.1.0" };
            // The argument is a regular expression, so the anchors decide the result.
            Assert.True(manifest.MatchesHeader("^Regular"));
            Assert.False(manifest.MatchesHeader("^Designer"));
            // Verbatim strings keep the backslashes for the regex engine.
            Assert.True(manifest.MatchesVersion(@"^2\.\d+"));
            Assert.False(manifest.MatchesVersion(@"^3\."));
        }
    }
}
