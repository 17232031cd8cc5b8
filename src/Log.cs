using System;
using NLog;

namespace App.Resources {
    /// <summary>
    /// Static facade over one NLog logger. Until SetLogger is called, every message is still
    /// formatted and then dropped.
    /// </summary>
    public static class Log
    {
        private static NLog.Logger logger;

        static Log() { logger= null; }

        /// <summary>
        /// The first non-null logger wins and later calls are ignored. Passing null leaves it
        /// unset.
        /// </summary>
        public static void SetLogger(NLog.Logger newLogger) {
            if (logger != null) return;
            logger= newLogger;
        }

        /// <summary>
        /// The message goes in as a format argument, not as the format, so braces in it need no
        /// escaping. The other single-message overloads work the same way.
        /// </summary>
        public static void Debug(string message) {
            Debug(StringTable.GetString0(), message);
        }

        public static void Debug(Exception exception, string message) {
            Debug(exception, StringTable.GetString0(), message);
        }

        public static void Debug(string format, params string[] args) {
            Debug((Exception)null, format, args);
        }

        public static void Debug(Exception exception, string format, params string[] args) {
            Write(LogLevel.Debug, exception, format, args);
        }

        public static void Info(string message) {
            Info(StringTable.GetString0(), message);
        }

        public static void Info(Exception exception, string message) {
            Info(exception, StringTable.GetString0(), message);
        }

        public static void Info(string format, params string[] args) {
            Info((Exception)null, format, args);
        }

        public static void Info(Exception exception, string format, params string[] args) {
            Write(LogLevel.Info, exception, format, args);
        }

        public static void Warn(string message) {
            Warn(StringTable.GetString0(), message);
        }

        public static void Warn(Exception exception, string message) {
            Warn(exception, StringTable.GetString0(), message);
        }

        public static void Warn(string format, params string[] args) {
            Warn((Exception)null, format, args);
        }

        public static void Warn(Exception exception, string format, params string[] args) {
            Write(LogLevel.Warn, exception, format, args);
        }

        public static void Error(string message) {
            Error(StringTable.GetString0(), message);
        }

        public static void Error(Exception exception, string message) {
            Error(exception, StringTable.GetString0(), message);
        }

        public static void Error(string format, params string[] args) {
            Error((Exception)null, format, args);
        }

        public static void Error(Exception exception, string format, params string[] args) {
            Write(LogLevel.Error, exception, format, args);
        }

        public static void Fatal(string message) {
            Fatal(StringTable.GetString0(), message);
        }

        public static void Fatal(Exception exception, string message) {
            Fatal(exception, StringTable.GetString0(), message);
        }

        public static void Fatal(string format, params string[] args) {
            Fatal((Exception)null, format, args);
        }

        public static void Fatal(Exception exception, string format, params string[] args) {
            Write(LogLevel.Fatal, exception, format, args);
        }

        /// <summary>
        /// None has no case in Write, so nothing is written for it.
        /// </summary>
        private enum LogLevel
        {
            None,
            Debug,
            Info,
            Warn,
            Error,
            Fatal
        }

        private static void Write(LogLevel level, Exception exception, string format, params string[] args) {
            // A placeholder beyond the supplied arguments throws FormatException here, even when
            // no logger is set.
            string text= String.Format(format, args);
            if (exception != null) {
                // The exception's type, message and stack trace are appended after the text. Inner
                // exceptions are not included.
                string details= String.Format(StringTable.GetString1(), exception.GetType().FullName, exception.Message, exception.StackTrace);
                text+= StringTable.GetString2() + details;
            }
            if (logger != null) {
                switch (level) {
                    case LogLevel.Debug:
                        logger.Debug(text);
                        break;
                    case LogLevel.Info:
                        logger.Info(text);
                        break;
                    case LogLevel.Warn:
                        logger.Warn(text);
                        break;
                    case LogLevel.Error:
                        logger.Error(text);
                        break;
                    case LogLevel.Fatal:
                        logger.Fatal(text);
                        break;
                }
            }
        }
    }
}
