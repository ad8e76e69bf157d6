/*
 * Edits one YX_GeRenYH user chosen by the id query value. On first load the user row is joined to
 * its PerGradeManage grade by U_Type = gradename, and the grade's check and fee rules are shown
 * beside the user's own flags and counters. Button1_Click gathers the edits into a Hashtable keyed
 * by column name, and update turns it into a parameterized UPDATE filtered by u_id. getString is
 * exposed through AjaxPro so that client script can fetch grade names.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using AjaxPro;
public partial class Admin_userDetailInfo : System.Web.UI.Page
{



    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, so the AjaxPro client proxy for getString is
        // always registered.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(Admin_userDetailInfo));
   
        if (!IsPostBack)
        {
        // The inner join yields no row for a user whose U_Type names no grade, which leaves the
        // form empty.
        SqlDataReader reader = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select * from YX_GeRenYH inner join PerGradeManage on PerGradeManage.gradename=YX_GeRenYH.U_Type  where u_id=@id", new SqlParameter("@id", Request.QueryString["id"]));
        while (reader.Read())
        {
            this.TextBox1.Text = reader["U_Name"].ToString();
            this.TextBox3.Text = reader["U_Type"].ToString();
            this.TextBox4.Text = reader["U_TureName"].ToString();
            // isCheck and isFees come from the grade, while U_IsCheck and U_IsFees come from the
            // user; each user flag is shown only when the grade requires it, and the fee amount is
            // filled in only inside this isCheck branch.
            if ((bool)reader["isCheck"])
            {
                CheckBox3.Checked = true;
                this.CheckBox3.Text = "需要审核";
                this.Label5.Text = "需支付:";
                this.TextBox11.Text = reader["Fees"].ToString();
                if ((bool)reader["U_IsCheck"])
                {
                    CheckBox1.Checked = true;
               }
            }
            if ((bool)reader["isFees"])
            {
                CheckBox4.Checked = true;
                this.CheckBox4.Text = "需要付费";
                if ((bool)reader["U_IsFees"])
                {
                    CheckBox2.Checked = true;
                    this.CheckBox2.Text = "己付费";
                }
            }
            this.Label1.Text = reader["U_RegDate"].ToString();
            this.Label2.Text = reader["U_CheckedTime"].ToString();
            this.Label3.Text = reader["U_CheckedTime"].ToString();
            this.Label4.Text = reader["U_stopServiceTime"].ToString();
            this.TextBox5.Text = reader["U_UseItems"].ToString();
            this.TextBox6.Text = reader["U_ChuZhuItems"].ToString();
            this.TextBox7.Text = reader["U_QiuGouItems"].ToString();
            this.TextBox8.Text = reader["U_QiuZhuItems"].ToString();
            this.TextBox10.Text = reader["Validity"].ToString();
           
        }
        reader.Close();
        }

    }
/// <summary>
/// A blank TextBox2 leaves U_Pwd out, which keeps the stored password; otherwise the password is
/// stored as its MD5 hex hash. The placeholder type text likewise leaves U_Type out.
/// </summary>
protected void Button1_Click(object sender, EventArgs e)
{
    Hashtable ht = new Hashtable();
    ht.Add("U_Name", cylaRex.Web.WebUtility.DealHtml(this.TextBox1.Text));
    if (!string.IsNullOrEmpty(this.TextBox2.Text))
    {
      ht.Add("U_Pwd", System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(this.TextBox2.Text, "md5"));
    }
    if (this.TextBox3.Text!="请选择")
    {
        ht.Add("U_Type", TextBox3.Text);
    }
    if (CheckBox1.Checked)
    {
        ht.Add("U_IsCheck", 1);
    }
    else
    {
        ht.Add("U_IsCheck", 0);
    }
    if (CheckBox2.Checked)
    {
        ht.Add("U_IsFees", 1);
    }
    else
    {
        ht.Add("U_IsFees", 0);
    }
    // Convert.ToInt32 throws FormatException on blank or non-numeric text; negative values are
    // clamped, so "-3" stores 0 and "5" stores 5.
    ht.Add("U_UseItems", Convert.ToInt32(TextBox5.Text) > 0 ? Convert.ToInt32(TextBox5.Text) : 0);
    ht.Add("U_ChuZhuItems", Convert.ToInt32(TextBox6.Text) > 0 ? Convert.ToInt32(TextBox6.Text) : 0);
    ht.Add("U_QiuGouItems", Convert.ToInt32(TextBox7.Text) > 0 ? Convert.ToInt32(TextBox7.Text) : 0);
    ht.Add("U_QiuZhuItems", Convert.ToInt32(TextBox8.Text) > 0 ? Convert.ToInt32(TextBox8.Text) : 0);
    // The message appears only when at least one row changed.
    if (update(ht, "YX_GeRenYH") > 0)
    {
        ShowMsg.Show_Msg("修改成功","userDetailInfo.aspx?id="+Request.QueryString["id"]);
    }  
}

     /// <summary>
     /// Returns the matching grade names joined with a trailing comma, e.g. names PA, X, PC with
     /// prefix P give "PA,PC,"; no match gives an empty string.
     /// </summary>
     [AjaxMethod]
    public string getString()
    {
        string str = string.Empty;
        SqlDataReader reader = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction,CommandType.Text,"select gradename from PerGradeManage");
        while (reader.Read())
        {
            if (reader.GetString(0).StartsWith("个人"))
            {
                str = str + reader.GetString(0) + ",";
            }
        }
        reader.Close();
        return str;

    }
    protected int update(Hashtable hase, string tableName)
    {
        string str = "set ";
        List<SqlParameter> parms = new List<SqlParameter>();
        foreach (DictionaryEntry entry in hase)
        {
            str = str + entry.Key + "=@" + entry.Key + ",";
            parms.Add(new SqlParameter("@" + entry.Key, entry.Value));

        }

        // Remove with one argument cuts from the last comma to the end, which is just the trailing
        // comma; the where clause reuses the id from the query string.
        str = str.Remove(str.LastIndexOf(','));
        string cmdText = "update " + tableName + " " + str + "    where u_id=@id";
        parms.Add(new SqlParameter("@id", Request.QueryString["id"]));

        return sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction,CommandType.Text,cmdText,parms.ToArray());
    }

}
