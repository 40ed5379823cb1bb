/*
 * Lets a user choose which product levels (shops) a redeem entry is linked to. Every request opens
 * a MySQL connection from app settings, and the page's handlers share it until Page_Unload closes
 * it. On the first load the page fills a checkbox list with all product levels and ticks those
 * already linked to the query-string id. Saving deletes that id's existing links, inserts one link
 * per ticked box, and redirects to RedeemManagement.aspx. Cancel sends the user back to an earlier
 * page chosen by the "type" query value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using ClsService;
using ClsModel;
using POSMySQL.POSControl;
using MySql.Data;
using MySql.Data.MySqlClient;


public class Redeem_addRedeemManagementShopLink : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.WebControls.Label lbBackMainPage;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.CheckBoxList chkListShopLink;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbValidate;
    protected global::System.Web.UI.WebControls.Button btnAddData;
    protected global::System.Web.UI.WebControls.Button btnCancel;
    protected global::System.Web.UI.UpdatePanel UpdatePanel3;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Each service call takes this helper together with conn, which connectionDB replaces with an
    /// opened connection before any query runs.
    /// </summary>
    private CDBUtil db = new CDBUtil();
    private MySqlConnection conn = new MySqlConnection();
    private RedeemPointSettingService pointSettingService = new RedeemPointSettingService();
    private RedeemShopLinkService shopLinkService = new RedeemShopLinkService();
    private ProductLevelService shopService = new ProductLevelService();
    private ClsGenTable.genTable generate = new ClsGenTable.genTable();
    private ClsUtils.Utils util = new ClsUtils.Utils();


    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected ASP.GlobalParam ApplicationInstance
    {
        get
        {
            return ((ASP.GlobalParam)(this.Context.ApplicationInstance));
        }
    }


    /// <summary>
    /// Reads the DBName and DBServer appSettings keys; if either key is missing, ToString on the
    /// null value throws.
    /// </summary>
    protected void connectionDB()
    {
        string dbname = "";
        string server = "";
        dbname = System.Web.Configuration.WebConfigurationManager.AppSettings["DBName"].ToString();
        server = System.Web.Configuration.WebConfigurationManager.AppSettings["DBServer"].ToString();
        this.conn = this.db.EstablishConnection(server, dbname);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Both session values are set on every request, so the LangID null check below always
        // passes.
        Session["LangID"] = 2;
        Session["StaffID"] = 1;
        this.lbBackMainPage.Text = "<a href='RedeemManagement.aspx'>Main Page</a>";
        if (Session["LangID"] != null)
        {
            int langID = Convert.ToInt32(Session["LangID"]);
            int staffID = Convert.ToInt32(Session["StaffID"]);
            string id = "0";
            DataTable tb = new DataTable();
            // Runs on postbacks as well, so the button handlers can query through conn.
            this.connectionDB();
            if (Request.QueryString.Get("type") != null)
            {

                string type = Request.QueryString.Get("type").ToString();

            }
            // The id stays "0" when the query string has none; both handlers apply the same
            // default.
            if (Request.QueryString.Get("id") != null)
            {
                id = Request.QueryString.Get("id").ToString();
            }
            // The list is filled and ticked only on the first request, so stored links do not
            // overwrite ticks the user posts back.
            if (!this.Page.IsPostBack)
            {
                this.createChkListShopLink();
                tb = this.shopLinkService.getRedeemShopLinkByID(this.db, this.conn, id);
                // Compares every item value with every linked row's ShopID as strings; for
                // example, item value "5" is ticked when any row has ShopID 5.
                for (int k = 0; k < this.chkListShopLink.Items.Count; k++)
                {
                    for (int i = 0; i < tb.Rows.Count; i++)
                    {
                        if (this.chkListShopLink.Items[k].Value == tb.Rows[i]["ShopID"].ToString())
                        {
                            this.chkListShopLink.Items[k].Selected = true;
                        }
                    }
                }
            }
        }
    }
    protected void Page_Unload(object sender, EventArgs e)
    {
        this.conn.Close();
    }

    protected void createChkListShopLink()
    {
        DataTable dbShop = this.shopService.getAllProductLevel(this.db, this.conn);
        for (int i = 0; i < dbShop.Rows.Count; i++)
        {
            // Each item's value becomes ProductLevelID and its text becomes Code:Name, so code
            // "A1" and name "Main" show as "A1:Main".
            this.chkListShopLink.Items.Insert(i, dbShop.Rows[i]["ProductLevelName"].ToString());
            this.chkListShopLink.Items[i].Value = dbShop.Rows[i]["ProductLevelID"].ToString();
            this.chkListShopLink.Items[i].Text = dbShop.Rows[i]["ProductLevelCode"].ToString() + ":" + dbShop.Rows[i]["ProductLevelName"].ToString();
        }
    }


    /// <summary>
    /// Save replaces all links rather than merging them. Convert.ToInt32 throws on a non-numeric id
    /// or item value, and if nothing is ticked the old links are still deleted and an empty list is
    /// passed to insert.
    /// </summary>
    protected void btnAddData_Click(object sender, EventArgs e)
    {
        string id = "0";
        ClsModel.ClsRedeemPointShopLinkModel pointSettingModel = new ClsModel.ClsRedeemPointShopLinkModel();
        List<ClsModel.ClsRedeemPointShopLinkModel> redeemShopLink = new List<ClsModel.ClsRedeemPointShopLinkModel>();
        if (Request.QueryString.Get("id") != null)
        {
            id = Request.QueryString.Get("id").ToString();
        }
        for (int i = 0; i < this.chkListShopLink.Items.Count; i++)
        {
            if (this.chkListShopLink.Items[i].Selected == true)
            {
                pointSettingModel = new ClsModel.ClsRedeemPointShopLinkModel();
                pointSettingModel.RedeemID = Convert.ToInt32(id);
                pointSettingModel.ShopID = Convert.ToInt32(this.chkListShopLink.Items[i].Value);
                redeemShopLink.Add(pointSettingModel);
            }
        }

        // The delete must run before the insert; otherwise the stored links would be cleared
        // straight after being written.
        this.deleteOldShop(id);
        this.shopLinkService.insertRedeemShopLink(this.db, this.conn, redeemShopLink);
        Response.Redirect("RedeemManagement.aspx");

    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        string id = "0";
        string type = "1";
        if (Request.QueryString.Get("type") != null)
        {
            type = Request.QueryString.Get("type").ToString();
        }

        if (Request.QueryString.Get("id") != null)
        {
            id = Request.QueryString.Get("id").ToString();
        }

        // Type "3" returns to addRedeemManagement.aspx with the id only; any other type, "1" by
        // default, returns to the option page carrying both type and id.
        if (type != "3")
        {
            Response.Redirect("addRedeemManagementOption.aspx?type=" + type + "&id=" + id);
        }
        else
        {
            Response.Redirect("addRedeemManagement.aspx?id=" + id);
        }
    }

    /// <summary>
    /// Wraps the id in a one-item list whose model sets only RedeemID, which is what the delete
    /// service receives. An empty id skips the delete.
    /// </summary>
    protected void deleteOldShop(string id)
    {
        ClsModel.ClsRedeemPointShopLinkModel pointSettingModel = new ClsModel.ClsRedeemPointShopLinkModel();
        List<ClsModel.ClsRedeemPointShopLinkModel> redeemShopLink = new List<ClsModel.ClsRedeemPointShopLinkModel>();
        if (id != "")
        {
            pointSettingModel = new ClsModel.ClsRedeemPointShopLinkModel();
            pointSettingModel.RedeemID = Convert.ToInt32(id);
            redeemShopLink.Add(pointSettingModel);
            this.shopLinkService.deleteRedeemShopLink(this.db, this.conn, redeemShopLink);
        }
    }

}
