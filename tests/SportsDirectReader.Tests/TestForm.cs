using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

namespace SportsDirectReader.Tests
{
    /// <summary>
    /// Starts FormMain as the program does, against the test database that scripts/test.sh makes,
    /// and reaches its private members by name.
    /// </summary>
    public static class TestForm
    {
        public const String Database = "sportsdirect_test";
        public const String ConnectString = "server=127.0.0.1;port=3306;database=" + Database + ";user id=reader;password=reader";

        /// <summary>
        /// Empties the tables and saves working settings with reading paused and no league ticked,
        /// changed by the given action, then starts the form.
        /// </summary>
        public static FormMain Open(Action settings = null)
        {
            foreach (String table in new[] { "league", "team", "score", "agentstatus", "source" })
                Execute("DELETE FROM " + table);

            Globals.apikey = "test-key";
            Globals.MySQLServer = "127.0.0.1";
            Globals.DatabaseName = Database;
            Globals.MySQLPort = "3306";
            Globals.MySQLUserid = "reader";
            Globals.MySQLPassword = "reader";
            Globals.enabled = false;
            Globals.enabledLeagues = String.Empty;
            Globals.onairTimeEnabled = false;
            Globals.expiryTime = DateTime.Today.AddHours(4);
            Globals.addNewGamesTime = DateTime.Today;
            if (settings != null)
                settings();
            Globals.WritePreferences();

            return Start();
        }

        /// <summary>
        /// Creates and shows the form as Program.Main does, and pumps messages until its loading
        /// worker has finished.
        /// </summary>
        public static FormMain Start()
        {
            Globals.leagues.Clear();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            FormMain form = new FormMain();
            form.Show();
            Pump(() => !Get<Panel>(form, "panelLoading").Visible);
            return form;
        }

        /// <summary>
        /// Presses Read Now and waits for the pass to end.
        /// </summary>
        public static void ReadPass(FormMain form)
        {
            Call(form, "buttonReadNow_Click", null, EventArgs.Empty);
            Pump(() => !Get<System.ComponentModel.BackgroundWorker>(form, "bgWorkerFeed").IsBusy);
        }

        /// <summary>
        /// One column of the score row of a game.
        /// </summary>
        public static object Score(String gameID, String column)
        {
            DataTable rows = Query("SELECT * FROM score WHERE datafeedChar = @p0", gameID);
            return rows.Rows.Count == 0 ? null : rows.Rows[0][column];
        }

        public static void Pump(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object target, String name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, String name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Runs the action and closes every dialog it opens, returning what each said: a message
        /// box's text, or another form's type name.
        /// </summary>
        public static List<String> Dialogs(Action action)
        {
            List<String> said = new List<String>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form[] forms = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                foreach (Form open in forms)
                {
                    if (open.Modal)
                    {
                        FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        said.Add(text != null ? (String)text.GetValue(open) : open.GetType().Name);
                        open.Close();
                    }
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return said;
        }

        /// <summary>
        /// Closes the form as File > Exit does, so FormClosed saves the settings.
        /// </summary>
        public static void Exit(FormMain form)
        {
            form.Close();
            form.Dispose();
        }

        public static int Execute(String sql, params object[] values)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectString))
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                for (int index = 0; index < values.Length; index++)
                    command.Parameters.AddWithValue("@p" + index, values[index]);
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        public static DataTable Query(String sql, params object[] values)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectString))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, connection))
            {
                for (int index = 0; index < values.Length; index++)
                    adapter.SelectCommand.Parameters.AddWithValue("@p" + index, values[index]);
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }
    }
}
