/*
 * Shows a list in GridView1 for logged-in admins and relabels each row's two status links while
 * the rows bind. Page_Load checks the login, then hands GridView1 and Label1 to
 * TuPianChuLi.BindGridView.tishi. GridView1_RowDataBound rewrites the link texts "1"/"0" in cells
 * 10 and 11 into Chinese labels.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public partial class Admin_Admin_House_ManagerHouseComments : System.Web.UI.Page
{
    protected Label Label1;
    protected GridView GridView1;
    protected SqlDataSource SqlDataSource1;
    protected HtmlForm form1;
    protected UserControl cylaRexBottom;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            // Response.End stops the page here, so the grid is never bound for a caller who is not
            // logged in.
            Response.End();
            return;
        }
        TuPianChuLi.BindGridView sy = new TuPianChuLi.BindGridView();
        sy.tishi(GridView1, Label1);
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        HyperLink lnkShen;
        HyperLink lnkTui;
        if (e.Row.RowType == DataControlRowType.DataRow) // Mono fills GridView1.Rows only after binding: relabel the row being bound
        {
            GridViewRow gridrow = e.Row;
            // The cell indexes are fixed; if the columns move, FindControl may return null and
            // reading Text then throws.
            lnkShen = (HyperLink)gridrow.Cells[10].FindControl("HyperLink1");
            lnkTui = (HyperLink)gridrow.Cells[11].FindControl("HyperLink2");
            if (lnkShen.Text == "1")
            {
                lnkShen.Text = "已审核";
            }
            // These are separate ifs, so the text set to 已审核 above no longer equals "0" and is not
            // rewritten again; values other than "1" or "0" are left as they are.
            if (lnkShen.Text == "0")
            {
                lnkShen.Text = "未审核";
            }
            if (lnkTui.Text == "0")
            {
                lnkTui.Text = "未推荐";
            }

            // This follows the same pattern: after "0" becomes 未推荐, this test fails, so only a raw
            // "1" turns into 已推荐.
            if (lnkTui.Text == "1")
            {
                lnkTui.Text = "已推荐";
            }
        }
    }
}
