/*
 * Lets the logged-in personal user edit the mobile phone, email and real-name fields. The first
 * load reads the YX_GeRenYH row named by Session["Gerenadmin"] into the text boxes and stores its
 * U_ID in ViewState, so Button1_Click on a postback can still find it. Button1_Click writes the
 * three boxes back as SQL parameters, keyed by that U_ID.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using cylaRex.BLL;
using System.Data.SqlClient;

public partial class Member_Member_AgentPepole_XiuGaiInfo : System.Web.UI.Page
{
    private int U_id
    {
        // Returns 0 when nothing was stored, for example when no row matched, and the update then
        // targets U_ID 0.
        get { return ViewState["U_id"] == null ? 0 : (int)ViewState["U_id"]; }
        set { ViewState["U_id"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Loading only on the first request keeps a postback from overwriting what the user typed
        // before Button1_Click reads the boxes.
        if (!IsPostBack)
        {
            string admin = Session["Gerenadmin"].ToString();
            string sql = "select * from YX_GeRenYH where U_Name='" + admin.Replace("'", "''") + "'";
            YX_Building bll = new YX_Building();
            SqlDataReader dr = bll.Dr(sql);
            if (dr.Read())
            {
                TextBox1.Text = dr["U_Name"].ToString();
                TextBox2.Text = dr["U_MobilePhone"].ToString();
                TextBox3.Text = dr["U_Email"].ToString();
                TextBox4.Text = dr["U_TureName"].ToString();
                U_id = Convert.ToInt32(dr["U_ID"]);
            }
            dr.Close();
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox2.Text.ToString(), "md5");
        string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        using (SqlConnection conn = new SqlConnection(connectionString))
        {
        conn.Open();
        SqlCommand cmd = new SqlCommand("update YX_GeRenYH set U_MobilePhone=@U_MobilePhone,U_Email=@U_Email,U_TureName=@U_TureName where U_ID=" + U_id + "", conn);
        cmd.Parameters.AddWithValue("@U_MobilePhone", TextBox2.Text.ToString());
        cmd.Parameters.AddWithValue("@U_Email", TextBox3.Text.ToString());
        cmd.Parameters.AddWithValue("@U_TureName", TextBox4.Text.ToString());
        cmd.ExecuteNonQuery();
        }
        // The alert confirms the change, then reloads the parent frame at Default.aspx.
        Response.Write("<script>alert('修改成功');window.parent.location.href='Default.aspx';</script>");
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // TextBox1, which holds U_Name, is not cleared.
        TextBox2.Text = "";
        TextBox3.Text = "";
        TextBox4.Text = "";
    }

}
