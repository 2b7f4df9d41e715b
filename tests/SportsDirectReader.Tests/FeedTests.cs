/*
 * Run a full read pass with chosen leagues ticked, then check what it wrote to the league, team
 * and score tables. Each test sets Globals in the action given to Open, runs ReadPass, queries the
 * database and closes the form with Exit.
 */
using System;

using Xunit;

using static SportsDirectReader.Tests.TestForm;

namespace SportsDirectReader.Tests
{
    /// <summary>
    /// Read passes through the feed stand-in, whose sample games are dated from today.
    /// </summary>
    public class FeedTests
    {
        /// <summary>
        /// The form is returned still open, so every caller ends with Exit.
        /// </summary>
        private static FormMain Pass(String leagues)
        {
            FormMain form = Open(() => Globals.enabledLeagues = leagues);
            ReadPass(form);
            return form;
        }

        private static void AssertGame(String gameID, String gamestate, String status, String vscore, String hscore)
        {
            // Compares the four columns as one array in column order, so a wrong type fails too.
            // Rows[0] throws if the game was never written.
            Assert.Equal(new object[] { gamestate, status, vscore, hscore }, Query("SELECT gamestate, status, vscore, hscore FROM score WHERE datafeedChar = @p0", gameID).Rows[0].ItemArray);
        }

        [Fact]
        public void APassWritesLeaguesTeamsAndTheGamesToCome()
        {
            FormMain form = Open(() =>
            {
                Globals.enabledLeagues = "NFL|NHL";
                Globals.onairTimeEnabled = true;
                Globals.addNewGamesTime = DateTime.Today.AddHours(18).AddMinutes(30);
            });
            ReadPass(form);

            Assert.Equal("NHL", Query("SELECT code FROM league WHERE datafeedChar = '/sport/hockey/league:NHL'").Rows[0][0]);
            Assert.Equal(4L, Query("SELECT COUNT(*) FROM team t JOIN league l ON t.leagueID = l.id WHERE l.code = 'NHL'").Rows[0][0]);
            // The 04:00 in both expiry checks matches the default expiryTime in Globals, which
            // this test leaves unset.
            Assert.Equal(DateTime.Today.AddDays(1).AddHours(4), Score("nhl-g1", "expires"));
            Assert.Equal(DateTime.Today.AddHours(18).AddMinutes(30), Score("nhl-g1", "onairstart"));
            Assert.Equal(Query("SELECT id FROM source WHERE code = 'SD'").Rows[0][0], Score("nhl-g1", "sourceID"));

            Assert.NotNull(Score("nfl-g1", "id"));
            Assert.Equal(DateTime.Today.AddDays(4).AddHours(4), Score("nfl-g2", "expires"));
            // nfl-g3 is expected not to be written at all, unlike nfl-g1 and nfl-g2.
            Assert.Null(Score("nfl-g3", "id"));
            // Only the end of the status text is checked, so earlier text in the box doesn't
            // matter.
            Assert.EndsWith("Feed read successfully.", Get<System.Windows.Forms.TextBox>(form, "textBoxStatus").Text);
            Exit(form);
        }

        [Fact]
        public void HockeyLiveScoresAreWrittenButManualRowsKept()
        {
            FormMain form = Open(() => Globals.enabledLeagues = "NHL");
            // A manual row with 9-9 scores is inserted before the pass, and the last assertion
            // expects the pass to leave it as it was.
            Execute("INSERT INTO score (leagueID, vteamID, hteamID, gameStart, datafeedChar, gamestate, output, expires, vscore, hscore, status, sourceID, manual) VALUES (1, 1, 2, Now(), 'nhl-g3', 'Manual', 1, @p0, '9', '9', 'Manual', 1, 1)", DateTime.Now.AddHours(1));
            ReadPass(form);

            AssertGame("nhl-g2", "In-Progress", "12:05/2nd", "1", "2");
            AssertGame("nhl-g5", "In-Progress", "SO", "2", "2");
            AssertGame("nhl-g6", "Final", "F/2OT", "3", "4");
            AssertGame("nhl-g3", "Manual", "Manual", "9", "9");
            Exit(form);
        }

        [Fact]
        public void BasketballAndFootballLiveScoresAreWritten()
        {
            FormMain form = Pass("NBA|NFL");

            AssertGame("nba-g1", "In-Progress", "8:30/3rd", "64", "70");
            // Delayed and postponed games are expected with empty scores rather than zeros.
            AssertGame("nba-g5", "Delayed", "Delay", "", "");
            AssertGame("nfl-g1", "In-Progress", "2:00/4th", "17", "21");
            AssertGame("nfl-g4", "Postponed", "PPD", "", "");
            Exit(form);
        }

        [Fact]
        public void SoccerLiveScoresAreWritten()
        {
            FormMain form = Pass("MLS");

            AssertGame("mls-g1", "In-Progress", "24'", "0", "1");
            AssertGame("mls-g5", "Final", "Final", "1", "3");
            AssertGame("mls-g6", "Suspended", "Susp", "", "");
            Exit(form);
        }

        [Fact]
        public void BaseballLiveScoresAreWritten()
        {
            FormMain form = Pass("MLB");

            AssertGame("mlb-g1", "In-Progress", "Top 5th", "2", "3");
            AssertGame("mlb-g6", "In-Progress", "Bot 10th", "6", "6");
            AssertGame("mlb-g2", "Final", "F/11", "4", "5");
            AssertGame("mlb-g3", "Delayed", "Delay", "", "");
            Exit(form);
        }

        [Fact]
        public void BoxScoresWriteFinishedAndPostponedGamesOnly()
        {
            FormMain form = Pass("AHL");

            AssertGame("ahl-g1", "Final", "Final", "2", "4");
            // Unlike the live-score tests, a postponed game here gets 0-0 scores, and a pregame
            // game gets an empty status and empty scores.
            AssertGame("ahl-g2", "Postponed", "PPD", "0", "0");
            AssertGame("ahl-g3", "Pregame", "", "", "");
            // The 120-second countdown matches the 2:00 that RuleTests expects when live scores
            // are unavailable.
            Assert.Equal(120, Get<int>(form, "m_clockSeconds"));
            Exit(form);
        }
    }
}
