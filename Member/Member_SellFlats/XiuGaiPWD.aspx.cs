/*
 * Lets a signed-in building account change its password. Page_Load loads the session user's row,
 * shows its username and name, and keeps the stored hash in fields. It reruns on every postback
 * before the button handlers, so those fields are fresh when Button1_Click runs. Button1_Click
 * compares the MD5 hash of the old-password box with that hash, then saves the new hash.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class Member_Member_SellFlats_XiuGaiPWD : System.Web.UI.Page
{
    int bu_id;
    string oldpwd;
    protected void Page_Load(object sender, EventArgs e)
    {
        if ((Session["admin"] == null) || (Session["adminid"] == null))
        {
            Response.Redirect("../../logion.aspx");
        }
        string strName = Session["admin"].ToString();

        bu_id = Convert.ToInt32(Session["adminid"]);
        // Single quotes are doubled so the user name stays inside the SQL string literal.
        string str = "select * from YX_Building where BU_Username='" + strName.Replace("'", "''") + "'";

        cylaRex.BLL.YX_Building lp = new cylaRex.BLL.YX_Building();
        System.Data.SqlClient.SqlDataReader dr = lp.Dr(str);

        if (dr.Read())
        {

            TextBox1.Text = dr["bu_username"].ToString();
            Label1.Text = dr["BU_name"].ToString();
            oldpwd = dr["BU_Pwd"].ToString();
        }

        dr.Close();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid)
            return;
        if (FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox4.Text.ToString(), "md5") != oldpwd)
        {
            Response.Write("<script>alert('原密码错误！');</script>");
            return;
        }
        string strpwd = FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox2.Text.ToString(), "md5");
        cylaRex.BLL.YX_Building lp = new cylaRex.BLL.YX_Building();

        lp.UpdateBuilInfo(bu_id, strpwd);
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Only the two new-password boxes are cleared; the old-password box keeps its text.
        TextBox2.Text = "";
        TextBox3.Text = "";
    }
}
