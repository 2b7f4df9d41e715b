/*
 * Polls an XML sports data feed over HTTP and writes game schedules and scores into a MySQL
 * database, with a WinForms front end. On load it fills its controls from saved preferences,
 * builds the feeds grid from the built-in league list and, on a background worker, opens a test
 * connection and checks for updates. A one-second timer counts clockSeconds down; at zero it
 * copies the grid's checkboxes into Globals.leagues and starts bgWorkerFeed, which runs ReadFeed
 * inside a BEGIN/COMMIT pair on the first connection. ReadFeed first syncs league and team ids
 * into two caches through UpdateTeamsLeagues, then inserts upcoming games and updates their scores
 * through the per-sport parsers. Other timers send a heartbeat, delete expired score rows on the
 * second connection and flush old logs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Linq;

using MySql.Data.MySqlClient;

using BLSoft;
using ReaderUtils;

namespace SportsDirectReader
{
    public partial class FormMain : Form
    {
        #region Constants

        /// <summary>
        /// Teams document URL: {0} sport, {1} league code, {2} season, {3} API key.
        /// UpdateTeamsLeagues fills {2} with up to four season forms in turn until one of them
        /// loads.
        /// </summary>
        private const string GET_TEAMS = "http://xml.sportsdirectinc.com/sport/v2/{0}/{1}/teams/{2}/teams_{1}.xml?apiKey={3}";
        /// <summary>
        /// Schedule URL for leagues whose sport is neither football nor soccer: {0} sport, {1}
        /// tricode as written in LEAGUES, {2} API key.
        /// </summary>
        private const string GET_SCHEDULES = "http://xml.sportsdirectinc.com/sport/v2/{0}/{1}/schedule/schedule_{1}_2_days.xml?apiKey={2}";
        /// <summary>
        /// Points at the 7_days schedule file; ReadFeed picks this one for football and soccer
        /// leagues, with the same placeholders as GET_SCHEDULES.
        /// </summary>
        private const string GET_SCHEDULES_2DAY = "http://xml.sportsdirectinc.com/sport/v2/{0}/{1}/schedule/schedule_{1}_7_days.xml?apiKey={2}";
        /// <summary>
        /// Atom livescores query. {2} is league.lastUpdatedLiveScores formatted with
        /// FEED_DATE_FORMAT, so each request only asks for entries newer than the last feed read
        /// for that league.
        /// </summary>
        private const string GET_LIVESCORES = "http://xml.sportsdirectinc.com/Atom?feed=/{0}/{1}/livescores&newerThan={2}&apiKey={3}";
        /// <summary>
        /// Livescores query without newerThan, used while league.init is true, so a league's first
        /// livescores read asks for the whole current feed instead of a time-limited slice.
        /// </summary>
        private const string GET_LIVESCORES_INIT = "http://xml.sportsdirectinc.com/Atom?feed=/{0}/{1}/livescores&apiKey={2}";
        /// <summary>
        /// Boxscores query for leagues whose livescores flag is false. There is no initial variant:
        /// it always sends newerThan, taken from league.lastUpdatedBoxscores.
        /// </summary>
        private const string GET_BOXSCORES = "http://xml.sportsdirectinc.com/Atom?feed=/{0}/{1}/boxscores&newerThan={2}&apiKey={3}";
        /// <summary>
        /// Produces year-month-day, a literal T, 24-hour time with four fractional-second digits
        /// and the UTC offset as +hh:mm, which is the form sent in the newerThan parameter.
        /// </summary>
        private const string FEED_DATE_FORMAT = "yyyy-MM-dd'T'HH:mm:ss.ffffzzz";
        /// <summary>
        /// Run once a minute by timerDeleteExpired. It compares the expires value ReadFeed wrote at
        /// insert time with the database server's own clock, not the local machine's.
        /// </summary>
        private const string DELETE_EXPIRED_GAMES = "DELETE FROM score WHERE expires < Now()";
        /// <summary>
        /// One league per line, five pipe-separated fields: default enabled flag, sport (used in
        /// URLs and to pick a parser), tricode, display name, and whether the league reads
        /// livescores (True) or boxscores (False). ReadLeagues skips any line without exactly five
        /// fields. The first field is parsed but the grid checkbox comes from the saved enabled
        /// list, and timerReadFeed_Tick overwrites league.enabled from the grid before each read.
        /// </summary>
        private const string LEAGUES = "False|baseball|MLB|Major League Baseball|True\n" +
                                        "False|basketball|NBA|National Basketball Association|True\n" +
                                        "False|basketball|NCAAB|NCAA Basketball|True\n" +
                                        "False|football|CFL|Canadian Football League|True\n" +
                                        "False|football|NCAAF|NCAA Football|True\n" +
                                        "False|football|NFL|National Football League|True\n" +
                                        "False|hockey|AHL|American Hockey League|False\n" +
                                        "False|hockey|NHL|National Hockey League|True\n" +
                                        "False|hockey|OHL|Ontario Hockey League |False\n" +
                                        "False|hockey|QMJHL|Quebec Major Junior Hockey League|False\n" +
                                        "False|hockey|NCAAH|NCAA Hockey|True\n" +
                                        "False|hockey|WHL|Western Hockey League|False\n" +
                                        "False|lacrosse|NLL|National Lacrosse League|False\n" +
                                        "False|soccer|CL|Champions League|True\n" +
                                        "False|soccer|MLS|Major League Soccer|True\n" +
                                        "False|soccer|PREM|Barclays Premier League|True\n" +
                                        "False|soccer|WC|FIFA World Cup|True\n" +
                                        "False|soccer|WWC|FIFA Women's World Cup|False";

        #endregion

        #region Class Instance Fields

        /// <summary>
        /// Set true while FormMain_Load fills the API key box and the on-air checkbox, so their
        /// change handlers do not copy the values straight back into Globals during setup.
        /// </summary>
        private bool m_ignoreEvents;

        /// <summary>
        /// Maps the key UpdateTeamsLeagues derives for a league to the database league.id. ReadFeed
        /// looks it up by league.tricode when inserting score rows. Cleared whenever
        /// Globals.refreshLeaguesAndTeams is set.
        /// </summary>
        private Dictionary<string, int> m_dictLeagueIDs = new Dictionary<string,int>();
        /// <summary>
        /// Maps the feed's team id (stored as team.datafeedChar) to the database team.id. ReadFeed
        /// indexes it with the home and away ids of each scheduled competition, so a team absent
        /// here makes that insert throw.
        /// </summary>
        private Dictionary<string, int> m_dictTeamIDs = new Dictionary<string, int>();

        /// <summary>
        /// Backing field for clockSeconds, the seconds left before the next feed read.
        /// FormMain_Load sets it to 20 and each finished read sets it to 20 or 120.
        /// </summary>
        private int m_clockSeconds = 300;
        /// <summary>
        /// Only written by tabControl_SelectedIndexChanged.
        /// </summary>
        private int m_currentTab;
        /// <summary>
        /// Last value passed to ToggleDBStatus. Together with Globals.enabled it decides whether
        /// the read timer, Read Now button and heartbeat timer are on.
        /// </summary>
        private bool m_dbOK;
        /// <summary>
        /// Starts true and is overwritten by the loading worker from CheckForUpdates.IsUpToDate;
        /// only when it is false does the completed handler look at m_currentVersion or show an
        /// update dialog.
        /// </summary>
        private bool m_upToDate = true;
        /// <summary>
        /// Reset at the start of every feed read and set as soon as any livescore parser returns
        /// true; it picks the 20-second instead of the 120-second countdown afterwards.
        /// </summary>
        private bool m_livescoresAvailable;
        private String m_currentVersion = String.Empty;
        /// <summary>
        /// Time of the last UpdateTeamsLeagues run. A cached league is skipped only while today's
        /// date equals this date, so the first run after midnight refetches teams for every enabled
        /// league.
        /// </summary>
        private DateTime m_today = DateTime.Now;
        /// <summary>
        /// Starts as a parameterless instance and is replaced by one built from the MySQL settings
        /// each time ToggleDBStatus(true) runs; every heartbeat goes through whichever instance is
        /// current.
        /// </summary>
        private AgentStatus agentStatus = new AgentStatus();
        /// <summary>
        /// First connection and command pair, used by the feed worker through ReadFeed and by Test
        /// Connection. The command object is created once in FormMain_Load; DBInit replaces the
        /// connection and re-points the command at it.
        /// </summary>
        private MySqlConnection m_dbConn;
        private MySqlCommand m_dbCommand;
        /// <summary>
        /// Second pair, used by the loading check, by SourceTracking in ToggleDBStatus and by
        /// timerDeleteExpired on the UI thread, so the minute timer never runs a statement on the
        /// connection the feed worker is using.
        /// </summary>
        private MySqlConnection m_dbConn2;
        private MySqlCommand m_dbCommand2;

        /// <summary>
        /// Written into the sourceID column of each inserted score row. It is 0 until
        /// SourceTracking.GetSourceId succeeds and stays 0 if that call throws.
        /// </summary>
        private int dataSourceID;

        /// <summary>
        /// Status text for one feed run. timerReadFeed_Tick clears it before starting the worker,
        /// and bgWorkerFeed_RunWorkerCompleted treats an empty value as success and replaces it
        /// with a success message.
        /// </summary>
        private String m_errMsg = String.Empty;

        #endregion

        #region Accessors

        /// <summary>
        /// The setter also redraws textBoxClock as minutes and two-digit seconds, for example 125
        /// shows "2:05" and 20 shows "0:20". Writing m_clockSeconds directly, as
        /// buttonReadNow_Click does, skips the redraw.
        /// </summary>
        private int clockSeconds
        {
            set
            {
                m_clockSeconds = value;
                textBoxClock.Text = String.Format ("{0}:{1:00}", m_clockSeconds / 60, m_clockSeconds % 60);
            }
            get
            {
                return m_clockSeconds;
            }
        }

        #endregion

        #region FormMain Methods

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once on the UI thread before the form is shown. The read timer stays off throughout
        /// because m_dbOK is still false; only ToggleDBStatus, called when bgWorkerLoading
        /// finishes, can turn it on.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Deletes log files dated more than 30 days back; timerDaily repeats the same call
            // every 24 hours while the application runs.
            ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));

            ErrorLog.Log("Application Launched");

            // Must run before any control is filled, since every value copied below comes from
            // Globals.
            Globals.ReadPreferences();

            // These two assignments run before m_ignoreEvents is raised, and the picker handlers
            // do not check that flag, so each may fire and call Globals.WritePreferences with the
            // value just loaded.
            dateTimePickerExpiry.Value = Globals.expiryTime;
            dateTimePickerAddNew.Value = Globals.addNewGamesTime;

            // With m_dbOK still false this only sets Globals.enabled and the play/pause image, and
            // sends an inactive heartbeat when disabled; the read timer, Read Now and heartbeat
            // stay off.
            ToggleEnabledStatus(Globals.enabled);

            m_ignoreEvents = true;

            textBoxAPIKey.Text = Globals.apikey;
            // The first feed read starts 20 seconds after the read timer is switched on.
            clockSeconds = 20;

            // The chained assignment ticks the checkbox and enables the on-air picker from the
            // same saved flag, with the checkbox handler suppressed.
            dateTimePickerAddNew.Enabled = checkBoxOnairTime.Checked = Globals.onairTimeEnabled;

            m_ignoreEvents = false;

            // The designer gives panelLoading a size of 0 by 0 and adds it to Controls first,
            // which puts it on top; enlarging it covers the whole form until
            // bgWorkerLoading_RunWorkerCompleted hides it.
            panelLoading.Size = new Size(1000, 1000);

            // Placeholder objects so the command fields are never null; DBInit and DBInit2 later
            // swap in connections built from the saved settings and attach the commands to them.
            m_dbConn = new MySqlConnection();
            m_dbCommand = new MySqlCommand();

            m_dbConn2 = new MySqlConnection();
            m_dbCommand2 = new MySqlCommand();

            // These boxes are only copied back into Globals by the Test Connection button, so
            // editing them has no effect until that button is pressed.
            textBoxMysqlServer.Text = Globals.MySQLServer;
            textBoxMysqlDatabase.Text = Globals.DatabaseName;
            textBoxMysqlPort.Text = Globals.MySQLPort;
            textBoxMysqlUserid.Text = Globals.MySQLUserid;
            textBoxMysqlPassword.Text = Globals.MySQLPassword;

            // Fills Globals.leagues in grid-row order; the tick handler and WriteLeagues both rely
            // on row index and list index matching.
            ReadLeagues();

            // The worker opens a test connection and queries for updates off the UI thread while
            // the loading panel is shown.
            bgWorkerLoading.RunWorkerAsync();
        }

        /// <summary>
        /// Sends a last inactive heartbeat, rebuilds Globals.enabledLeagues from the grid and then
        /// writes preferences, so the rebuilt string is already in Globals when preferences are
        /// written.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            agentStatus.HeartBeat(false, "Application Closed", 0);

            WriteLeagues();

            Globals.WritePreferences();
        }

        /// <summary>
        /// Builds a connection string from the Globals MySQL settings with a 30-second connect
        /// timeout and a 60-second default command timeout, replaces m_dbConn with a new unopened
        /// connection and attaches the reused m_dbCommand to it. Called by the loading worker and
        /// by Test Connection.
        /// </summary>
        private void DBInit()
        {
            String connectString = String.Format(@"data source={0};user id={1};password={2};database={3};port={4}" + ";Connect Timeout=30;Default Command Timeout=60", Globals.MySQLServer, Globals.MySQLUserid, Globals.MySQLPassword, Globals.DatabaseName, Globals.MySQLPort);

            m_dbConn = new MySqlConnection(connectString);

            m_dbCommand.CommandType = System.Data.CommandType.Text;
            m_dbCommand.Connection = m_dbConn;
        }

        /// <summary>
        /// Opens m_dbConn only when it is not already open, so repeated calls are harmless. Any
        /// exception is logged and turned into a false return; callers use the result to decide
        /// whether to run statements.
        /// </summary>
        private Boolean DBConnect()
        {
            try
            {
                if (m_dbConn.State != ConnectionState.Open)
                {
                    m_dbConn.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log("Error connecting to the database: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes m_dbConn; an exception is logged and reported as false rather than thrown.
        /// </summary>
        public Boolean DBDisconnect()
        {
            try
            {
                m_dbConn.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log("Error disconnecting to the database: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same as DBInit for the second connection and command pair, so both pairs always point at
        /// the same server settings.
        /// </summary>
        private void DBInit2()
        {
            String connectString = String.Format(@"data source={0};user id={1};password={2};database={3};port={4}" + ";Connect Timeout=30;Default Command Timeout=60", Globals.MySQLServer, Globals.MySQLUserid, Globals.MySQLPassword, Globals.DatabaseName, Globals.MySQLPort);

            m_dbConn2 = new MySqlConnection(connectString);

            m_dbCommand2.CommandType = System.Data.CommandType.Text;
            m_dbCommand2.Connection = m_dbConn2;
        }

        /// <summary>
        /// Same open-if-not-open rule as DBConnect, applied to m_dbConn2.
        /// </summary>
        private Boolean DBConnect2()
        {
            try
            {
                if (m_dbConn2.State != ConnectionState.Open)
                {
                    m_dbConn2.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log("Error connecting to the database: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes m_dbConn2, logging and returning false on an exception.
        /// </summary>
        public Boolean DBDisconnect2()
        {
            try
            {
                m_dbConn2.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log("Error disconnecting to the database: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Records the database state and updates everything that depends on it: the status light,
        /// the heartbeat agent, the data source id and the read controls. Called after the loading
        /// check and after Test Connection.
        /// </summary>
        private void ToggleDBStatus(bool ok)
        {
            m_dbOK = ok;

            if (ok)
            {
                pictureBoxDBStatus.Image = imageListStatus.Images[0];

                // Int32.TryParse always writes its out argument, so the port passed on is the
                // parsed MySQLPort value, or 0 when that text does not parse.
                int port = 3306;

                Int32.TryParse(Globals.MySQLPort, out port);

                // A fresh agent is built from the current settings on every successful check, so
                // heartbeats follow the server last tested.
                agentStatus = new AgentStatus(Globals.MySQLServer, port, Globals.DatabaseName, Globals.MySQLUserid, Globals.MySQLPassword);

                agentStatus.HeartBeat(true, "Datafeed Active", 2);

                // Reset before the lookup so a failed lookup leaves 0 and never keeps an id from
                // an earlier database.
                dataSourceID = 0;

                try
                {
                    // Uses the second connection. When called from
                    // bgWorkerLoading_RunWorkerCompleted that connection is still open, because
                    // DBDisconnect2 only runs after this method returns.
                    SourceTracking sourceTracking = new SourceTracking(m_dbConn2, "");
                    dataSourceID = sourceTracking.GetSourceId("SportsDirect", "SD", SourceTracking.SourceType.FeedSource, "http://www.sportsdirectinc.com/", null);
                }
                catch (Exception ex)
                {
                    // A failed lookup is logged but leaves the database marked as OK; score rows
                    // are then inserted with sourceID 0.
                    ErrorLog.Log(ErrorLogType.ProgramError | ErrorLogType.NoNotify, ex.Message);
                }
            }
            else
            {
                pictureBoxDBStatus.Image = imageListStatus.Images[1];

                agentStatus.HeartBeat(false, "Datafeed Inactive", 0);
            }

            // Play/pause only needs a working database; the read timer, Read Now button and
            // heartbeat timer need both the database and Globals.enabled.
            buttonPlayPause.Enabled = m_dbOK;
            timerReadFeed.Enabled = buttonReadNow.Enabled = timerHeartbeat.Enabled = Globals.enabled && m_dbOK;
        }

#endregion

        #region Toolbar Button Handlers

        private void buttonReadLog_Click(object sender, EventArgs e)
        {
            ErrorLog.ShowCurrentLog();
        }

        private void buttonClearLogs_Click(object sender, EventArgs e)
        {
            // Wired to the Clear Today's Log menu item.
            ErrorLog.ClearCurrentLog();
        }

        private void buttonContact_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/contact/");
        }

        private void buttonReportBug_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://support.vendor.example");
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            BLSoft.FormAbout f = new FormAbout();

            f.ShowDialog();
        }

        #endregion

        #region Background Worker Handlers

        /// <summary>
        /// Runs on the UI thread after bgWorkerFeed finishes, whether or not the read did anything.
        /// It reports the outcome through a heartbeat and the status box, restarts the countdown
        /// and re-enables the controls timerReadFeed_Tick disabled.
        /// </summary>
        private void bgWorkerFeed_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_errMsg.Length == 0)
            {
                m_errMsg = "Feed read successfully.";
                agentStatus.HeartBeat(true, m_errMsg, 2);
            }
            else
            {
                agentStatus.HeartBeat(false, m_errMsg, 2);
                ErrorLog.Log(m_errMsg);
            }

            // Shows the local time followed by the outcome text, in the same layout the tick
            // handler uses for its "Reading Feed" message.
            textBoxStatus.Text = String.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), m_errMsg);

            // A read that parsed at least one livescore schedules the next read in 20 seconds;
            // otherwise the next read waits 120 seconds.
            clockSeconds = m_livescoresAvailable ? 20 : 120;

            // Uses the same condition as ToggleDBStatus for the read controls, and also gives
            // play/pause that condition; Test Connection is re-enabled unconditionally.
            buttonPlayPause.Enabled = buttonReadNow.Enabled = timerReadFeed.Enabled = timerHeartbeat.Enabled = Globals.enabled && m_dbOK;
            buttonTestDBConnect.Enabled = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread: connect, BEGIN, ReadFeed, COMMIT, disconnect. If DBConnect
        /// fails nothing else runs, and the completed handler still restarts the countdown. The
        /// outer catch swallows anything else, so RunWorkerCompleted never receives an error from
        /// this method.
        /// </summary>
        private void bgWorkerFeed_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (DBConnect())
                {
                    // Cleared before the read so the countdown choice reflects only this run.
                    m_livescoresAvailable = false;

                    try
                    {
                        // Starts a transaction on m_dbConn, so every statement ReadFeed and
                        // UpdateTeamsLeagues issue through m_dbCommand becomes visible at once
                        // when COMMIT runs. A failure here is only logged and the read goes ahead.
                        m_dbCommand.CommandText = "BEGIN";
                        m_dbCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.Log(ex.Message);
                    }

                    ReadFeed();

                    try
                    {
                        // ReadFeed catches its own exceptions per league, so this COMMIT is
                        // reached after any read that did not abort the worker.
                        m_dbCommand.CommandText = "COMMIT";
                        m_dbCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.Log(ex.Message);
                    }

                    DBDisconnect();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Runs off the UI thread while the loading panel covers the form. Both connection pairs
        /// are rebuilt from the loaded settings, but only the second is opened, as the test whose
        /// result the completed handler reads.
        /// </summary>
        private void bgWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            DBInit();
            DBInit2();

            DBConnect2();

            // Update check by product name and version; m_currentVersion is only fetched when the
            // installed version is not current.
            m_upToDate = BLSoft.CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion);

            if (!m_upToDate)
                m_currentVersion = BLSoft.CheckForUpdates.GetCurrentVersion(Application.ProductName);
        }

        /// <summary>
        /// Takes the open state of m_dbConn2 as the outcome of the loading test, since DBConnect2's
        /// return value was not kept.
        /// </summary>
        private void bgWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_dbConn2.State == ConnectionState.Open)
            {
                ToggleDBStatus(true);

                // Closed only after ToggleDBStatus, so the source lookup inside it can still use
                // the open connection.
                DBDisconnect2();
            }
            else
            {
                ToggleDBStatus(false);
            }

            // Removes the cover panel before any message or update dialog appears.
            panelLoading.Visible = false;

            if (!m_upToDate)
            {
                // An empty version string means the update check found no entry for this product,
                // so no update dialog is shown.
                if (m_currentVersion.Length == 0)
                {
                    MessageBox.Show(String.Format("{0} is not in the Check For Updates database", Application.ProductName));
                    return;
                }

                FormUpdate f = new FormUpdate();

                f.ShowDialog();
            }
        }

        #endregion

        #region TabControl Handlers

        /// <summary>
        /// Only records the selected tab index; no other code shown reads m_currentTab.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_currentTab = tabControl.SelectedIndex;
        }

        #endregion

        #region Setup TabPages Methods

        /// <summary>
        /// Builds one grid row per LEAGUES line and one League per well-formed line, in the same
        /// order. The checkbox column comes from the saved enabled list rather than the first
        /// field. Any exception is logged and stops the loop, leaving later rows empty.
        /// </summary>
        private void ReadLeagues()
        {
            try
            {
                HashSet<String> enabledLeagues = new HashSet<string>();
                // The saved list is pipe-separated, for example "MLB|NHL" ticks only those two
                // rows. An empty string splits into a single empty entry, which matches no
                // tricode, so every box starts unticked.
                String[] enabled = Globals.enabledLeagues.Split('|');

                foreach (String e in enabled)
                {
                    enabledLeagues.Add(e);
                }

                String[] leagues = LEAGUES.Split('\n');
                // Adds all rows at once so cells can be addressed by index below; with the current
                // list that is 18 rows.
                gridFeeds.Rows.Add(leagues.Length);

                int index = 0;

                foreach (String l in leagues)
                {
                    String[] leagueFields = l.Split('|');

                    if (leagueFields.Length == 5)
                    {
                        League league = new League();
                        // Boolean.Parse throws on anything other than true or false text; the
                        // catch below would then end the loop at that line.
                        league.enabled = Boolean.Parse(leagueFields[0]);
                        league.sport = leagueFields[1];
                        league.tricode = leagueFields[2];
                        league.name = leagueFields[3];

                        // HashSet lookup is case-sensitive, so a saved entry must match the
                        // tricode's exact capitalisation.
                        gridFeeds[0, index].Value = enabledLeagues.Contains(league.tricode);
                        gridFeeds[1, index].Value = league.sport;
                        gridFeeds[2, index].Value = league.tricode;
                        gridFeeds[3, index].Value = league.name;

                        // TryParse leaves livescores false when the fifth field is not a boolean,
                        // which sends that league to the boxscores branch of ReadFeed.
                        Boolean.TryParse(leagueFields[4], out league.livescores);

                        Globals.leagues.Add(league);
                    }

                    // The index advances for every line, so a line without five fields would leave
                    // an empty grid row with no League behind it.
                    index++;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log("ReadLeagues(): " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the pipe-separated enabled list from the checkbox column, for example MLB and
        /// NHL ticked gives "|MLB|NHL", trimmed below to "MLB|NHL", the form ReadLeagues splits. It
        /// pairs grid row index with list index and casts each cell to bool.
        /// </summary>
        private void WriteLeagues()
        {
            Globals.enabledLeagues = String.Empty;
            for (int index = 0; index < Globals.leagues.Count; index++)
            {
                if ((bool)gridFeeds[0, index].Value)
                {
                    Globals.enabledLeagues = Globals.enabledLeagues + "|" + Globals.leagues[index].tricode;
                }
            }

            // Removes only the leading separator; when nothing is ticked the string stays empty.
            if (Globals.enabledLeagues.Length > 0)
            {
                Globals.enabledLeagues = Globals.enabledLeagues.Remove(0, 1);
            }
        }

        #endregion

        #region Read Feed Methods

        private void SetCommandText(MySqlCommand command, String commandText, params object[] values)
        {
            command.CommandText = commandText;
            command.Parameters.Clear();

            for (int index = 0; index < values.Length; index++)
            {
                command.Parameters.AddWithValue("@p" + index, values[index]);
            }
        }

        /// <summary>
        /// Replaces every occurrence of the API key with asterisks before a URL is logged; a null
        /// or empty URL or key returns the input unchanged.
        /// </summary>
        private String MaskApiKey(String url)
        {
            if (String.IsNullOrEmpty(url) || String.IsNullOrEmpty(Globals.apikey))
                return url;

            return url.Replace(Globals.apikey, "********");
        }

        /// <summary>
        /// Makes sure each enabled league and its teams have database ids cached before ReadFeed
        /// inserts scores. Leagues and teams are matched by feed id, then by code, and inserted
        /// when neither matches. Any exception is logged and ends the loop for all remaining
        /// leagues in this run.
        /// </summary>
        private void UpdateTeamsLeagues()
        {
            // Set by a successful Test Connection; clearing both caches forces every league and
            // team to be looked up again in the database just tested.
            if (Globals.refreshLeaguesAndTeams)
            {
                m_dictLeagueIDs.Clear();
                m_dictTeamIDs.Clear();
                Globals.refreshLeaguesAndTeams = false;
            }

            try
            {
                for (int leagueIndex = 0; leagueIndex < Globals.leagues.Count; leagueIndex++)
                {
                    if (Globals.leagues[leagueIndex].enabled)
                    {
                        String id = Globals.leagues[leagueIndex].tricode;

                        // A league already cached under its tricode is skipped for the rest of the
                        // calendar day recorded in m_today.
                        if (m_dictLeagueIDs.ContainsKey(id))
                        {
                            if (System.DateTime.Now.Date == m_today.Date)
                                continue;
                        }

                        String sport = Globals.leagues[leagueIndex].sport;
                        String leagueName = Globals.leagues[leagueIndex].name;

                        // First attempt uses the current year as the season.
                        String url = String.Format(GET_TEAMS, sport, id, System.DateTime.Now.Year, Globals.apikey);

                        XDocument feed = null;

                        Boolean ok = false;

                        try
                        {
                            feed = XDocument.Load(url);
                            ok = true;
                        }
                        catch { };

                        // Second attempt: the previous year.
                        if (!ok)
                        {
                            url = String.Format(GET_TEAMS, sport, id, System.DateTime.Now.AddYears(-1).Year, Globals.apikey);

                            try
                            {
                                feed = XDocument.Load(url);
                                ok = true;
                            }
                            catch { };
                        }

                        // Third attempt: a split season starting this year, written as this year,
                        // a hyphen and next year.
                        if (!ok)
                        {
                            url = String.Format(GET_TEAMS, sport, id, String.Format("{0}-{1}", System.DateTime.Now.Year, System.DateTime.Now.AddYears(1).Year), Globals.apikey);

                            try
                            {
                                feed = XDocument.Load(url);
                                ok = true;
                            }
                            catch { };
                        }

                        // Last attempt: a split season ending this year. If all four loads fail
                        // the league is skipped without a log entry and retried on the next run.
                        if (!ok)
                        {
                            url = String.Format(GET_TEAMS, sport, id, String.Format("{0}-{1}", System.DateTime.Now.AddYears(-1).Year, System.DateTime.Now.Year), Globals.apikey);

                            try
                            {
                                feed = XDocument.Load(url);
                                ok = true;
                            }
                            catch { };
                        }

                        if (ok)
                        {
                            int leagueID = -1;

                            // Resolves the database league id only when the derived key is not yet
                            // cached; otherwise TryGetValue has already filled leagueID for the
                            // team lookups below.
                            if (!m_dictLeagueIDs.TryGetValue(id, out leagueID))
                            {
                                // Takes the first league element; a document without one throws
                                // here, which the outer catch turns into the end of this run.
                                var league = feed.Descendants("league").ToList()[0];
                                var feedID = league.Element("id").Value;
                                leagueName = league.Element("name").Value;

                                // Typed children are elements carrying a type attribute. The first
                                // one's value replaces id and becomes both the cache key and, on
                                // insert, the league code; a league with none is skipped.
                                var dataFeedNames = league.Elements().Where(el => el.Attribute("type") != null);
                                if (dataFeedNames.Count() < 1)
                                    continue;
                                id = dataFeedNames.ToList()[0].Value;

                                // First match on the feed's league id stored in datafeedChar.
                                SetCommandText(m_dbCommand, "SELECT id FROM league WHERE datafeedChar = @p0", feedID);
                                MySqlDataReader result = m_dbCommand.ExecuteReader();
                                if (result.HasRows)
                                {
                                    result.Read();
                                    leagueID = result.GetInt32(0);
                                    result.Close();
                                }
                                else
                                {
                                    result.Close();

                                    // Second match on the league code; a hit also stores the feed
                                    // id in datafeedChar so the next lookup succeeds on the first
                                    // query.
                                    SetCommandText(m_dbCommand, "SELECT id FROM league WHERE code = @p0", id);
                                    result = m_dbCommand.ExecuteReader();
                                    if (result.HasRows)
                                    {
                                        result.Read();
                                        leagueID = result.GetInt32(0);
                                        result.Close();

                                        SetCommandText(m_dbCommand, "UPDATE league SET datafeedChar = @p0 WHERE ID = @p1", feedID, leagueID);
                                        m_dbCommand.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        result.Close();

                                        // No match at all: inserts the league with an upper-cased
                                        // code and takes the new row's auto-increment id.
                                        SetCommandText(m_dbCommand, "INSERT INTO league (code, name, datafeedChar) VALUES (@p0, @p1, @p2)", id.ToUpper(), leagueName, feedID);
                                        m_dbCommand.ExecuteNonQuery();

                                        leagueID = (int)m_dbCommand.LastInsertedId;
                                    }
                                }

                                // Only non-negative ids are cached; each path above sets one, so
                                // -1 here means no path ran.
                                if (leagueID >= 0)
                                {
                                    m_dictLeagueIDs.Add(id, leagueID);
                                }
                            }

                            // Declared outside the team loop, so each team's lookup overwrites the
                            // value from the previous team.
                            int teamID = -1;

                            var teams = feed.Descendants("team");
                            foreach (var team in teams)
                            {
                                var teamFeedChar = team.Element("id").Value;
                                // Teams already cached under their feed id are skipped, so a team
                                // appearing in several league documents keeps the first id found.
                                if (!m_dictTeamIDs.ContainsKey(teamFeedChar))
                                {
                                    String teamLocation, teamName, teamCode;

                                    // With three or more typed children the first three are
                                    // location, name and code. With exactly two, the first serves
                                    // as both location and name and the second as code. Fewer than
                                    // two skips the team.
                                    var dataFeedNames = team.Elements().Where(el => el.Attribute("type") != null);
                                    if (dataFeedNames.Count() < 3)
                                    {
                                        if (dataFeedNames.Count() == 2)
                                        {
                                            teamName = teamLocation = dataFeedNames.ToList()[0].Value;
                                            teamCode = dataFeedNames.ToList()[1].Value;
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        teamLocation = dataFeedNames.ToList()[0].Value;
                                        teamName = dataFeedNames.ToList()[1].Value;
                                        teamCode = dataFeedNames.ToList()[2].Value;
                                    }

                                    // Team matching follows the league pattern, limited to the
                                    // current league: feed id first, then code with datafeedChar
                                    // back-filled, then insert.
                                    SetCommandText(m_dbCommand, "SELECT id FROM team WHERE datafeedChar = @p0 AND leagueID = @p1", teamFeedChar, leagueID);
                                    MySqlDataReader result = m_dbCommand.ExecuteReader();
                                    if (result.HasRows)
                                    {
                                        result.Read();
                                        teamID = result.GetInt32(0);
                                        result.Close();
                                    }
                                    else
                                    {
                                        result.Close();

                                        SetCommandText(m_dbCommand, "SELECT id FROM team WHERE code = @p0 AND leagueID = @p1", teamCode, leagueID);
                                        result = m_dbCommand.ExecuteReader();
                                        if (result.HasRows)
                                        {
                                            result.Read();
                                            teamID = result.GetInt32(0);
                                            result.Close();

                                            SetCommandText(m_dbCommand, "UPDATE team SET datafeedChar = @p0 WHERE ID = @p1", teamFeedChar, teamID);
                                            m_dbCommand.ExecuteNonQuery();
                                        }
                                        else
                                        {
                                            result.Close();

                                            // New teams are stored with an upper-cased code and
                                            // linked to the league id resolved above.
                                            SetCommandText(m_dbCommand, "INSERT INTO team (code, name, location, datafeedChar, leagueID) VALUES (@p0, @p1, @p2, @p3, @p4)", teamCode.ToUpper(), teamName, teamLocation, teamFeedChar, leagueID);
                                            m_dbCommand.ExecuteNonQuery();

                                            teamID = (int)m_dbCommand.LastInsertedId;
                                        }
                                    }

                                    if (teamID >= 0)
                                    {
                                        m_dictTeamIDs.Add(teamFeedChar, teamID);
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ex.Message);
            }

            // Stamped after every run, even one cut short by an exception, so the once-per-day
            // skip above counts from this time.
            m_today = DateTime.Now;
        }

        /// <summary>
        /// Processes every enabled league in order: at most once per day it loads the schedule and
        /// inserts new score rows, then, if the league has games, reads livescores or boxscores and
        /// updates those rows. Each league has its own try, so a failure only ends that league's
        /// pass.
        /// </summary>
        private void ReadFeed()
        {
            MySqlDataReader result = null;

            UpdateTeamsLeagues();

            foreach (League league in Globals.leagues)
            {
                if (league.enabled)
                {
                    try
                    {
                        XDocument feed = null;

                        Boolean ok = false;

                        // The schedule is fetched at most once per calendar day per league. The
                        // date is stamped before the load, so a failed load or a schedule without
                        // a league id leaves gamesAvailable false and skips that league's scores
                        // until the next day.
                        if (league.mostRecentSchedule.Date != System.DateTime.Now.Date)
                        {
                            league.mostRecentSchedule = DateTime.Now;
                            league.gamesAvailable = false;
                            String url = String.Empty;

                            // Football and soccer use the 7_days schedule file; all other sports
                            // use the other schedule URL.
                            if ((league.sport == "football") || (league.sport == "soccer"))
                            {
                                url = String.Format(GET_SCHEDULES_2DAY, league.sport, league.tricode, Globals.apikey);
                            }
                            else
                            {
                                url = String.Format(GET_SCHEDULES, league.sport, league.tricode, Globals.apikey);
                            }

                            try
                            {
                                feed = XDocument.Load(url);
                                ErrorLog.Log("schedule url: " + MaskApiKey(url));
                                ok = true;
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.Log(ex.Message);
                            }

                            if (ok)
                            {
                                String leagueID = String.Empty;

                                try
                                {
                                    // When several league elements exist, the last one's id is
                                    // kept; with none, leagueID stays empty and the continue below
                                    // skips the rest of this league, including clearing
                                    // league.init.
                                    foreach (var leagueElement in feed.Descendants("league"))
                                    {
                                        leagueID = leagueElement.Element("id").Value;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.Log(ex.Message);
                                }

                                if (leagueID.Length == 0)
                                    continue;

                                foreach (var competition in feed.Descendants("competition"))
                                {
                                    // Set by any competition in the document, even one the date
                                    // filter below then skips.
                                    league.gamesAvailable = true;

                                    DateTime startDate;
                                    // An unparseable start date leaves DateTime.MinValue, which
                                    // fails both date filters, so the game is skipped.
                                    DateTime.TryParse(competition.Element("start-date").Value, out startDate);

                                    // Football accepts games from today up to three days ahead: a
                                    // game three days out gives a difference of 3 and is kept, one
                                    // four days out is skipped.
                                    if (league.sport == "football")
                                    {
                                        if (startDate.Date < System.DateTime.Now.Date)
                                            continue;
                                        if ((startDate.Date - System.DateTime.Now.Date).Days > 3)
                                            continue;
                                    }
                                    else
                                    {
                                        // Every other sport only takes games whose start date is
                                        // today.
                                        if (startDate.Date != System.DateTime.Now.Date)
                                            continue;
                                    }

                                    String gameID = competition.Element("id").Value;

                                    ErrorLog.Log("game scheduled: " + gameID);

                                    String homeTeamID = competition.Element("home-team-content").Element("team").Element("id").Value;
                                    String awayTeamID = competition.Element("away-team-content").Element("team").Element("id").Value;

                                    // A game already present under its feed id is left untouched,
                                    // so rerunning the schedule never creates duplicates or resets
                                    // scores.
                                    SetCommandText(m_dbCommand, "SELECT id FROM score WHERE datafeedChar = @p0", gameID);

                                    result = m_dbCommand.ExecuteReader();

                                    if (!result.HasRows)
                                    {
                                        result.Close();

                                        // The start keeps the parsed hour and minute with seconds
                                        // forced to 00. DateTime.TryParse converts a string
                                        // carrying a UTC offset to local time, so the stored time
                                        // is local.
                                        String gameStartTime = String.Format("{0}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", startDate.Year, startDate.Month, startDate.Day, startDate.Hour, startDate.Minute, 0);
                                        // AddDays rolls across month and year ends, so a game on
                                        // the last day of a month expires on the first of the
                                        // next.
                                        DateTime nextDay = startDate.AddDays(1);
                                        // Expiry is the day after the game's start date, at the
                                        // configured expiry time. With an expiry time of 04:00 a
                                        // game played today expires at 04:00 tomorrow, and
                                        // DELETE_EXPIRED_GAMES removes it after that.
                                        String expiry = String.Format("{0}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", nextDay.Year, nextDay.Month, nextDay.Day, Globals.expiryTime.Hour, Globals.expiryTime.Minute, Globals.expiryTime.Second);

                                        // On-air start is the game's date at the configured
                                        // add-new time with seconds 00, for example a 09:30
                                        // setting gives 09:30:00 on game day; it is only written
                                        // when the on-air option is ticked.
                                        String onAir = String.Format("{0}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", startDate.Year, startDate.Month, startDate.Day, Globals.addNewGamesTime.Hour, Globals.addNewGamesTime.Minute, 0);

                                        // New rows start as Pregame with output 1 and empty
                                        // scores. The three dictionary lookups throw when the
                                        // league or a team was not cached, which sends control to
                                        // the per-league catch and skips the rest of that league's
                                        // schedule.
                                        if (Globals.onairTimeEnabled)
                                            SetCommandText(m_dbCommand, "INSERT INTO score (leagueID, vteamID, hteamID, gameStart, datafeedChar, gamestate, output, expires, vscore, hscore, status, sourceID, onairstart) VALUES (@p0, @p1, @p2, @p3, @p4, \"Pregame\", 1, @p5, \"\", \"\", \"\", @p6, @p7)", m_dictLeagueIDs[league.tricode], m_dictTeamIDs[awayTeamID], m_dictTeamIDs[homeTeamID], gameStartTime, gameID, expiry, dataSourceID, onAir);
                                        else
                                            SetCommandText(m_dbCommand, "INSERT INTO score (leagueID, vteamID, hteamID, gameStart, datafeedChar, gamestate, output, expires, vscore, hscore, status, sourceID) VALUES (@p0, @p1, @p2, @p3, @p4, \"Pregame\", 1, @p5, \"\", \"\", \"\", @p6)", m_dictLeagueIDs[league.tricode], m_dictTeamIDs[awayTeamID], m_dictTeamIDs[homeTeamID], gameStartTime, gameID, expiry, dataSourceID);
                                        m_dbCommand.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        result.Close();
                                    }
                                }
                            }
                        }

                        // Leagues without a schedule entry today skip score reads entirely.
                        if (!league.gamesAvailable)
                            continue;

                        if (league.livescores)
                        {
                            String url;

                            if (league.init)
                            {
                                // Atom URLs take the tricode in lower case, unlike the schedule
                                // URLs, which use it as written.
                                url = String.Format(GET_LIVESCORES_INIT, league.sport, league.tricode.ToLower(), Globals.apikey);
                            }
                            else
                            {
                                url = String.Format(GET_LIVESCORES, league.sport, league.tricode.ToLower(), league.lastUpdatedLiveScores.ToString(FEED_DATE_FORMAT), Globals.apikey);
                            }

                            // feed and ok are reused from the schedule step, so ok is reset before
                            // this load.
                            ok = false;

                            try
                            {
                                ErrorLog.Log("livescores url: " + MaskApiKey(url));
                                feed = XDocument.Load(url);
                                ok = true;
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.Log(ex.Message);
                            }

                            if (ok)
                            {
                                var context = feed.Root;
                                // Reads the Atom feed's updated time, in the feed's default
                                // namespace, straight into the league, then adds 1 ms so the next
                                // newerThan starts just past it. If parsing fails the field
                                // becomes DateTime.MinValue plus 1 ms and no entries are
                                // processed.
                                Boolean parsed = DateTime.TryParse(context.Element(XName.Get("updated", context.GetDefaultNamespace().NamespaceName)).Value, out league.lastUpdatedLiveScores);
                                league.lastUpdatedLiveScores = league.lastUpdatedLiveScores.AddMilliseconds(1);

                                if (parsed)
                                {
                                    foreach (var game in context.Descendants(XName.Get("entry", context.GetDefaultNamespace().NamespaceName)))
                                    {
                                        String gameID = String.Empty;
                                        String gamestate = String.Empty;
                                        String status = String.Empty;
                                        String vscore = String.Empty;
                                        String hscore = String.Empty;

                                        // Each entry's id holds the URL of that game's own
                                        // document, which the parser loads.
                                        var link = game.Element(XName.Get("id", context.GetDefaultNamespace().NamespaceName)).Value;

                                        ErrorLog.Log("livescores game url: " + MaskApiKey(link));
                                        Boolean ret = false;

                                        // The sport picks the parser; basketball and football
                                        // share one. Any other sport leaves ret false, so its
                                        // entries change nothing.
                                        switch (league.sport)
                                        {
                                            case "hockey":
                                                ret = ReadHockeyLivescore(link, out gameID, out gamestate, out status, out vscore, out hscore);
                                                break;
                                            case "basketball":
                                            case "football":
                                                ret = ReadDefaultLivescore(link, out gameID, out gamestate, out status, out vscore, out hscore);
                                                break;
                                            case "soccer":
                                                ret = ReadSoccerLivescore(link, out gameID, out gamestate, out status, out vscore, out hscore);
                                                break;
                                            case "baseball":
                                                ret = ReadBaseballLivescore(link, out gameID, out gamestate, out status, out vscore, out hscore);
                                                break;
                                            default:
                                                break;
                                        }

                                        if (ret)
                                        {
                                            m_livescoresAvailable = true;

                                            try
                                            {
                                                // Rows with manual set are never overwritten by the
                                                // feed; lastModified takes the server's current
                                                // time. A failed update is logged and the next entry
                                                // still runs.
                                                SetCommandText(m_dbCommand, "UPDATE score SET gamestate=@p0, status=@p1, vscore=@p2, hscore=@p3, lastModified=Now() WHERE datafeedChar=@p4 AND manual=0", gamestate, status, vscore, hscore, gameID);
                                                m_dbCommand.ExecuteNonQuery();
                                            }
                                            catch (Exception ex)
                                            {
                                                ErrorLog.Log(ex.Message);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Leagues without livescores read finished games from boxscores, using
                            // their own last-updated time.
                            String url = String.Format(GET_BOXSCORES, league.sport, league.tricode.ToLower(), league.lastUpdatedBoxscores.ToString(FEED_DATE_FORMAT), Globals.apikey);

                            ok = false;

                            try
                            {
                                ErrorLog.Log("boxscores url: " + MaskApiKey(url));
                                feed = XDocument.Load(url);
                                ok = true;
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.Log(ex.Message);
                            }

                            if (ok)
                            {
                                var context = feed.Root;
                                // Same timestamp handling as livescores, kept in the separate
                                // lastUpdatedBoxscores field.
                                Boolean parsed = DateTime.TryParse(context.Element(XName.Get("updated", context.GetDefaultNamespace().NamespaceName)).Value, out league.lastUpdatedBoxscores);
                                league.lastUpdatedBoxscores = league.lastUpdatedBoxscores.AddMilliseconds(1);

                                if (parsed)
                                {
                                    foreach (var game in context.Descendants(XName.Get("entry", context.GetDefaultNamespace().NamespaceName)))
                                    {
                                        String gameID = String.Empty;
                                        String gamestate = String.Empty;
                                        String status = String.Empty;
                                        String vscore = String.Empty;
                                        String hscore = String.Empty;

                                        var link = game.Element(XName.Get("id", context.GetDefaultNamespace().NamespaceName)).Value;

                                        ErrorLog.Log("boxscores game url: " + MaskApiKey(link));

                                        // ReadBoxscore returns false for scheduled and in-progress
                                        // games, so only final and exceptional states reach the
                                        // update.
                                        if (ReadBoxscore(link, out gameID, out gamestate, out status, out vscore, out hscore))
                                        {
                                            try
                                            {
                                                SetCommandText(m_dbCommand, "UPDATE score SET gamestate=@p0, status=@p1, vscore=@p2, hscore=@p3, lastModified=Now() WHERE datafeedChar=@p4 AND manual=0", gamestate, status, vscore, hscore, gameID);
                                                m_dbCommand.ExecuteNonQuery();
                                            }
                                            catch (Exception ex)
                                            {
                                                ErrorLog.Log(ex.Message);
                                            }
                                        }
                                    }
                                }
                            }

                        }

                        // Reached only after a pass that neither threw nor hit a continue, so
                        // later reads for this league use the newerThan form.
                        league.init = false;

                    }
                    catch (Exception ex)
                    {
                        // Also closes a reader left open by the insert path, since the MySQL
                        // connector refuses to run another command on the connection while a
                        // reader is open.
                        ErrorLog.Log(ex.Message);

                        if ((result != null) && (!result.IsClosed))
                        {
                            result.Close();
                        }
                    }
                }
            }
        }

        #endregion

        #region Read Feed Handlers

        /// <summary>
        /// Fires every second while enabled. At zero it stops itself, disables the controls that
        /// could start another read, copies the grid's checkboxes into Globals.leagues and starts
        /// bgWorkerFeed; the completed handler re-enables everything.
        /// </summary>
        private void timerReadFeed_Tick(object sender, EventArgs e)
        {
           // Going through the setter keeps the on-screen clock in step.
           clockSeconds--;

            if (clockSeconds == 0)
            {
                // Stopped so no further ticks arrive while the worker runs;
                // bgWorkerFeed_RunWorkerCompleted turns it back on.
                timerReadFeed.Stop();

                buttonPlayPause.Enabled = buttonReadNow.Enabled = buttonTestDBConnect.Enabled = false;

                m_errMsg = "Reading Feed";
                textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), m_errMsg);
                // Cleared after display so an empty message at completion counts as success.
                m_errMsg = string.Empty;

                // Copied on the UI thread so the worker reads Globals.leagues only; a checkbox
                // change takes effect at the next read, not mid-read.
                for (int index = 0; index < Globals.leagues.Count; index++)
                {
                    Globals.leagues[index].enabled = (bool)gridFeeds[0, index].Value;
                }

                bgWorkerFeed.RunWorkerAsync();
            }
        }
        #endregion

        #region MySportsFeed Parsing Functions

        /// <summary>
        /// Parses one boxscore document, found one level deeper than the livescore documents, under
        /// season-content. Scores default to "0". Scheduled and in-progress games return false so
        /// their rows are left alone. Finished games take the goals stat from each team; other
        /// statuses return true with the mapped text, and an unknown one passes through with an
        /// empty status.
        /// </summary>
        private Boolean ReadBoxscore(String url, out String gameID, out String gamestate, out String status, out String vscore, out String hscore)
        {
            status = hscore = vscore = gameID = gamestate = String.Empty;
            hscore = vscore = "0";

            try
            {
                var webFeed = XDocument.Load(url);
                XElement game = webFeed.Root.Element("team-sport-content").Element("league-content").Element("season-content").Element("competition");
                gameID = game.Element("id").Value;
                gamestate = game.Element("result-scope").Element("competition-status").Value;

                switch (gamestate)
                {
                    case "scheduled":
                        return false;
                    case "in-progress":
                        return false;
                    case "complete":
                        gamestate = status = "Final";

                        foreach (var element in game.Element("home-team-content").Element("stat-group").Descendants())
                        {
                            // Only the first stat element with type goals counts; a stat without a
                            // type attribute throws, which the catch turns into false.
                            if ((element.Name.LocalName == "stat") && (element.Attribute("type").Value == "goals"))
                            {
                                hscore = element.Attribute("num").Value;
                                break;
                            }
                        }

                        foreach (var element in game.Element("away-team-content").Element("stat-group").Descendants())
                        {
                            if ((element.Name.LocalName == "stat") && (element.Attribute("type").Value == "goals"))
                            {
                                vscore = element.Attribute("num").Value;
                                break;
                            }
                        }

                        break;
                    case "delay-other":
                    case "delay-rain":
                        gamestate = "Delayed";
                        status = "Delay";
                        break;
                    case "suspended":
                        gamestate = "Suspended";
                        status = "Susp";
                        break;
                    case "postponed":
                        gamestate = "Postponed";
                        status = "PPD";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses a baseball livescore document into the score row fields. Status text combines the
        /// half-inning with the number formatted by Utilities.ThIt, and finished extra-inning games
        /// get an F/ count. Any missing element outside the guarded score reads ends in a logged
        /// false.
        /// </summary>
        private Boolean ReadBaseballLivescore(String url, out String gameID, out String gamestate, out String status, out String vscore, out String hscore)
        {
            hscore = vscore = gameID = status = gamestate = String.Empty;

            try
            {
                var webFeed = XDocument.Load(url);
                XElement game = webFeed.Root.Element("team-sport-content").Element("league-content").Element("competition");
                gameID = game.Element("id").Value;
                gamestate = game.Element("result-scope").Element("competition-status").Value;

                Boolean home = true;
                int period = 0;
                if (game.Element("result-scope").Element("scope") != null)
                {
                    // home is true when the scope's sub-type is "top", and also when there is no
                    // scope element; true gives Top or Mid, false gives Bot or End.
                    home = (String)game.Element("result-scope").Element("scope").Attribute("sub-type") == "top";
                    // An inning scope keeps its number; any other scope type adds 9, so a num of 2
                    // becomes period 11.
                    if (game.Element("result-scope").Element("scope").Attribute("type").Value == "inning")
                    {
                        Int32.TryParse(game.Element("result-scope").Element("scope").Attribute("num").Value, out period);
                    }
                    else
                    {
                        Int32.TryParse(game.Element("result-scope").Element("scope").Attribute("num").Value, out period);
                        period += 9;
                    }
                }

                // The explicit string cast returns null for a missing scope-status element, which
                // leaves complete false instead of throwing.
                Boolean complete = (String)game.Element("result-scope").Element("scope-status") == "complete";

                switch (gamestate)
                {
                    case "scheduled":
                        gamestate = "Pregame";
                        break;
                    case "in-progress":
                        // Missing run stats are ignored here, so an in-progress game still reports
                        // its inning with empty scores.
                        try
                        {
                            foreach (var stat in game.Element("home-team-content").Descendants("stat-group").First().Descendants("stat"))
                            {
                                if (stat.Attribute("type").Value == "runs")
                                {
                                    hscore = stat.Attribute("num").Value;
                                    break;
                                }
                            }

                            foreach (var stat in game.Element("away-team-content").Descendants("stat-group").First().Descendants("stat"))
                            {
                                if (stat.Attribute("type").Value == "runs")
                                {
                                    vscore = stat.Attribute("num").Value;
                                    break;
                                }
                            }
                        }
                        catch
                        {
                        }

                        // For example period 3 with sub-type top and scope-status complete gives
                        // "Mid" followed by Utilities.ThIt(3); the same with sub-type bottom gives
                        // "End".
                        if (home)
                        {
                            if (complete)
                            {
                                status = String.Format("Mid {0}", Utilities.ThIt(period));
                            }
                            else
                            {
                                status = String.Format("Top {0}", Utilities.ThIt(period));
                            }
                        }
                        else
                        {
                            if (complete)
                            {
                                status = String.Format("End {0}", Utilities.ThIt(period));
                            }
                            else
                            {
                                status = String.Format("Bot {0}", Utilities.ThIt(period));
                            }
                        }

                        gamestate = "In-Progress";
                        break;
                    case "complete":
                        foreach (var stat in game.Element("home-team-content").Descendants("stat-group").First().Descendants("stat"))
                        {
                            if (stat.Attribute("type").Value == "runs")
                            {
                                hscore = stat.Attribute("num").Value;
                                break;
                            }
                        }

                        foreach (var stat in game.Element("away-team-content").Descendants("stat-group").First().Descendants("stat"))
                        {
                            if (stat.Attribute("type").Value == "runs")
                            {
                                vscore = stat.Attribute("num").Value;
                                break;
                            }
                        }

                        gamestate = status = "Final";

                        // Games past nine innings show the inning count, for example period 10
                        // gives "F/10".
                        if (period > 9)
                        {
                            status = String.Format("F/{0}", period);
                        }

                        break;
                    case "delay-other":
                    case "delay-rain":
                        gamestate = "Delayed";
                        status = "Delay";
                        break;
                    case "suspended":
                        gamestate = "Suspended";
                        status = "Susp";
                        break;
                    case "postponed":
                        gamestate = "Postponed";
                        status = "PPD";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses a hockey livescore document. In-progress and finished games take each team's
        /// first stat in its first stat-group as the score and pass period, intermission, overtime,
        /// shootout and clock to FormatStatusHockey. Missing elements throw and are logged as
        /// false.
        /// </summary>
        private Boolean ReadHockeyLivescore(String url, out String gameID, out String gamestate, out String status, out String vscore, out String hscore)
        {
            hscore = vscore = gameID = status = gamestate = String.Empty;

            try
            {
                var webFeed = XDocument.Load(url);
                XElement game = webFeed.Root.Element("team-sport-content").Element("league-content").Element("competition");
                gameID = game.Element("id").Value;
                gamestate = game.Element("result-scope").Element("competition-status").Value;

                int period = 0;
                String clock = string.Empty;
                Boolean intermission = false;
                Boolean shootout = false, overtime = false;

                switch (gamestate)
                {
                    case "scheduled":
                        gamestate = "Pregame";
                        break;
                    case "in-progress":
                        hscore = game.Element("home-team-content").Descendants("stat-group").First().Element("stat").Attribute("num").Value;
                        vscore = game.Element("away-team-content").Descendants("stat-group").First().Element("stat").Attribute("num").Value;
                        String scopeType = game.Element("result-scope").Element("scope").Attribute("type").Value;

                        String scopeNumStr = game.Element("result-scope").Element("scope").Attribute("num").Value;
                        String scopeStatus = game.Element("result-scope").Element("scope-status").Value;

                        // A shootout needs neither period nor clock; overtime always reads the
                        // clock, and a finished regulation period marks an intermission without
                        // reading it.
                        if (scopeType == "shootout")
                        {
                            shootout = true;
                        }
                        else if (scopeType == "overtime")
                        {
                            overtime = true;
                            Int32.TryParse(scopeNumStr, out period);
                            clock = game.Element("result-scope").Element("clock").Value;
                        }
                        else if (scopeType == "period")
                        {
                            Int32.TryParse(scopeNumStr, out period);
                            if (scopeStatus == "complete")
                            {
                                intermission = true;
                            }
                            else
                            {
                                clock = game.Element("result-scope").Element("clock").Value;
                            }
                        }

                        // For example period 2 with clock "00:12:04" becomes "12:04/2nd".
                        status = FormatStatusHockey(period, intermission, false, shootout, overtime, clock);
                        gamestate = "In-Progress";
                        break;
                    case "complete":
                        hscore = game.Element("home-team-content").Descendants("stat-group").First().Element("stat").Attribute("num").Value;
                        vscore = game.Element("away-team-content").Descendants("stat-group").First().Element("stat").Attribute("num").Value;

                        // For finished games clock stays empty and intermission false, so only
                        // overtime, shootout and period number shape the status.
                        String scopeType2 = game.Element("result-scope").Element("scope").Attribute("type").Value;
                        String scopeNumStr2 = game.Element("result-scope").Element("scope").Attribute("num").Value;

                        if (scopeType2 == "shootout")
                        {
                            shootout = true;
                        }
                        else if (scopeType2 == "overtime")
                        {
                            overtime = true;
                            Int32.TryParse(scopeNumStr2, out period);
                        }

                        gamestate = "Final";

                        status = FormatStatusHockey(period, intermission, true, shootout, overtime, clock);

                        break;
                    case "delay-other":
                    case "delay-rain":
                        gamestate = "Delayed";
                        status = "Delay";
                        break;
                    case "suspended":
                        gamestate = "Suspended";
                        status = "Susp";
                        break;
                    case "postponed":
                        gamestate = "Postponed";
                        status = "PPD";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses the basketball and football livescore documents, with the same score rule as
        /// hockey and no shootout case; status text comes from FormatStatusDefault.
        /// </summary>
        private Boolean ReadDefaultLivescore(String url, out String gameID, out String gamestate, out String status, out String vscore, out String hscore)
        {
            hscore = vscore = gameID = status = gamestate = String.Empty;

            try
            {
                var webFeed = XDocument.Load(url);
                XElement game = webFeed.Root.Element("team-sport-content").Element("league-content").Element("competition");
                gameID = game.Element("id").Value;
                gamestate = game.Element("result-scope").Element("competition-status").Value;

                int period = 0;
                String clock = string.Empty;
                Boolean intermission = false;
                Boolean overtime = false;

                switch (gamestate)
                {
                    case "scheduled":
                        gamestate = "Pregame";
                        break;
                    case "in-progress":
                        hscore = game.Element("home-team-content").Descendants("stat-group").First().Element("stat").Attribute("num").Value;
                        vscore = game.Element("away-team-content").Descendants("stat-group").First().Element("stat").Attribute("num").Value;
                        String scopeType = game.Element("result-scope").Element("scope").Attribute("type").Value;
                        String scopeNumStr = game.Element("result-scope").Element("scope").Attribute("num").Value;
                        String scopeStatus = game.Element("result-scope").Element("scope-status").Value;

                        if (scopeType == "overtime")
                        {
                            Int32.TryParse(scopeNumStr, out period);
                            overtime = true;
                            // The overtime clock is optional here; without it FormatStatusDefault
                            // returns plain "OT".
                            try
                            {
                                clock = game.Element("result-scope").Element("clock").Value;
                            }
                            catch { }
                        }
                        else if (scopeType == "period")
                        {
                            Int32.TryParse(scopeNumStr, out period);
                            if (scopeStatus == "complete")
                            {
                                intermission = true;
                            }
                            else
                            {
                                clock = game.Element("result-scope").Element("clock").Value;
                            }
                        }

                        gamestate = "In-Progress";

                        // For example period 4 with clock "00:02:30" and the period not complete
                        // becomes "2:30/4th".
                        status = FormatStatusDefault(period, intermission, false, overtime, clock);
                        break;
                    case "complete":
                        hscore = game.Element("home-team-content").Descendants("stat-group").First().Element("stat").Attribute("num").Value;
                        vscore = game.Element("away-team-content").Descendants("stat-group").First().Element("stat").Attribute("num").Value;
                        String scopeType2 = game.Element("result-scope").Element("scope").Attribute("type").Value;
                        String scopeNumStr2 = game.Element("result-scope").Element("scope").Attribute("num").Value;

                        if (scopeType2 == "overtime")
                        {
                            overtime = true;
                            Int32.TryParse(scopeNumStr2, out period);
                        }

                        gamestate = "Final";

                        status = FormatStatusDefault(period, intermission, true, overtime, clock);
                        break;
                    case "delay-other":
                    case "delay-rain":
                        gamestate = "Delayed";
                        status = "Delay";
                        break;
                    case "suspended":
                        gamestate = "Suspended";
                        status = "Susp";
                        break;
                    case "postponed":
                        gamestate = "Postponed";
                        status = "PPD";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses a soccer livescore document. Status is a minute mark, a stoppage-time cap,
        /// Halftime, ET or PK; a running clock of zero minutes is reported as Pregame.
        /// </summary>
        private Boolean ReadSoccerLivescore(String url, out String gameID, out String gamestate, out String status, out String vscore, out String hscore)
        {
            hscore = vscore = gameID = status = gamestate = String.Empty;

            try
            {
                var webFeed = XDocument.Load(url);
                XElement game = webFeed.Root.Element("team-sport-content").Element("league-content").Element("competition");
                gameID = game.Element("id").Value;
                gamestate = game.Element("result-scope").Element("competition-status").Value;

                int period = 0;
                String clock = string.Empty;

                switch (gamestate)
                {
                    case "scheduled":
                        gamestate = "Pregame";
                        break;
                    case "in-progress":
                        gamestate = "In-Progress";
                        hscore = game.Element("home-team-content").Descendants("stat-group").First().Element("stat").Attribute("num").Value;
                        vscore = game.Element("away-team-content").Descendants("stat-group").First().Element("stat").Attribute("num").Value;
                        String scopeType = game.Element("result-scope").Element("scope").Attribute("type").Value;
                        String scopeNumStr = game.Element("result-scope").Element("scope").Attribute("num").Value;
                        String scopeStatus = game.Element("result-scope").Element("scope-status").Value;

                        if (scopeType == "shootout")
                        {
                            status = "PK";
                        }
                        else
                        {
                            // Overtime periods are shifted by two, so extra-time halves 1 and 2
                            // become periods 3 and 4.
                            Int32.TryParse(scopeNumStr, out period);
                            if (scopeType == "overtime")
                            {
                                period += 2;
                            }

                            if (scopeStatus == "complete")
                            {
                                // A finished first half shows Halftime; any other finished period,
                                // regulation or extra time, shows ET.
                                status = period == 1 ? "Halftime" : "ET";
                            }
                            else
                            {
                                try
                                {
                                    // A missing clock leaves an empty string, which
                                    // GetMinutesSoccer turns into 0 minutes.
                                    clock = game.Element("result-scope").Element("clock").Value;
                                }
                                catch
                                {
                                }
                                int minutes = GetMinutesSoccer(clock);

                                // Zero minutes reports the game as Pregame, leaving status empty.
                                if (minutes == 0)
                                {
                                    gamestate = "Pregame";
                                }
                                else if ((minutes >= 45) && (period == 1))
                                {
                                    status = "45'+";
                                }
                                else if ((minutes >= 90) && (period == 2))
                                {
                                    status = "90'+";
                                }
                                else if ((minutes >= 105) && (period == 3))
                                {
                                    status = "105'+";
                                }
                                else if ((minutes >= 120) && (period == 4))
                                {
                                    status = "120'+";
                                }
                                else
                                {
                                    status = String.Format("{0}'", minutes);
                                }
                            }
                        }
                        break;
                    case "complete":
                        gamestate = status = "Final";
                        hscore = game.Element("home-team-content").Descendants("stat-group").First().Element("stat").Attribute("num").Value;
                        vscore = game.Element("away-team-content").Descendants("stat-group").First().Element("stat").Attribute("num").Value;
                        break;
                    case "delay-other":
                    case "delay-rain":
                        gamestate = "Delayed";
                        status = "Delay";
                        break;
                    case "suspended":
                        gamestate = "Suspended";
                        status = "Susp";
                        break;
                    case "postponed":
                        gamestate = "Postponed";
                        status = "PPD";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns an "hh:mm:ss" clock into whole minutes, rounding any partial minute up: "00:45:30"
        /// gives 46 and "01:02:05" gives 63. Anything other than three numeric parts gives 0.
        /// </summary>
        private int GetMinutesSoccer(String gameClock)
        {
            int minutes = 0;

            if (gameClock.Length > 0)
            {
                String[] strings = gameClock.Split(':');
                if (strings.Length == 3)
                {
                    int h, m, s;

                    if (Int32.TryParse(strings[0], out h) && Int32.TryParse(strings[1], out m) && Int32.TryParse(strings[2], out s))
                    {
                        minutes = (h * 60) + m;
                        if (s > 0)
                        {
                            minutes++;
                        }
                    }
                }
            }
            return minutes;
        }

        /// <summary>
        /// Builds the status for basketball and football. The clock is first reduced to minutes and
        /// two-digit seconds, "00:07:05" becoming "7:05"; a malformed clock becomes empty. A period
        /// outside 1 to 4 outside overtime falls through to an empty string.
        /// </summary>
        private String FormatStatusDefault(int period, Boolean endOfQuarter, Boolean final, Boolean overtime, String gameClock)
        {
            if (gameClock.Length > 0)
            {
                String[] strings = gameClock.Split(':');
                if (strings.Length == 3)
                {
                    int m, s;
                    if (Int32.TryParse(strings[1], out m) && Int32.TryParse(strings[2], out s))
                    {
                        gameClock = String.Format("{0:0}:{1:0#}", m, s);
                    }
                    else
                    {
                        gameClock = string.Empty;
                    }
                }
                else
                {
                    gameClock = string.Empty;
                }
            }

            // Finished overtime games show "F/OT" for the first overtime and the count otherwise,
            // for example period 2 gives "F/2OT".
            if (final)
            {
                if (overtime)
                {
                    if (period == 1)
                    {
                        return "F/OT";
                    }
                    else
                    {
                        return "F/" + period.ToString() + "OT";
                    }
                }
                else
                {
                    return "Final";
                }
            }
            else
            {
                // Overtime without a usable clock shows just "OT", whatever the period.
                if (overtime)
                {
                    if (gameClock.Length == 0)
                    {
                        return "OT";
                    }

                    if (period == 1)
                    {
                        if (!endOfQuarter)
                        {
                            return gameClock + "/OT";
                        }
                        else
                        {
                            return "End OT";
                        }
                    }
                    else
                    {
                        if (!endOfQuarter)
                        {
                            return gameClock + "/" + period.ToString() + "OT";
                        }
                        else
                        {
                            return "End " + period.ToString() + "OT";
                        }
                    }
                }
                else
                {
                    // Regulation: running periods show clock and ordinal, finished ones show "End
                    // 1st", "Halftime" after the second, "End 3rd" or "End 4th".
                    if (period == 1)
                    {
                        if (!endOfQuarter)
                        {
                            return gameClock + "/1st";
                        }
                        else
                        {
                            return "End 1st";
                        }
                    }
                    else if (period == 2)
                    {
                        if (!endOfQuarter)
                        {
                            return gameClock + "/2nd";
                        }
                        else
                        {
                            return "Halftime";
                        }
                    }
                    else if (period == 3)
                    {
                        if (!endOfQuarter)
                        {
                            return gameClock + "/3rd";
                        }
                        else
                        {
                            return "End 3rd";
                        }
                    }
                    else if (period == 4)
                    {
                        if (!endOfQuarter)
                        {
                            return gameClock + "/4th";
                        }
                        else
                        {
                            return "End 4th";
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds the hockey status with the same clock reduction as FormatStatusDefault; adds
        /// shootout handling and numbers intermissions instead of using End.
        /// </summary>
        private String FormatStatusHockey(int period, Boolean intermission, Boolean final, Boolean shootout, Boolean overtime, String gameClock)
        {
            if (gameClock.Length > 0)
            {
                String[] strings = gameClock.Split(':');
                if (strings.Length == 3)
                {
                    int m, s;
                    if (Int32.TryParse(strings[1], out m) && Int32.TryParse(strings[2], out s))
                    {
                        gameClock = String.Format("{0:0}:{1:0#}", m, s);
                    }
                    else
                    {
                        gameClock = string.Empty;
                    }
                }
                else
                {
                    gameClock = string.Empty;
                }
            }

            if (final)
            {
                if (overtime)
                {
                    if (period == 1)
                    {
                        return "F/OT";
                    }
                    else
                    {
                        return ("F/" + period.ToString() + "OT");
                    }
                }
                else if (shootout)
                {
                    return "F/SO";
                }
                else
                {
                    return "Final";
                }
            }
            else
            {
                // A running shootout shows "SO" before any overtime or period check.
                if (shootout)
                {
                    return "SO";
                }

                if (overtime)
                {
                    if (period == 1)
                    {
                        if (!intermission)
                        {
                            return gameClock + "/OT";
                        }
                        else
                        {
                            return "4th INT";
                        }
                    }
                    else
                    {
                        if (!intermission)
                        {
                            return gameClock + "/" + period.ToString() + "OT";
                        }
                        else
                        {
                            // Overtime intermissions count on from the three regulation periods:
                            // overtime 2 gives "5th INT", matching "4th INT" after the first
                            // overtime.
                            return (period + 3).ToString() + "th INT";
                        }
                    }
                }
                else
                {
                    // Regulation periods 1 to 3 show clock and ordinal or the numbered
                    // intermission; any other period returns an empty string.
                    if (period == 1)
                    {
                        if (!intermission)
                        {
                            return gameClock + "/1st";
                        }
                        else
                        {
                            return "1st INT";
                        }
                    }
                    else if (period == 2)
                    {
                        if (!intermission)
                        {
                            return gameClock + "/2nd";
                        }
                        else
                        {
                            return "2nd INT";
                        }
                    }
                    else if (period == 3)
                    {
                        if (!intermission)
                        {
                            return gameClock + "/3rd";
                        }
                        else
                        {
                            return "3rd INT";
                        }
                    }
                }
            }

            return String.Empty;
        }

        #endregion

        #region Timer Handlers

        /// <summary>
        /// Fires every 120 seconds while enabled and only reports the feed as active; it does not
        /// check the database.
        /// </summary>
        private void timerHeartbeat_Tick(object sender, EventArgs e)
        {
            agentStatus.HeartBeat(true, "Datafeed Active", 2);
        }

        /// <summary>
        /// Runs every 60 seconds from launch, whatever the enabled state. DBDisconnect2 runs even
        /// when the connect failed, and any exception is only logged.
        /// </summary>
        private void timerDeleteExpired_Tick(object sender, EventArgs e)
        {
            try
            {
                if (DBConnect2())
                {
                    m_dbCommand2.CommandText = DELETE_EXPIRED_GAMES;
                    m_dbCommand2.ExecuteNonQuery();
                }

                DBDisconnect2();
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ex.Message);

            }
        }

        /// <summary>
        /// Stores the new time and writes preferences at once; it is used for the onairstart of
        /// rows inserted from then on.
        /// </summary>
        private void dateTimePickerAddNew_ValueChanged(object sender, EventArgs e)
        {
            Globals.addNewGamesTime = dateTimePickerAddNew.Value;
            Globals.WritePreferences();
        }

        /// <summary>
        /// Changes the expiry time for rows inserted from now on; rows already in the table keep
        /// their expires value.
        /// </summary>
        private void dateTimePickerExpiry_ValueChanged(object sender, EventArgs e)
        {
            Globals.expiryTime = dateTimePickerExpiry.Value;
            Globals.WritePreferences();
        }

        private void buttonReleaseNotes_Click(object sender, EventArgs e)
        {
            // A null URL from the update service shows a message instead of opening a browser.
            String releaseNotesURL = BLSoft.CheckForUpdates.GetReleaseNotesURL(Application.ProductName);

            if (releaseNotesURL != null)
            {
                System.Diagnostics.Process.Start(releaseNotesURL);
            }
            else
            {
                MessageBox.Show("Release notes are unavailable.");
            }
        }

        /// <summary>
        /// Fires every 24 hours counted from launch, repeating the 30-day log cleanup FormMain_Load
        /// does at start.
        /// </summary>
        private void timerDaily_Tick(object sender, EventArgs e)
        {
            ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));
        }

        /// <summary>
        /// Takes effect at the next feed read; the key itself is stored in preferences when they
        /// are next written.
        /// </summary>
        private void textBoxAPIKey_TextChanged(object sender, EventArgs e)
        {
            if (!m_ignoreEvents)
            {
                Globals.apikey = textBoxAPIKey.Text;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void readTodaysLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ErrorLog.ShowCurrentLog();
        }

        private void reportABugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://support.vendor.example");
        }

        private void contactElrofenLakeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/contact/");
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLSoft.FormAbout f = new FormAbout();

            f.ShowDialog();
        }

        #endregion

        #region Button Handlers

        /// <summary>
        /// Sets Globals.enabled, swaps the play/pause image (index 3 when enabled, 0 when disabled)
        /// and reports the change through a heartbeat. An active heartbeat is only sent when the
        /// database is also OK.
        /// </summary>
        private void ToggleEnabledStatus(bool ok)
        {
            Globals.enabled = ok;

            if (ok)
            {
                buttonPlayPause.ImageIndex = 3;

                if (m_dbOK)
                {
                    agentStatus.HeartBeat(true, "Datafeed Active", 2);
                }
            }
            else
            {
                buttonPlayPause.ImageIndex = 0;

                agentStatus.HeartBeat(false, "Datafeed Inactive", 2);
            }

            // Unlike ToggleDBStatus, this leaves buttonPlayPause alone, so the button stays usable
            // to turn reading back on.
            buttonReadNow.Enabled = timerReadFeed.Enabled = timerHeartbeat.Enabled = ok && m_dbOK;
        }

        private void buttonPlayPause_Click(object sender, EventArgs e)
        {
            ToggleEnabledStatus(!Globals.enabled);
        }

        /// <summary>
        /// Setting the backing field to 1 and calling the tick handler makes its decrement reach 0
        /// at once, starting a read immediately through the same path as the countdown.
        /// </summary>
        private void buttonReadNow_Click(object sender, EventArgs e)
        {
            m_clockSeconds = 1;
            timerReadFeed_Tick(null, null);
        }

        /// <summary>
        /// Copies the MySQL boxes into Globals, rebuilds both connection pairs and tests the first
        /// one on the UI thread, so the form waits up to the 30-second connect timeout. The result
        /// updates the status light and read controls, and preferences are written either way.
        /// </summary>
        private void buttonTestDBConnect_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Globals.MySQLServer = textBoxMysqlServer.Text;
            Globals.DatabaseName = textBoxMysqlDatabase.Text;
            Globals.MySQLPort = textBoxMysqlPort.Text;
            Globals.MySQLUserid = textBoxMysqlUserid.Text;
            Globals.MySQLPassword = textBoxMysqlPassword.Text;

            DBInit();
            DBInit2();

            if (!DBConnect())
            {
                ToggleDBStatus(false);

                MessageBox.Show("Could not connect to database.");
            }
            else
            {
                ToggleDBStatus(true);

                MessageBox.Show("Successful connection to database.");

                // A new database may hold different ids, so both caches are cleared at the start
                // of the next UpdateTeamsLeagues run.
                Globals.refreshLeaguesAndTeams = true;

                DBDisconnect();
            }

            Globals.WritePreferences();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Ignored while FormMain_Load sets the checkbox; otherwise one chained assignment stores
        /// the flag and enables or disables the on-air time picker.
        /// </summary>
        private void checkBoxOnairTime_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_ignoreEvents)
            {
                dateTimePickerAddNew.Enabled = Globals.onairTimeEnabled = checkBoxOnairTime.Checked;
            }
        }

        #endregion
    }
}
