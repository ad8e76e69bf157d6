/*
 * Edits one agency-company registration identified by the query id, which matches AC_ACID.
 * Page_Load registers the page with AjaxPro so the browser can call getString. On the first GET it
 * reads the registration joined to its PerGradeManage grade to fill the form. The grade's isCheck
 * and isFees flags decide whether the review and payment controls are shown. Button1_Click gathers
 * the edited fields into a Hashtable keyed by column name, and update turns it into one
 * parameterized UPDATE for the same id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using cylaRex.Web;
using AjaxPro;

public partial class Admin_zjuserDetailInfo : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {
        //所有ajax处理的方法必须注册,该方法必须是public
        AjaxPro.Utility.RegisterTypeForAjax(typeof(Admin_zjuserDetailInfo));
        if (!IsPostBack)
        {
            //绑定经纪人信息
            string sql = "select * from YX_AgencyCompanyRegInfo inner join PerGradeManage on PerGradeManage.gradename=YX_AgencyCompanyRegInfo.AC_Type  where AC_ACID=@id";

            // A missing id is sent as DBNull, so the query returns no rows and the form stays
            // empty. The reader is disposed after the while loop.
            using (SqlDataReader sdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@id", (object)this.Request.QueryString["id"] ?? DBNull.Value) }))

            while (sdr.Read())
            {
                TextBox1.Text = sdr["AC_UserName"].ToString();
                TextBox3.Text = sdr["AC_Type"].ToString();

                // The casts need non-NULL bit columns. isCheck comes from the grade, and
                // AC_CheckFlag from the registration.
                if ((bool)sdr["isCheck"])
                {
                    this.CheckBox3.Checked = true;
                    this.CheckBox3.Text = "需要审核";
                    Label5.Text = "需支付:";
                    TextBox11.Text = sdr["Fees"].ToString();
                    if ((bool)sdr["AC_CheckFlag"])
                    {
                        this.CheckBox1.Checked = true;
                    }
                

              }
              else
              {
                  this.CheckBox3.Visible = false;
                  this.CheckBox1.Visible = false;
              }
               
                // When the grade has no fee, the payment checkboxes and the amount label and box
                // are hidden.
                if ((bool)sdr["isFees"])
                {
                    this.CheckBox4.Checked = true;
                    this.CheckBox4.Text = "需要付费";
                    if ((bool)sdr["AC_IsFees"])
                    {
                        CheckBox2.Checked=true;
                        CheckBox2.Text = "己付费";
                    }
                    else
                    {
                        CheckBox2.Text = "付费";
                    }
                }
                else
                {
                    this.CheckBox4.Visible = false;
                    this.CheckBox2.Visible = false;
                    this.Label5.Visible = false;
                    this.TextBox11.Visible = false;
                }
                
                Label1.Text = sdr["AC_RegTime"].ToString();
                Label2.Text = sdr["AC_CheckedTime"].ToString();
                Label3.Text = sdr["AC_CheckedTime"].ToString();
                Label4.Text = sdr["AC_StopSerTime"].ToString();
                TextBox5.Text = sdr["AC_ChuShouItems"].ToString();
                TextBox6.Text = sdr["AC_ChuZhuItems"].ToString();
                TextBox7.Text = sdr["AC_QiuGouItems"].ToString();
                TextBox8.Text = sdr["AC_QiuZhuItems"].ToString();
                TextBox10.Text = sdr["Validity"].ToString();
                TextBox12.Text = sdr["AC_ShopName"].ToString();
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Hashtable CN = new Hashtable();
        CN.Add("AC_UserName", WebUtility.DealHtml(TextBox1.Text));
        // A blank password leaves the key out, so the stored password column is not changed.
        if (!string.IsNullOrEmpty(TextBox2.Text))
        {
            CN.Add("AC_Password", FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox2.Text, "md5"));
        }
        // 请选择 is the placeholder text; when it is still shown, AC_Type is left unchanged.
        if (TextBox3.Text !="请选择")
        {
            CN.Add("AC_Type", TextBox3.Text);
        }
        if (this.CheckBox1.Checked)
        {
            CN.Add("AC_CheckFlag", 1);
        }
        else
        {
            CN.Add("AC_CheckFlag", 0);
        }
        if (this.CheckBox2.Checked)
        {
            CN.Add("AC_IsFees", 1);
        }
        else
        {
            CN.Add("AC_IsFees", 0);
        }
        // int.Parse throws on empty or non-numeric text; negative counts become 0, so "-3" stores
        // 0 and "5" stores 5.
        CN.Add("AC_ChuShouItems", int.Parse(TextBox5.Text) > 0 ? int.Parse(TextBox5.Text): 0);
        CN.Add("AC_ChuZhuItems", int.Parse(TextBox6.Text) > 0? int.Parse(TextBox6.Text): 0);
        CN.Add("AC_QiuGouItems", int.Parse(TextBox7.Text) > 0 ? int.Parse(TextBox7.Text) : 0);
        CN.Add("AC_QiuZhuItems", int.Parse(TextBox8.Text) > 0? int.Parse(TextBox8.Text): 0);
        CN.Add("AC_ShopName", WebUtility.DealHtml(TextBox12.Text));
        
        // update returns the affected row count; 0, as for an unknown id, shows no message.
        if (update(CN, "YX_AgencyCompanyRegInfo") > 0)
        {
            ShowMsg.Show_Msg("修改成功", "zjuserDetailInfo1.aspx?id=" + this.Request.QueryString["id"]);
        }
    }
    /// <summary>
    /// Returns every grade name starting with 中介, each followed by a comma: grades A and B give
    /// "A,B,". No match gives an empty string.
    /// </summary>
    [AjaxMethod]
    public string getString()
    {
        string roles = string.Empty;

        using (SqlDataReader sdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select gradename from PerGradeManage", null))

        while (sdr.Read())
        {
            if ((sdr.GetString(0)).StartsWith("中介"))
            {
                roles = roles + sdr.GetString(0) + ",";                
            }
        }
        return roles;
    }

    protected int update(Hashtable hase, string tableName)
    {
        string tempStr = "set ";
        List<SqlParameter> parms = new List<SqlParameter>();
        foreach (DictionaryEntry HashKey in hase)
        {
            tempStr = tempStr + HashKey.Key + "=@" + HashKey.Key + ",";
            parms.Add(new SqlParameter("@" + HashKey.Key, HashKey.Value));
        }
        // Cuts the trailing comma left by the loop.
        tempStr = tempStr.Remove(tempStr.LastIndexOf(','));
        string mystr = "update " + tableName + " " + tempStr + "    where AC_ACID=@AC_ACID";
        parms.Add(new SqlParameter("@AC_ACID", (object)this.Request.QueryString["id"] ?? DBNull.Value));

        return sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, mystr, parms.ToArray());
    } 
    }
