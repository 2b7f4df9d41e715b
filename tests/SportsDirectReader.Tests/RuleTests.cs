/*
 * Unit tests of the form's private formatting and parsing helpers, called by name through Call on
 * a FormMain that xUnit creates and disposes for each case. Each theory row is a worked example:
 * the inputs in the helper's parameter order and the exact result expected. The soccer case writes
 * a minimal feed document to a temp file and reads the results back from the args array.
 */
using System;
using System.ComponentModel;
using System.IO;

using ReaderUtils;
using Xunit;

using static SportsDirectReader.Tests.TestForm;

namespace SportsDirectReader.Tests
{
    /// <summary>
    /// The status texts, clock and countdown rules that the read passes rest on.
    /// </summary>
    public class RuleTests : IDisposable
    {
        private readonly FormMain m_form = new FormMain();

        public void Dispose()
        {
            m_form.Dispose();
        }

        /// <summary>
        /// Overtime periods count up: period 2 in overtime reads 2OT, and an intermission adds
        /// three, so overtime period 1 with an intermission gives '4th INT'. A clock not in
        /// hh:mm:ss form, like '12:05', leaves only '/1st'. Period 4 outside overtime gives empty
        /// text, and hours and the leading minute zero are dropped, so '00:12:05' becomes '12:05'.
        /// </summary>
        [Theory]
        [InlineData(1, false, false, false, false, "00:12:05", "12:05/1st")]
        [InlineData(2, true, false, false, false, "", "2nd INT")]
        [InlineData(3, true, false, false, false, "", "3rd INT")]
        [InlineData(1, false, false, false, true, "00:03:10", "3:10/OT")]
        [InlineData(2, false, false, false, true, "00:03:10", "3:10/2OT")]
        [InlineData(1, true, false, false, true, "", "4th INT")]
        [InlineData(2, true, false, false, true, "", "5th INT")]
        [InlineData(0, false, false, true, false, "", "SO")]
        [InlineData(3, false, true, false, false, "", "Final")]
        [InlineData(1, false, true, false, true, "", "F/OT")]
        [InlineData(2, false, true, false, true, "", "F/2OT")]
        [InlineData(0, false, true, true, false, "", "F/SO")]
        [InlineData(1, false, false, false, false, "12:05", "/1st")]
        [InlineData(4, false, false, false, false, "00:01:00", "")]
        public void HockeyStatus(int period, bool intermission, bool final, bool shootout, bool overtime, String clock, String status)
        {
            Assert.Equal(status, Call(m_form, "FormatStatusHockey", period, intermission, final, shootout, overtime, clock));
        }

        /// <summary>
        /// The end of period 2 reads Halftime, while other ends read 'End 1st' and so on. The end
        /// of overtime 1 with an empty clock gives plain 'OT', but overtime 2 with '00:00:00' gives
        /// 'End 2OT'. A bad clock keeps only '/2nd', and period 5 outside overtime is empty.
        /// </summary>
        [Theory]
        [InlineData(3, false, false, false, "00:08:30", "8:30/3rd")]
        [InlineData(1, true, false, false, "", "End 1st")]
        [InlineData(2, true, false, false, "", "Halftime")]
        [InlineData(4, true, false, false, "", "End 4th")]
        [InlineData(1, false, false, true, "00:02:00", "2:00/OT")]
        [InlineData(2, true, false, true, "00:00:00", "End 2OT")]
        [InlineData(1, true, false, true, "", "OT")]
        [InlineData(4, false, true, false, "", "Final")]
        [InlineData(1, false, true, true, "", "F/OT")]
        [InlineData(3, false, true, true, "", "F/3OT")]
        [InlineData(2, false, false, false, "00:x:00", "/2nd")]
        [InlineData(5, false, false, false, "00:01:00", "")]
        public void BasketballAndFootballStatus(int period, bool endOfQuarter, bool final, bool overtime, String clock, String status)
        {
            Assert.Equal(status, Call(m_form, "FormatStatusDefault", period, endOfQuarter, final, overtime, clock));
        }

