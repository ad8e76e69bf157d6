/*
 * Lists every row of YX_Admins in a data list on first load, after the YX_Admin login check. It
 * also supplies Ret_Condition to turn a numeric status into a label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Admin_YX_SystemMaster : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
            {
                Response.Redirect("../Admin/index.aspx");

            }
        }
        if (!this.Page.IsPostBack)
        {

            if (!IsPostBack)
            {
                if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
                {
                    Response.Write("<script language='javascript'>window.parent.location.href='../Admin/index.aspx';</script>");
                }
            }

            string strsql = "select * from YX_Admins";
            DataSet mySet = YXSQL.ExecuteFill(CommandType.Text, strsql, null);
            YX_Dlist.DataSource = mySet.Tables[0].DefaultView;
            YX_Dlist.DataBind();

        }
    }

    /// <summary>
    /// Only 0 maps to "正常" (normal); any other value, such as 1 or -1, yields "冻结" (frozen).
    /// </summary>
    public string Ret_Condition(int i)
    {
        if (i == 0)
        {
            return "正常";
        }
        return "冻结";

    }
}
