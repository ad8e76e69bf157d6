/*
 * Admin page that lists all YX_GeRenYH members in the YX_Dlist DataList from a data reader
 * returned by YXSQL, after the same YX_Admin login check. Ret_Condition turns a check-state string
 * into a status label for display, and item binding adds hover colours to each data item.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Personal_member_controls_Personal_member_controls : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        YXSQL se = new YXSQL();

        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            System.Data.SqlClient.SqlDataReader drMyInfo = se.Re_dr("select * from YX_GeRenYH");
            YX_Dlist.DataSource = drMyInfo;
            // Page-level DataBind binds YX_Dlist together with any other data-binding expressions
            // on the page.
            this.DataBind();
        }
    }



    public string Ret_Condition(string i)
    {
        // Only the exact string "False" maps to the unreviewed label; any other value, including
        // null or "0", falls to the reviewed label.
        switch (i)
        {
            case "False":
                return "未审核";
            default:
                return "己审核";
        }
    }
    //格子样式
    protected void YX_Dlist_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        //鼠标移上的颜色
        if (e.Item.ItemIndex == -1) return;
        {
            // Header, footer and separator items have ItemIndex -1 and returned above, so only
            // data items get these colours.
            e.Item.Attributes.Add("bgcolor", "#F6F6F6");
            e.Item.Attributes.Add("style", "cursor:hand");
          
            e.Item.Attributes.Add("onMouseOver=this.style.backgroundColor", "AliceBlue");
            e.Item.Attributes.Add("onMouseOut=this.style.backgroundColor", "#F6F6F6");
        }
    }
}
