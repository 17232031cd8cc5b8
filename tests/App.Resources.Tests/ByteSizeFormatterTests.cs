using System;
using System.Globalization;
using System.Threading;
using App.Resources;
using Xunit;

namespace App.Resources.Tests {
    public class ByteSizeFormatterTests {
        private static string Format(string format, object value) {
            return String.Format(new ByteSizeFormatter(), format, value);
        }

        [Fact]
        public void FormatsSizesByUnitAndFallsBackForOtherFormats() {
            // The invariant culture fixes "." and "," as the separators the expected strings use.
            Thread.CurrentThread.CurrentCulture= CultureInfo.InvariantCulture;
            // Only the byte unit has a space before it.
            Assert.Equal("512.00 B", Format("{0:fs}", 512));
            Assert.Equal("1.50kB", Format("{0:fs}", 1536));
            Assert.Equal("3.00MB", Format("{0:fs}", 3 * 1024 * 1024));
            // The long literal keeps 2684354560 from overflowing int; it is 2.5 × 1024³.
            Assert.Equal("2.50GB", Format("{0:fs}", 5L * 512 * 1024 * 1024));
            Assert.Equal("1.5kB", Format("{0:fs1}", 1536));
            Assert.Equal("12,345", Format("{0:N0}", 12345));
            // A string is not a number, so it comes back unchanged.
            Assert.Equal("1536", Format("{0:fs}", "1536"));
        }
    }
}
