/*
 * Adds an administrator account after the same YX_Admin login check used by the other admin pages.
 * On a valid submit, it passes the name and password boxes to YXAdmin.Insert_Admin. It then turns
 * the integer result into a single alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Admin_Admin_Member_YX_AddAdmin : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../Admin/index.aspx';</script>");
            Response.End();
        }
    }
    protected void add_admin_Click(object sender, EventArgs e)//添加管理员
    {
        // When any validator on the page fails, nothing is inserted and no alert is registered.
        if (Page.IsValid)
        {
            int addnum;
            addnum = YXAdmin.Insert_Admin(add_adminname.Text.ToString(), add_adminpassword.Text.ToString());
            // Every branch registers its script under the same key "addadmin", and only one branch
            // runs per click.
            switch (addnum)
            {
                // A result of 0 prompts the user to enter both a name and a password.
                case 0:
                    {
                        Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "addadmin", "<script language='javascript'>alert('请输入管理员名称和密码！');</script>");
                    }; break;
                case 1:
                    {
                        // A result of 1 means the account was added; both boxes are then cleared,
                        // and the message asks for permissions to be assigned next.
                        Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "addadmin", "<script language='javascript'>alert('添加管理员成功！请为之指定权限！');</script>");
                        add_adminname.Text = "";
                        add_adminpassword.Text = "";
                    }; break;
                case -1:
                    {
                        // A result of -1 reports that the name already exists.
                        Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "addadmin", "<script language='javascript'>alert('对不起！添加管理员失败！该名称已经存在,请另换一个！');</script>");
                    }; break; 
                // Any other result gets a generic failure alert.
                default:
                    {
                        Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "addadmin", "<script language='javascript'>alert('添加管理员失败，未知的异常错误！');</script>");

                    }
                    break;
            }
    }
    }
}
