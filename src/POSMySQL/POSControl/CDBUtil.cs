/*
 * Opens MySQL connections and runs parameterised SQL on them. The server and database names come
 * from the caller, while the user and password are read from app settings. List and sqlExecute
 * both build their command through command, which binds values to @p0, @p1, ... by position. The
 * class holds no connection, so callers open one with EstablishConnection and pass it to each
 * call.
 */
using System.Data;
using System.Web.Configuration;
using MySql.Data.MySqlClient;

namespace POSMySQL.POSControl
{
    public class CDBUtil
    {
        public MySqlConnection EstablishConnection(string server, string dbName)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = server;
            builder.Database = dbName;
            builder.UserID = WebConfigurationManager.AppSettings["DBUser"];
            builder.Password = WebConfigurationManager.AppSettings["DBPassword"];
            MySqlConnection conn = new MySqlConnection(builder.ConnectionString);
            // The connection is returned already open, so it can go straight to List or
            // sqlExecute.
            conn.Open();
            return conn;
        }

        // Runs a query whose values @p0, @p1, ... are given in order.
        public DataTable List(MySqlConnection conn, string sql, params object[] values)
        {
            DataTable tb = new DataTable();
            new MySqlDataAdapter(this.command(conn, sql, values)).Fill(tb);
            return tb;
        }

        public int sqlExecute(MySqlConnection conn, string sql, params object[] values)
        {
            // Returns the number of rows affected.
            return this.command(conn, sql, values).ExecuteNonQuery();
        }

        private MySqlCommand command(MySqlConnection conn, string sql, object[] values)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
            {
                // For example, values {5, 9} bind @p0 = 5 and @p1 = 9.
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return cmd;
        }
    }
}
