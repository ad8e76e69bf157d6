/*
 * Lists administrator accounts in a GridView and handles its delete, edit, cancel-edit and update
 * events. Each handler calls YXAdmin and then rebinds the grid from Select_AdminList. Page_Load
 * first runs the YX_Admin login check and, when it fails, sends the parent frame to the admin
 * index. It binds only on the first request, so postback events work on the grid's view state.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;


public partial class Admin_Admin_Member_Admin_Manage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../Admin/index.aspx';</script>");
            // Ends the response so no grid is rendered when the login check fails.
            Response.End();
        }
        if (!Page.IsPostBack)
        {
            Bind_AdminList();
        }
    }
    public void Bind_AdminList()
    {
        admin_list.DataSource = YXAdmin.Select_AdminList();
        // Setting the key before DataBind fills DataKeys, which delete and update index by
        // e.RowIndex to get each row's id.
        admin_list.DataKeyNames = new string[] { "id" };
        admin_list.DataBind();
    }

    protected void admin_list_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        for (int i = 0; i < admin_list.Rows.Count; i++)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Saves the current colour in the script variable c so onmouseout can restore it.
                e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#BDDBFF'");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            }
        }
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Rows in edit mode are skipped, so cell 7 is cast to LinkButton only while it shows
            // the delete link; the confirm prompt quotes cell 0's text.
            if (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate)
            {
                ((LinkButton)e.Row.Cells[7].Controls[0]).Attributes.Add("onclick", "javascript:return confirm('你确认要删除：\"" + e.Row.Cells[0].Text + "\"吗?')");

            }

        }
    }
    protected void admin_list_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        YXAdmin.Delete_Admin(admin_list.DataKeys[e.RowIndex].Value.ToString());
        Bind_AdminList();
    }
    protected void admin_list_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // Rebinding after setting EditIndex renders that row with TextBoxes; setting -1 on cancel
        // returns every row to read-only.
        admin_list.EditIndex = e.NewEditIndex;
        Bind_AdminList();
    }
    protected void admin_list_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        admin_list.EditIndex = -1;
        Bind_AdminList();
    }
    protected void admin_list_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // Checks the trimmed name in cell 0's first control: a name of 3 or 27 characters triggers
        // the alert, and one of 4 passes.
        if (((TextBox)admin_list.Rows[e.RowIndex].Cells[0].Controls[0]).Text.ToString().Trim().Length > 26 || ((TextBox)admin_list.Rows[e.RowIndex].Cells[0].Controls[0]).Text.ToString().Trim().Length < 4)
        {
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "updateadmin", "<script language='javascript'>alert('请输入管理员名称在4到25个字符之间！'); </script>");
        }
        else
        {
            YXAdmin.Update_AdminNameOrPass(admin_list.DataKeys[e.RowIndex].Value.ToString(), ((TextBox)admin_list.Rows[e.RowIndex].Cells[0].Controls[0]).Text.ToString().Trim(), ((TextBox)admin_list.Rows[e.RowIndex].FindControl("admin_password")).Text);
            // EditIndex is reset only after a successful update, so a rejected name leaves the row
            // in edit mode after the rebind below.
            admin_list.EditIndex = -1;
        }
        Bind_AdminList();
    }


}
