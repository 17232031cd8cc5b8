using System;

namespace App.Resources {
    /// <summary>
    /// Pass an instance as the provider to String.Format. Numbers whose format starts with the
    /// prefix are scaled to a unit; everything else is formatted normally.
    /// </summary>
    public class ByteSizeFormatter : System.ICustomFormatter, IFormatProvider {
        private const string FormatPrefix = "fs";
        public object GetFormat(Type formatType) {
            if (formatType == typeof(System.ICustomFormatter)) return this;
            return null;
        }
        private static readonly decimal Kilobyte= 1024;
        private static readonly decimal Megabyte= 1024 * 1024;
        private static readonly decimal Gigabyte= 1024 * 1024 * 1024;

        public string Format(string format, object arg, IFormatProvider formatProvider) {
            if ((format == null) || !format.StartsWith(StringTable.GetString3()))
                return FormatFallback(format, arg, formatProvider);
            if (arg is string)
                return FormatFallback(format, arg, formatProvider);
            decimal size;
            try {
                // Only InvalidCastException falls back; other conversion errors propagate. A null
                // arg converts to 0.
                size= Convert.ToDecimal(arg);
            } catch (InvalidCastException) {
                return FormatFallback(format, arg, formatProvider);
            }
            string suffix;
            // The tests are strict, so exactly 1024 stays unscaled, while 1536 becomes 1.5 with
            // the suffix of the Kilobyte branch.
            if (size > (Gigabyte)) {
                size /= (Gigabyte);
                suffix= StringTable.GetString4();
            } else if (size > (Megabyte)) {
                size /= (Megabyte);
                suffix= StringTable.GetString5();
            } else if (size > (Kilobyte)) {
                size /= (Kilobyte);
                suffix= StringTable.GetString6();
            } else {
                suffix= StringTable.GetString7();
            }
            // Whatever follows the prefix becomes the number's format. An empty remainder takes a
            // default.
            string baseFormat= format.Substring(FormatPrefix.Length);
            if (string.IsNullOrEmpty(baseFormat))
                baseFormat= StringTable.GetString8();
            return String.Format(StringTable.GetString9() + baseFormat + StringTable.GetString10(), size, suffix);
        }

        private static string FormatFallback(string format, Object arg, System.IFormatProvider formatProvider) {
            IFormattable formattable= arg as IFormattable;
            if (formattable != null)
                return formattable.ToString(format, formatProvider);
            else
                return arg.ToString();
        }
    }
}
