/*
 * Reads, adds and removes rows linking redeem IDs to shop IDs, with each call running through the
 * caller's CDBUtil and already-open connection.
 */
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using ClsModel;
using POSMySQL.POSControl;

namespace ClsService
{
    public class RedeemShopLinkService
    {
        public DataTable getRedeemShopLinkByID(CDBUtil db, MySqlConnection conn, string id)
        {
            return db.List(conn, "SELECT RedeemID, ShopID FROM RedeemShopLink WHERE RedeemID = @p0", id);
        }

        public void insertRedeemShopLink(CDBUtil db, MySqlConnection conn, List<ClsRedeemPointShopLinkModel> list)
        {
            // Runs one insert per model with no transaction, so a failure partway through leaves
            // the earlier rows inserted.
            foreach (ClsRedeemPointShopLinkModel model in list)
            {
                db.sqlExecute(conn, "INSERT INTO RedeemShopLink (RedeemID, ShopID) VALUES (@p0, @p1)", model.RedeemID, model.ShopID);
            }
        }

        public void deleteRedeemShopLink(CDBUtil db, MySqlConnection conn, List<ClsRedeemPointShopLinkModel> list)
        {
            // Each delete removes every link for the model's RedeemID and ignores its ShopID; a
            // repeated RedeemID only reruns a delete that matches no rows.
            foreach (ClsRedeemPointShopLinkModel model in list)
            {
                db.sqlExecute(conn, "DELETE FROM RedeemShopLink WHERE RedeemID = @p0", model.RedeemID);
            }
        }
    }
}
