/*
 * Returns every product level's ID, code and name, ordered by ID, using the caller's CDBUtil and
 * open connection.
 */
using System.Data;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;

namespace ClsService
{
    public class ProductLevelService
    {
        public DataTable getAllProductLevel(CDBUtil db, MySqlConnection conn)
        {
            return db.List(conn, "SELECT ProductLevelID, ProductLevelCode, ProductLevelName FROM ProductLevel ORDER BY ProductLevelID");
        }
    }
}
