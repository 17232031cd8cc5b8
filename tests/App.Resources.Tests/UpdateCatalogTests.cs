using System;
using System.IO;
using App.Resources;
using Xunit;

namespace App.Resources.Tests {
    public class UpdateCatalogTests {
        private static UpdateInfo CreateUpdate(string version, int year) {
            // The UTC kind and whole seconds let the round trip compare equal.
            return new UpdateInfo() { Id= "id-" + version, Published= new DateTime(year, 1, 2, 3, 4, 5, DateTimeKind.Utc), Version= version,
                Url= "https://example.org/" + version, Size= 1234, FileName= "setup-" + version + ".exe", NotesUrl= "https://example.org/notes" };
        }

        private static UpdateCatalog CreateCatalog() {
            UpdateCatalog catalog= new UpdateCatalog();
            // The order is deliberate. "1.10" is the highest version though it sorts below "1.9"
            // as text, and it has the oldest date.
            catalog.AvailableUpdates= new UpdateInfo[] { CreateUpdate("1.2", 2020), CreateUpdate("1.10", 2019), CreateUpdate("1.9", 2021) };
            return catalog;
        }

        private static void AssertSameUpdate(UpdateInfo expected, UpdateInfo actual) {
            Assert.Equal(expected.Id, actual.Id);
            Assert.Equal(expected.Published, actual.Published);
            Assert.Equal(expected.Version, actual.Version);
            Assert.Equal(expected.Url, actual.Url);
            Assert.Equal(expected.Size, actual.Size);
            Assert.Equal(expected.FileName, actual.FileName);
            Assert.Equal(expected.NotesUrl, actual.NotesUrl);
        }

        [Fact]
        public void CatalogSaveThenLoadKeepsEveryField() {
            UpdateCatalog catalog= CreateCatalog();
            catalog.Enabled= false;
            string path= Path.GetTempFileName();
            try {
                catalog.Save(path);
                string json= File.ReadAllText(path);
                // Every field, nested ones included, is written under its camelCase name.
                foreach (string name in new string[] { "enabled", "availableUpdates", "id", "published", "version", "url", "size", "fileName", "notesUrl" }) {
                    Assert.Contains("\"" + name + "\":", json);
                }
                UpdateCatalog loaded= UpdateCatalog.Load(path);
                Assert.False(loaded.Enabled);
                Assert.Equal(3, loaded.AvailableUpdates.Length);
                // Loading keeps the order of the updates.
                for (int i= 0; i < 3; i++) AssertSameUpdate(catalog.AvailableUpdates[i], loaded.AvailableUpdates[i]);
            } finally {
                File.Delete(path);
            }
        }

        [Fact]
        public void CatalogLoadOfAFileThatIsNotJsonGivesNull() {
            string path= Path.GetTempFileName();
            try {
                File.WriteAllText(path, "not a catalog");
                // Malformed content gives null instead of an exception.
                Assert.Null(UpdateCatalog.Load(path));
            } finally {
                File.Delete(path);
            }
        }

        [Fact]
        public void GetNewerUpdateComparesVersions() {
            UpdateCatalog catalog= CreateCatalog();
            // Versions are compared numerically, and of 1.9 and 1.10 the higher one is returned.
            Assert.Equal("1.10", catalog.GetNewerUpdate(new Version(1, 5)).Version);
            // Only a strictly newer version counts, so an equal one gives null.
            Assert.Null(catalog.GetNewerUpdate(new Version(1, 10)));
        }

        [Fact]
        public void GetNewestUpdateCountsOnlyUpdatesPublishedSince() {
            UpdateCatalog catalog= CreateCatalog();
            // 1.10 was published before the cutoff and is left out, though it has the highest
            // version.
            Assert.Equal("1.9", catalog.GetNewestUpdate(new DateTime(2019, 6, 1)).Version);
            Assert.Null(catalog.GetNewestUpdate(new DateTime(2022, 1, 1)));
        }

        [Fact]
        public void CloneCopiesTheUpdates() {
            UpdateCatalog catalog= CreateCatalog();
            // Changing the clone's array or its elements must not reach the original.
            UpdateCatalog clone= catalog.Clone();
            clone.AvailableUpdates[0].Version= "9.9";
            clone.AvailableUpdates= new UpdateInfo[0];
            Assert.Equal(3, catalog.AvailableUpdates.Length);
            Assert.Equal("1.2", catalog.AvailableUpdates[0].Version);
        }

        [Fact]
        public void UpdateInfoSaveThenLoadKeepsEveryField() {
            UpdateInfo update= CreateUpdate("2.0.1", 2024);
            string path= Path.GetTempFileName();
            try {
                update.Save(path);
                AssertSameUpdate(update, UpdateInfo.Load(path));
            } finally {
                File.Delete(path);
            }
            update.Version= "not a version";
            Assert.Equal(new Version(0, 0, 0, 0), update.GetParsedVersion());
        }
    }
}
