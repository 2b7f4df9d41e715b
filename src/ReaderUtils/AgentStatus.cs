using System;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

namespace ReaderUtils
{
    /// <summary>
    /// Records this program's heartbeat in one row of the agentstatus table, on a short connection
    /// of its own. Built without a database, it records nothing.
    /// </summary>
    public class AgentStatus
    {
        private readonly String m_connectString;

        public AgentStatus()
        {
        }

        public AgentStatus(String server, int port, String database, String userid, String password)
        {
            m_connectString = String.Format("data source={0};port={1};database={2};user id={3};password={4};Connect Timeout=30", server, port, database, userid, password);
        }

        /// <summary>
        /// interval is the number of minutes until the next heartbeat is due. A failure is logged.
        /// </summary>
        public void HeartBeat(bool active, String status, int interval)
        {
            if (m_connectString == null)
                return;

            try
            {
                using (MySqlConnection connection = new MySqlConnection(m_connectString))
                using (MySqlCommand command = new MySqlCommand("REPLACE INTO agentstatus (program, active, status, heartbeatInterval, lastHeartbeat) VALUES (@program, @active, @status, @interval, Now())", connection))
                {
                    command.Parameters.AddWithValue("@program", Application.ProductName);
                    command.Parameters.AddWithValue("@active", active);
                    command.Parameters.AddWithValue("@status", status);
                    command.Parameters.AddWithValue("@interval", interval);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log("HeartBeat(): " + ex.Message);
            }
        }
    }
}
