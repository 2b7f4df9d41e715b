/*
 * Drives the form's jobs end to end: testing and saving database settings, restoring setup fields
 * and ticked leagues in a new form, switching reading on and off, deleting expired scores, writing
 * the heartbeat row, managing log files and checking for updates. Handlers run through
 * PerformClick on the real controls or through Call by method name, and Get reads private fields
 * and controls. Several tests close with Exit and then open a new form with Start after clearing
 * Globals. Those tests pass only if the values come back from the saved preferences file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using ReaderUtils;
using Xunit;

using static SportsDirectReader.Tests.TestForm;

namespace SportsDirectReader.Tests
{
    /// <summary>
    /// One test a job of the form, driven through its handlers as a user drives them.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void TestConnectionSavesWorkingSettingsAndRejectsAWrongPassword()
        {
            // The wrong password is set before the form opens, so the startup connection is
            // expected to fail and leave m_dbOK false.
            FormMain form = Open(() => Globals.MySQLPassword = "wrong");
            Assert.False(Get<bool>(form, "m_dbOK"));

            Get<TextBox>(form, "textBoxMysqlPassword").Text = "reader";
            // Dialogs collects what was shown as dialogs while the action ran, so the test can
            // require exactly one success message.
            List<String> said = Dialogs(() => Call(form, "buttonTestDBConnect_Click", null, EventArgs.Empty));

            Assert.Equal(new[] { "Successful connection to database." }, said);
            Assert.True(Get<bool>(form, "m_dbOK"));
            // Clearing the field and re-reading the file proves the successful test saved the
            // typed password to disk, not only to Globals.
            Globals.MySQLPassword = String.Empty;
            Globals.ReadPreferences();
            Assert.Equal("reader", Globals.MySQLPassword);

            Get<TextBox>(form, "textBoxMysqlPassword").Text = "wrong";
            said = Dialogs(() => Call(form, "buttonTestDBConnect_Click", null, EventArgs.Empty));

            Assert.Equal(new[] { "Could not connect to database." }, said);
            Assert.False(Get<bool>(form, "m_dbOK"));
            // A failed test also turns m_dbOK off and disables the play button.
            Assert.False(Get<Button>(form, "buttonPlayPause").Enabled);
            Exit(form);
        }

        [Fact]
        public void SetupSettingsComeBackInANewForm()
        {
            FormMain form = Open();
            Get<TextBox>(form, "textBoxAPIKey").Text = "my-key";
            // The values are set on the controls only; the test relies on closing the form to
            // carry them into the saved settings.
            Get<DateTimePicker>(form, "dateTimePickerExpiry").Value = DateTime.Today.AddHours(5).AddMinutes(30);
            Get<CheckBox>(form, "checkBoxOnairTime").Checked = true;
            Get<DateTimePicker>(form, "dateTimePickerAddNew").Value = DateTime.Today.AddHours(18);
            Exit(form);

            Globals.apikey = String.Empty;
            Globals.onairTimeEnabled = false;
            form = Start();

            Assert.Equal("my-key", Get<TextBox>(form, "textBoxAPIKey").Text);
            Assert.Equal(new TimeSpan(5, 30, 0), Get<DateTimePicker>(form, "dateTimePickerExpiry").Value.TimeOfDay);
            Assert.True(Get<CheckBox>(form, "checkBoxOnairTime").Checked);
            Assert.True(Get<DateTimePicker>(form, "dateTimePickerAddNew").Enabled);
            Assert.Equal(new TimeSpan(18, 0, 0), Get<DateTimePicker>(form, "dateTimePickerAddNew").Value.TimeOfDay);
            Exit(form);
        }

        [Fact]
        public void TickedLeaguesAreSavedOnCloseAndTickedAgain()
        {
            FormMain form = Open(() => Globals.enabledLeagues = "NBA");
            DataGridView grid = Get<DataGridView>(form, "gridFeeds");
            // Column 0 holds the tick box. With only NBA enabled, row 1 starts ticked, so row 1 is
            // NBA. After rows 0 and 7 are ticked, the saved value is 'MLB|NHL', so those rows are
            // MLB and NHL, joined in grid order.
            Assert.True((bool)grid[0, 1].Value);
            grid[0, 0].Value = true;
            grid[0, 1].Value = false;
            grid[0, 7].Value = true;
            Exit(form);

            Assert.Equal("MLB|NHL", Globals.enabledLeagues);
            Globals.enabledLeagues = String.Empty;
            form = Start();

            grid = Get<DataGridView>(form, "gridFeeds");
            for (int row = 0; row < grid.Rows.Count; row++)
                Assert.Equal(row == 0 || row == 7, (bool)grid[0, row].Value);
            Exit(form);
        }

        [Fact]
        public void PlayPauseSwitchesReadingOnlyWithTheDatabaseUp()
        {
            FormMain form = Open();
            Button play = Get<Button>(form, "buttonPlayPause");

            play.PerformClick();
            Assert.True(Globals.enabled);
            // ImageIndex 3 while reading and 0 when stopped are the two button states the test
            // pins.
            Assert.Equal(3, play.ImageIndex);
            Assert.True(Get<Button>(form, "buttonReadNow").Enabled);
            Assert.True(Get<System.Windows.Forms.Timer>(form, "timerReadFeed").Enabled);
            Assert.True(Get<System.Windows.Forms.Timer>(form, "timerHeartbeat").Enabled);

            play.PerformClick();
            Assert.False(Globals.enabled);
            Assert.Equal(0, play.ImageIndex);
            Assert.False(Get<Button>(form, "buttonReadNow").Enabled);
            Assert.False(Get<System.Windows.Forms.Timer>(form, "timerReadFeed").Enabled);
            Exit(form);

            form = Open(() => Globals.MySQLPassword = "wrong");
            // The handler is called directly because PerformClick does nothing on a disabled
            // button, and a failed startup connection leaves play disabled. The click still sets
            // Globals.enabled, but Read Now and the read timer stay off.
            Call(form, "buttonPlayPause_Click", null, EventArgs.Empty);
            Assert.True(Globals.enabled);
            Assert.False(Get<Button>(form, "buttonReadNow").Enabled);
            Assert.False(Get<System.Windows.Forms.Timer>(form, "timerReadFeed").Enabled);
            Exit(form);
        }

        [Fact]
        public void TheTimerDeletesExpiredScores()
        {
            FormMain form = Open();
            // One row expired a minute ago and one expires in an hour, so a single tick must
            // delete exactly the first.
            Execute("INSERT INTO score (leagueID, vteamID, hteamID, gameStart, datafeedChar, gamestate, output, expires, vscore, hscore, status, sourceID) VALUES (1, 1, 2, Now(), @p0, 'Final', 1, @p1, '', '', '', 1)", "old", DateTime.Now.AddMinutes(-1));
            Execute("INSERT INTO score (leagueID, vteamID, hteamID, gameStart, datafeedChar, gamestate, output, expires, vscore, hscore, status, sourceID) VALUES (1, 1, 2, Now(), @p0, 'Final', 1, @p1, '', '', '', 1)", "new", DateTime.Now.AddHours(1));

            System.Windows.Forms.Timer timer = Get<System.Windows.Forms.Timer>(form, "timerDeleteExpired");
            Assert.True(timer.Enabled);
            Assert.Equal(60000, timer.Interval);
            // OnTick is protected on Timer, so it is invoked by name to raise Tick without waiting
            // the 60000 ms interval.
            Call(timer, "OnTick", EventArgs.Empty);

            Assert.Null(Score("old", "id"));
            Assert.NotNull(Score("new", "id"));
            Exit(form);
        }

        [Fact]
        public void TheHeartbeatFollowsTheForm()
        {
            FormMain form = Open();
            Get<Button>(form, "buttonPlayPause").PerformClick();
            // The columns are active, status and heartbeatInterval; active is compared as sbyte,
            // the type the query returns for it.
            Assert.Equal(new object[] { (sbyte)1, "Datafeed Active", 2 }, Heartbeat());

            Get<Button>(form, "buttonPlayPause").PerformClick();
            Assert.Equal(new object[] { (sbyte)0, "Datafeed Inactive", 2 }, Heartbeat());

            Exit(form);
            // After Exit the row must show the closed state with interval 0, so closing the form
            // writes a final heartbeat.
            Assert.Equal(new object[] { (sbyte)0, "Application Closed", 0 }, Heartbeat());
        }

        private static object[] Heartbeat()
        {
            return Query("SELECT active, status, heartbeatInterval FROM agentstatus WHERE program = 'SportsDirectReader'").Rows[0].ItemArray;
        }

        [Fact]
        public void APassWritesTodaysLogWhichClearsAndOldLogsAreFlushed()
        {
            String folder = Path.GetDirectoryName(ErrorLog.CurrentLogFile);
            Directory.CreateDirectory(folder);
            // Files 31 and 29 days old fall on either side of the cutoff: opening the form must
            // delete the first and keep the second.
            String old = Path.Combine(folder, DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd") + ".log");
            String recent = Path.Combine(folder, DateTime.Today.AddDays(-29).ToString("yyyy-MM-dd") + ".log");
            File.WriteAllText(old, "old");
            File.WriteAllText(recent, "recent");

            FormMain form = Open(() => Globals.enabledLeagues = "NHL");
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));

            ReadPass(form);
            // The logged address shows the key as asterisks, so the real key is not written to the
            // log.
            Assert.Contains("schedule url: http://xml.sportsdirectinc.com/sport/v2/hockey/NHL/schedule/schedule_NHL_2_days.xml?apiKey=********", File.ReadAllText(ErrorLog.CurrentLogFile));

            // Clearing only empties today's file; it is not deleted.
            Get<ToolStripMenuItem>(form, "clearTodaysLogToolStripMenuItem").PerformClick();
            Assert.Equal(String.Empty, File.ReadAllText(ErrorLog.CurrentLogFile));
            Exit(form);
        }

        [Fact]
        public void TheUpdateCheckShowsWhatTheListSays()
        {
            String list = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CheckForUpdates.txt");
            // The shipped list is kept and written back in finally, because this test rewrites a
            // file that later runs read.
            String shipped = File.ReadAllText(list);
            try
            {
                FormMain form = null;
                Assert.Empty(Dialogs(() => form = Open()));
                Assert.Equal(new[] { "Release notes are unavailable." }, Dialogs(() => Get<ToolStripMenuItem>(form, "releaseNotesToolStripMenuItem").PerformClick()));
                Exit(form);

                // Lines are split by '|'. A line listing this program at 1.0.1 is expected to open
                // FormUpdate on start. A list without the program's name gives a not-in-database
                // message instead.
                File.WriteAllText(list, "SportsDirectReader|1.0.1|\n");
                Assert.Equal(new[] { "FormUpdate" }, Dialogs(() => form = Open()));
                Exit(form);

                File.WriteAllText(list, "Another Program|1.0.0|\n");
                Assert.Equal(new[] { "SportsDirectReader is not in the Check For Updates database" }, Dialogs(() => form = Open()));
                Exit(form);
            }
            finally
            {
                File.WriteAllText(list, shipped);
            }
        }
    }
}
