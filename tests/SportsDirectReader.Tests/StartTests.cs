/*
 * Checks that opening the form with the default test settings sets m_dbOK and enables the play
 * button.
 */
using Xunit;

namespace SportsDirectReader.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadingAgainstTheDatabaseTurnsTheStatusGreen()
        {
            FormMain form = TestForm.Open();

            Assert.True(TestForm.Get<bool>(form, "m_dbOK"));
            Assert.True(TestForm.Get<System.Windows.Forms.Button>(form, "buttonPlayPause").Enabled);

            TestForm.Exit(form);
        }
    }
}
