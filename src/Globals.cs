/*
 * Keeps the program's settings in static fields and saves them to, or restores them from, a
 * per-user text file of name=value lines. ReadPreferences overwrites only the fields whose names
 * appear in the file, so a missing or partial file leaves the defaults below in place.
 * WritePreferences always writes every field. Flags go out as True or False and come back through
 * Boolean.TryParse, and the two times keep only their time of day. The leagues list is never
 * written to the file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace SportsDirectReader
{
    /// <summary>
    /// The program's settings, kept in one plain name=value file in the user's application-data
    /// folder, and the league list that FormMain.ReadLeagues fills.
    /// </summary>
    public static class Globals
    {
        public static String apikey = String.Empty;
        public static String MySQLServer = "localhost";
        public static String DatabaseName = String.Empty;
        public static String MySQLPort = "3306";
        public static String MySQLUserid = String.Empty;
        public static String MySQLPassword = String.Empty;
        /// <summary>
        /// Tricodes of the ticked leagues joined by "|".
        /// </summary>
        public static String enabledLeagues = String.Empty;
        public static bool enabled;
        public static bool onairTimeEnabled;
        public static bool refreshLeaguesAndTeams;
        /// <summary>
        /// Both defaults are taken once, when the class is first used: 04:00 and midnight of that
        /// day.
        /// </summary>
        public static DateTime expiryTime = DateTime.Today.AddHours(4);
        public static DateTime addNewGamesTime = DateTime.Today;

        public static List<League> leagues = new List<League>();

        private static String PreferencesFile
        {
            get
            {
                // Built on every access from the per-user ApplicationData folder, so each Windows
                // user has a separate file.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SportsDirectReader", "preferences.txt");
            }
        }

        public static void ReadPreferences()
        {
            if (!File.Exists(PreferencesFile))
                return;

            Dictionary<String, String> values = new Dictionary<String, String>();

            foreach (String line in File.ReadAllLines(PreferencesFile))
            {
                // Splits at the first '=', so a value may itself contain '=': 'MySQLPassword=a=b'
                // gives the value 'a=b'. Lines with no '=', or with '=' first, are skipped. Keys
                // are matched case-sensitively without trimming, and a repeated key keeps its last
                // value.
                int index = line.IndexOf('=');
                if (index > 0)
                    values[line.Substring(0, index)] = line.Substring(index + 1);
            }

            String value;
            if (values.TryGetValue("apikey", out value)) apikey = value;
            if (values.TryGetValue("MySQLServer", out value)) MySQLServer = value;
            if (values.TryGetValue("DatabaseName", out value)) DatabaseName = value;
            if (values.TryGetValue("MySQLPort", out value)) MySQLPort = value;
            if (values.TryGetValue("MySQLUserid", out value)) MySQLUserid = value;
            if (values.TryGetValue("MySQLPassword", out value)) MySQLPassword = value;
            if (values.TryGetValue("enabledLeagues", out value)) enabledLeagues = value;
            // TryParse writes false when the text is not a boolean, so a bad value clears the flag
            // instead of keeping it.
            if (values.TryGetValue("enabled", out value)) Boolean.TryParse(value, out enabled);
            if (values.TryGetValue("onairTimeEnabled", out value)) Boolean.TryParse(value, out onairTimeEnabled);
            if (values.TryGetValue("refreshLeaguesAndTeams", out value)) Boolean.TryParse(value, out refreshLeaguesAndTeams);
            if (values.TryGetValue("expiryTime", out value)) expiryTime = ReadTime(value, expiryTime);
            if (values.TryGetValue("addNewGamesTime", out value)) addNewGamesTime = ReadTime(value, addNewGamesTime);
        }

        public static void WritePreferences()
        {
            // Creates the folder on the first save, since WriteAllLines does not create it; when
            // the folder already exists this does nothing.
            Directory.CreateDirectory(Path.GetDirectoryName(PreferencesFile));

            File.WriteAllLines(PreferencesFile, new String[]
            {
                "apikey=" + apikey,
                "MySQLServer=" + MySQLServer,
                "DatabaseName=" + DatabaseName,
                "MySQLPort=" + MySQLPort,
                "MySQLUserid=" + MySQLUserid,
                "MySQLPassword=" + MySQLPassword,
                "enabledLeagues=" + enabledLeagues,
                "enabled=" + enabled,
                "onairTimeEnabled=" + onairTimeEnabled,
                "refreshLeaguesAndTeams=" + refreshLeaguesAndTeams,
                "expiryTime=" + expiryTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                "addNewGamesTime=" + addNewGamesTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture)
            });
        }

        /// <summary>
        /// Only the time of day is kept. It comes back on today's date, which the pickers accept.
        /// </summary>
        private static DateTime ReadTime(String value, DateTime fallback)
        {
            TimeSpan time;
            // Reads the invariant HH:mm:ss text written above, so '05:30:00' becomes today at
            // 05:30. Text that won't parse returns the fallback, which the callers pass as the
            // field's current value.
            return TimeSpan.TryParse(value, CultureInfo.InvariantCulture, out time) ? DateTime.Today.Add(time) : fallback;
        }
    }
}
