/*
 * Flips the checked flag of one building listing and then hands the request to the listing admin
 * page. Page_Load redirects anyone without the admin login. Otherwise it writes 1 to BU_IsChecked
 * when user_status is exactly "False" and 0 for any other or missing value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
    public partial class Admin_Admin_SellFlats_YX_AdminSellFlatsChecked : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
            {
                Response.Redirect("../Building_verification.aspx", true);
                return;
            }


            YXSQL sys = new YXSQL();

            int buId;
            // When parsing fails, buId stays 0 and the statement text is still built, but validId
            // keeps it from running.
            bool validId = int.TryParse(Request.QueryString["bu_id"], out buId);
            string sql = null;
            switch (Request.QueryString["user_status"])
            {
                case "False":
                    sql = "update yx_building set BU_IsChecked=1 where bu_id=" + buId;
                    break;
                default:
                    sql = "update yx_building set BU_IsChecked=0 where bu_id=" + buId;
                    break;
            }

            if (validId)
            {
                sys.YX_ExecSql(sql);
            }
            // Server.Transfer runs the admin list page inside this same request, so the browser
            // keeps this page's URL and query string.
            Server.Transfer("YX_SellFlatsAdmin.aspx");
        }
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("bgcolor", "#F6F6F6");
                e.Row.Attributes.Add("style", "cursor:hand");
                // The attribute name carries the handler text, so the row renders
                // onMouseOver=this.style.backgroundColor="#EDEBEF", a hover colour change.
                e.Row.Attributes.Add("onMouseOver=this.style.backgroundColor", "#EDEBEF");
                e.Row.Attributes.Add("onMouseOut=this.style.backgroundColor", "#F6F6F6");
            }
        }
    }