        /// <summary>
        /// Minutes round up, so 23:10 shows as 24'. Past the end of a half or overtime, the text
        /// caps with a plus: 46 minutes in the first half is 45'+. A completed first period is
        /// Halftime, and a completed second is ET. A zero clock means Pregame with no status.
        /// </summary>
        [Theory]
        [InlineData("period", 1, "in-progress", "00:23:10", "In-Progress", "24'")]
        [InlineData("period", 1, "in-progress", "00:46:00", "In-Progress", "45'+")]
        [InlineData("period", 2, "in-progress", "01:31:00", "In-Progress", "90'+")]
        [InlineData("overtime", 1, "in-progress", "01:46:00", "In-Progress", "105'+")]
        [InlineData("overtime", 2, "in-progress", "02:01:00", "In-Progress", "120'+")]
        [InlineData("overtime", 1, "in-progress", "01:35:00", "In-Progress", "95'")]
        [InlineData("period", 1, "complete", "", "In-Progress", "Halftime")]
        [InlineData("period", 2, "complete", "", "In-Progress", "ET")]
        [InlineData("shootout", 1, "in-progress", "", "In-Progress", "PK")]
        [InlineData("period", 1, "in-progress", "00:00:00", "Pregame", "")]
        public void SoccerStatus(String scopeType, int num, String scopeStatus, String clock, String gamestate, String status)
        {
            String file = Path.GetTempFileName();
            // The home stat of 1 and away stat of 0 come back as vscore '0' and hscore '1', so
            // away is the visiting side.
            File.WriteAllText(file, String.Format("<xts><team-sport-content><league-content><competition><id>g</id><result-scope><competition-status>in-progress</competition-status><scope type=\"{0}\" num=\"{1}\"/><scope-status>{2}</scope-status><clock>{3}</clock></result-scope><home-team-content><stat-group><stat num=\"1\"/></stat-group></home-team-content><away-team-content><stat-group><stat num=\"0\"/></stat-group></away-team-content></competition></league-content></team-sport-content></xts>", scopeType, num, scopeStatus, clock));
            // Slot 0 is the path, and the five nulls receive the game id, gamestate, status,
            // vscore and hscore.
            object[] args = { file, null, null, null, null, null };

            Assert.True((bool)Call(m_form, "ReadSoccerLivescore", args));
            Assert.Equal(new object[] { "g", gamestate, status, "0", "1" }, new[] { args[1], args[2], args[3], args[4], args[5] });
            File.Delete(file);
        }

        /// <summary>
        /// Any seconds round up, so 00:44:01 gives 45. Empty text, a clock without three parts, or
        /// a non-numeric part gives 0.
        /// </summary>
        [Theory]
        [InlineData("01:32:00", 92)]
        [InlineData("00:44:01", 45)]
        [InlineData("", 0)]
        [InlineData("44:01", 0)]
        [InlineData("00:4x:00", 0)]
        public void SoccerMinutes(String clock, int minutes)
        {
            Assert.Equal(minutes, Call(m_form, "GetMinutesSoccer", clock));
        }

        /// <summary>
        /// 11 to 13 take th despite ending in 1 to 3, while 21 and 22 take st and nd.
        /// </summary>
        [Theory]
        [InlineData(1, "1st")]
        [InlineData(2, "2nd")]
        [InlineData(3, "3rd")]
        [InlineData(4, "4th")]
        [InlineData(11, "11th")]
        [InlineData(12, "12th")]
        [InlineData(13, "13th")]
        [InlineData(21, "21st")]
        [InlineData(22, "22nd")]
        public void Ordinals(int number, String text)
        {
            Assert.Equal(text, Utilities.ThIt(number));
        }

        [Theory]
        [InlineData(true, "0:20")]
        [InlineData(false, "2:00")]
        public void TheNextCountdownFollowsLiveScores(bool livescores, String clock)
        {
            // Sets the private flag by reflection and raises the completion handler with no error
            // and no cancel; the countdown reads 0:20 with live scores and 2:00 without.
            m_form.GetType().GetField("m_livescoresAvailable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(m_form, livescores);
            Call(m_form, "bgWorkerFeed_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(null, null, false));

            Assert.Equal(clock, Get<System.Windows.Forms.TextBox>(m_form, "textBoxClock").Text);
        }
    }
}
