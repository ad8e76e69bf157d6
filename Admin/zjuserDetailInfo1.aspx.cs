/*
 * Edits one YX_AgencyCompanyRegInfo record chosen by the id query value, following the same load,
 * gather and update flow as userDetailInfo but keyed by AC_ACID. On first load the record is
 * joined to its PerGradeManage grade by AC_Type, and the check and fee controls are hidden when
 * the grade does not require them. Button1_Click collects the edits, shop name included, into a
 * Hashtable that update turns into a parameterized UPDATE. getString is exposed through AjaxPro
 * for client script.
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
public partial class Admin_zjuserDetailInfo1 : System.Web.UI.Page
{
protected void Page_Load(object sender, EventArgs e)
{
    AjaxPro.Utility.RegisterTypeForAjax(typeof(Admin_zjuserDetailInfo1));
    if (!IsPostBack)
    {
        // The using block disposes the reader; the inner join yields no row when AC_Type names no
        // grade.
        using (SqlDataReader reader = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select * from YX_AgencyCompanyRegInfo inner join PerGradeManage on PerGradeManage.gradename=YX_AgencyCompanyRegInfo.AC_Type  where AC_ACID=@id", new SqlParameter("@id", Request.QueryString["id"])))
        while (reader.Read())
        {
            TextBox1.Text = reader["AC_UserName"].ToString();
            TextBox3.Text = reader["AC_Type"].ToString();
            if ((bool)reader["isCheck"])
            {
                CheckBox3.Checked = true;
                CheckBox3.Text="需要审核";
                this.Label5.Text = "需支付:";
                this.TextBox11.Text = reader["Fees"].ToString();
                // CheckBox1 reflects the record's own check flag only when the grade requires
                // checking; otherwise it starts unchecked.
                if ((bool)reader["AC_CheckFlag"])
                {
                    CheckBox1.Checked = true;
                    
                }
            }
            else
            {
                this.CheckBox3.Visible = false;
            }
            // When no fee is required, the fee boxes and amount are hidden, and CheckBox2 was
            // never checked, so a later save writes AC_IsFees as 0.
            if ((bool)reader["isFees"])
            {
                CheckBox4.Checked = true;
                CheckBox4.Text = "需要付费";
                // CheckBox2's caption is set in both branches, so it follows AC_IsFees.
                if ((bool)reader["AC_IsFees"])
                {
                    CheckBox2.Checked = true;
                    this.CheckBox2.Text = "己付费";
                }else
                {
                    this.CheckBox2.Text = "付费";
                }
            }
            else
            {
                this.CheckBox4.Visible =false;
                this.CheckBox2.Visible = false;
                this.Label5.Visible = false;
                this.TextBox11.Visible = false;
            }
           
           
            Label1.Text = reader["AC_RegTime"].ToString();
            Label2.Text = reader["AC_CheckedTime"].ToString();
            Label3.Text = reader["AC_CheckedTime"].ToString();
            Label4.Text = reader["AC_StopSerTime"].ToString();
            TextBox5.Text = reader["AC_ChuShouItems"].ToString();
            TextBox6.Text = reader["AC_ChuZhuItems"].ToString();
            TextBox7.Text = reader["AC_QiuGouItems"].ToString();
            TextBox8.Text = reader["AC_QiuZhuItems"].ToString();
            TextBox10.Text = reader["Validity"].ToString();
            TextBox12.Text = reader["AC_ShopName"].ToString();
            

        }
    }
}

     /// <summary>
     /// Works like userDetailInfo.getString but with its own prefix, and the using block releases
     /// the reader; e.g. names PA, X, PC with prefix P give "PA,PC,".
     /// </summary>
     [AjaxMethod]
    public string getString()
    {
        string str = string.Empty;
        using (SqlDataReader reader = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select gradename from PerGradeManage"))
        while (reader.Read())
        {
            if (reader.GetString(0).StartsWith("中介"))
            {
                str = str + reader.GetString(0) + ",";
            }
        }
        return str;

    }
    /// <summary>
    /// Differs from userDetailInfo.update only in filtering by AC_ACID; an empty Hashtable would
    /// make LastIndexOf return -1 and Remove throw, which Button1_Click avoids by always adding
    /// keys.
    /// </summary>
    protected int update(Hashtable hase, string tableName)
    {
        string str = "set ";
        List<SqlParameter> parms = new List<SqlParameter>();
        foreach (DictionaryEntry entry in hase)
        {
            str = str + entry.Key + "=@" + entry.Key + ",";
            parms.Add(new SqlParameter("@" + entry.Key, entry.Value));

        }

        str = str.Remove(str.LastIndexOf(','));
        string cmdText = "update " + tableName + " " + str + "    where AC_ACID=@id";
        parms.Add(new SqlParameter("@id", Request.QueryString["id"]));

        return sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, cmdText, parms.ToArray());
    }

/// <summary>
/// A blank TextBox2 keeps the stored AC_Password, and the placeholder type text keeps AC_Type;
/// otherwise the password is stored as its MD5 hex hash.
/// </summary>
protected void Button1_Click(object sender, EventArgs e)
{
    Hashtable ht = new Hashtable();
    ht.Add("AC_UserName", cylaRex.Web.WebUtility.DealHtml(this.TextBox1.Text));
    if (!string.IsNullOrEmpty(this.TextBox2.Text))
    {
        ht.Add("AC_Password", System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(this.TextBox2.Text, "md5"));
    }
    if (this.TextBox3.Text != "请选择")
    {
        ht.Add("AC_Type", TextBox3.Text);
    }
    if (CheckBox1.Checked)
    {
        ht.Add("AC_CheckFlag", 1);
    }
    else
    {
        ht.Add("AC_CheckFlag", 0);
    }
    if (CheckBox2.Checked)
    {
        ht.Add("AC_IsFees", 1);
    }
    else
    {
        ht.Add("AC_IsFees", 0);
    }
    // Blank or non-numeric counts throw FormatException, and negative counts are stored as 0.
    ht.Add("AC_ChuShouItems", Convert.ToInt32(TextBox5.Text) > 0 ? Convert.ToInt32(TextBox5.Text) : 0);
    ht.Add("AC_ChuZhuItems", Convert.ToInt32(TextBox6.Text) > 0 ? Convert.ToInt32(TextBox6.Text) : 0);
    ht.Add("AC_QiuGouItems", Convert.ToInt32(TextBox7.Text) > 0 ? Convert.ToInt32(TextBox7.Text) : 0);
    ht.Add("AC_QiuZhuItems", Convert.ToInt32(TextBox8.Text) > 0 ? Convert.ToInt32(TextBox8.Text) : 0);
    ht.Add("AC_ShopName",cylaRex.Web.WebUtility.DealHtml(this.TextBox12.Text));
    // Success is reported only when the UPDATE changes a row, passing this page's URL with the
    // same id.
    if (update(ht, "YX_AgencyCompanyRegInfo") > 0)
    {
        ShowMsg.Show_Msg("修改成功", "zjuserDetailInfo1.aspx?id=" + Request.QueryString["id"]);
    }  
    
}
}
