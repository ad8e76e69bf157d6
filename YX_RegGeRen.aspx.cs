/*
 * Registers personal users against member grades kept in PerGradeManage. On first load the grade
 * list is filled with rows that have gradeType 1 and isReg 1. A server validator rejects names
 * that BindGridView.reguser flags. On a valid submit that passes publishCheck, the chosen grade's
 * isReg flag is read again. Only if it is set is the user inserted with an MD5 password hash and
 * given a service period from the grade's Validity days.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using TuPianChuLi;

public partial class YX_RegGeRen : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Title = "个人用户注册--示例：专业房产门户网站方案提供商";
        if (!IsPostBack)
        {
            RadioButtonList2.TextAlign = TextAlign.Right;
            // Each radio item shows the grade name and carries the grade id as its value, but the
            // submit path looks grades up by the displayed name, not this id.
            SqlDataReader reader = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select id,gradename from PerGradeManage where gradeType=1 and isReg=1", null);
            while (reader.Read())
            {
                RadioButtonList2.Items.Add(new ListItem(reader.GetString(1), reader["id"].ToString()));
            }
            reader.Close();
        }
    }
    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {
        BindGridView srd = new BindGridView();
        // A true result from reguser fails validation, which makes Page.IsValid false so
        // ImageButton1_Click skips the insert.
        if (srd.reguser(TextBox1.Text.Trim()))
        {
            args.IsValid = false;//不验证通过

        }
        else
        {
            args.IsValid = true;
        }

    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string username = TextBox1.Text.Trim();//得到用户名
        // The password is trimmed before hashing, so leading or trailing spaces never form part of
        // the stored hash.
        string pwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox2.Text.Trim(), "MD5");//使用MD5进行加密
        string sex = RadioButtonList1.SelectedValue;//得到性别
        string tname = TextBox4.Text.Trim();
        string mobilephone = TextBox5.Text.Trim();
        string email = TextBox6.Text.Trim();
        if (Page.IsValid)
        {
            SqlConnection sqlconn = new SqlConnection(YXSQL.SQLConnString);
            try
            {
                sqlconn.Open();
            }
            catch
            {
                Response.Write("<script>alert('数据库连接失败！');</script>");
            }

            BindGridView srd = new BindGridView();
            // publishCheck on YX_GeRenYH gates every registration, and when it returns false only
            // the limit message at the end is shown.
            if (srd.publishCheck("YX_GeRenYH"))
            {
                bool isreg = false; //注册开关
                string str = "select isReg from PerGradeManage where gradename=@gradename";
                // The grade is matched by its text. If several rows share that name the last one
                // read sets isreg, and if none matches isreg stays false and registration is
                // refused.
                SqlDataReader reader = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, str, new SqlParameter[] { new SqlParameter("@gradename", RadioButtonList2.SelectedItem.Text) });
                while (reader.Read())
                {
                    isreg = reader.GetBoolean(0);
                }
                reader.Close();
                if (isreg)
                {
                    //如果开关打开，允许注册
                    SqlCommand sqlcomm = new SqlCommand("insert into YX_GeRenYH(U_Name,U_Pwd,U_Sex,U_TureName,U_MobilePhone,U_Email,U_Type) values(@U_Name,@U_Pwd,@U_Sex,@U_TureName,@U_MobilePhone,@U_Email,@U_Type)", sqlconn);
                    sqlcomm.Parameters.AddWithValue("@U_Name", username);
                    sqlcomm.Parameters.AddWithValue("@U_Pwd", pwd);
                    sqlcomm.Parameters.AddWithValue("@U_Sex", sex);
                    sqlcomm.Parameters.AddWithValue("@U_TureName", tname);
                    sqlcomm.Parameters.AddWithValue("@U_MobilePhone", mobilephone);
                    sqlcomm.Parameters.AddWithValue("@U_Email", email);
                    sqlcomm.Parameters.AddWithValue("@U_Type", RadioButtonList2.SelectedItem.Text);
                    try
                    {
                        sqlcomm.ExecuteNonQuery();
                        //服务期从注册时起，按会员等级的有效天数计算
                        SqlCommand period = new SqlCommand("update YX_GeRenYH set U_CheckedTime=getdate(),U_stopServiceTime=dateadd(day,(select Validity from PerGradeManage where gradename=@U_Type),getdate()) where U_Name=@U_Name", sqlconn);
                        period.Parameters.AddWithValue("@U_Type", RadioButtonList2.SelectedItem.Text);
                        period.Parameters.AddWithValue("@U_Name", username);
                        period.ExecuteNonQuery();

                        Response.Write("<script>alert('注册成功，请到前台登录！');window.location='Index.aspx';</script>");
                    }
                    catch
                    {
                        Response.Write("<script>alert('抱歉，向数据库中提交数据时出错，请重新注册！');</script>");
                    }
                    finally
                    {
                        sqlconn.Close();
                    }
                }
                else
                {
                    // The connection is closed here and in the else branch below because only the
                    // insert path reaches the finally block that closes it.
                    sqlconn.Close();
                    ShowMsg.Show_Msg("很抱歉," + RadioButtonList2.SelectedItem.Text + ">>暂停注册", "YX_RegGeRen.aspx");
                    return;
                }

            }
            else
            {
                sqlconn.Close();
                ShowMsg.Show_Msg("对不起，测试版本限制个人用户的注册数量最多为50名，如果您要想投入商业使用，请联系购买正版！联系电话：000-00000000。官方网站：http://house.example");
            }
        }
    }
}
