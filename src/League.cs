using System;

namespace SportsDirectReader
{
    /// <summary>
    /// One line of FormMain's LEAGUES list and the read state kept for it between passes.
    /// </summary>
    public class League
    {
        public bool enabled;
        public String sport;
        public String tricode;
        public String name;
        public bool livescores;
        public bool gamesAvailable;
        /// <summary>
        /// The first pass asks for the live-score feed without newerThan.
        /// </summary>
        public bool init = true;
        public DateTime mostRecentSchedule;
        public DateTime lastUpdatedLiveScores;
        public DateTime lastUpdatedBoxscores;
    }
}
