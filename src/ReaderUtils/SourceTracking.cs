using System;
using System.Data;

using MySql.Data.MySqlClient;

namespace ReaderUtils
{
    /// <summary>
    /// Looks up, and adds when missing, the row of a data source in the source table, whose id is
    /// written with every score.
    /// </summary>
    public class SourceTracking
    {
        public enum SourceType
        {
            FeedSource
        }

        private readonly MySqlConnection m_connection;
        private readonly String m_table;

        /// <summary>
        /// tablePrefix is put before the table name "source".
        /// </summary>
        public SourceTracking(MySqlConnection connection, String tablePrefix)
        {
            m_connection = connection;
            m_table = tablePrefix + "source";
        }

        public int GetSourceId(String name, String code, SourceType type, String url, String description)
        {
            if (m_connection.State != ConnectionState.Open)
                m_connection.Open();

            using (MySqlCommand command = new MySqlCommand(String.Format("SELECT id FROM {0} WHERE code = @code AND type = @type", m_table), m_connection))
            {
                command.Parameters.AddWithValue("@code", code);
                command.Parameters.AddWithValue("@type", type.ToString());
                object id = command.ExecuteScalar();
                if (id != null)
                    return Convert.ToInt32(id);

                command.CommandText = String.Format("INSERT INTO {0} (name, code, type, url, description) VALUES (@name, @code, @type, @url, @description)", m_table);
                command.Parameters.AddWithValue("@name", name);
                command.Parameters.AddWithValue("@url", url);
                command.Parameters.AddWithValue("@description", description);
                command.ExecuteNonQuery();
                return (int)command.LastInsertedId;
            }
        }
    }
}
