/*
 * Shows the recommendation flag in each row of GridView1 as a readable label instead of the raw
 * boolean text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.NetworkInformation;

public partial class Admin_Admin_House_ErHouFangTuiJian : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void GridView1_RowDataBound1(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType != DataControlRowType.DataRow) return;
        GridViewRow gr = e.Row; //当前绑定的行
        {
            // The template in column 6 must contain HyperLink1, or hp is null and reading Text
            // throws.
            HyperLink hp = (HyperLink)gr.Cells[6].FindControl("HyperLink1");  //遍历行内序号为6的单元格，查询超链接控件
                // Text other than "True" or "False" is shown unchanged.
                if (hp.Text == "True")
                {
                    hp.Text = "推荐";
                }
                if (hp.Text == "False")
                {
                    hp.Text = "未推荐";
                }
        }
    }
}
