/*
 * Appends time-stamped lines to a log file named after today's date, so writes after midnight
 * start a new file by themselves. One lock serialises appending, clearing and deleting within this
 * process, and each write creates the folder if needed. FlushOldLogs picks files by the date in
 * their names, not by file times.
 */
using System;
using System.Globalization;
using System.IO;

namespace ReaderUtils
{
    /// <summary>
    /// As flags the two values combine; formatted with {0}, both together print as 'ProgramError,
    /// NoNotify'.
    /// </summary>
    [Flags]
    public enum ErrorLogType
    {
        ProgramError = 1,
        NoNotify = 2
    }

    /// <summary>
    /// One log file a day in the user's application-data folder, each line stamped with its time.
    /// </summary>
    public static class ErrorLog
    {
        private const String DATE_FORMAT = "yyyy-MM-dd";

        private static readonly object s_lock = new object();

        private static String LogFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SportsDirectReader", "Logs");
            }
        }

        public static String CurrentLogFile
        {
            get
            {
                return Path.Combine(LogFolder, DateTime.Now.ToString(DATE_FORMAT, CultureInfo.InvariantCulture) + ".log");
            }
        }

        public static void Log(String message)
        {
            lock (s_lock)
            {
                Directory.CreateDirectory(LogFolder);
                // Only the time of day goes on each line; the date lives in the file name.
                File.AppendAllText(CurrentLogFile, String.Format("{0:HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
            }
        }

        public static void Log(ErrorLogType type, String message)
        {
            Log(String.Format("[{0}] {1}", type, message));
        }

        /// <summary>
        /// Removes the day logs dated before the given day.
        /// </summary>
        public static void FlushOldLogs(DateTime olderThan)
        {
            if (!Directory.Exists(LogFolder))
                return;

            lock (s_lock)
            {
                foreach (String file in Directory.GetFiles(LogFolder, "*.log"))
                {
                    DateTime day;
                    // Names that are not exactly a yyyy-MM-dd date are kept. Only dates are
                    // compared, so a log dated the same day as olderThan stays.
                    if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(file), DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out day) && day < olderThan.Date)
                    {
                        File.Delete(file);
                    }
                }
            }
        }

        public static void ShowCurrentLog()
        {
            System.Diagnostics.Process.Start(CurrentLogFile);
        }

        public static void ClearCurrentLog()
        {
            lock (s_lock)
            {
                Directory.CreateDirectory(LogFolder);
                // Empties today's file, creating it if absent; files for earlier days are
                // untouched.
                File.WriteAllText(CurrentLogFile, String.Empty);
            }
        }
    }
}
