/*
 * The Flag request value picks the template admin view. "Admin" lists every YX_Template row in dg1
 * on Panel1, "Add" shows the empty form on Panel2, and "Edit" loads the row whose YX_ID is YX_FX
 * into et1–et3 on panel4. Button3 inserts from t1–t3, and Button1 updates the YX_FX row from
 * et1–et3. Button2 applies DropDownList1 to the ticked YX_CH ids: "1" makes them the only selected
 * templates, and "2" deletes them unless one is selected. On success, each button shows a message
 * and returns to Flag=Admin, and Stat turns a flag value into status HTML.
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

public partial class Admin_YX_SitModel_YX_Tempalte : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            // A missing or unknown Flag matches no branch, so all three panels keep their markup
            // visibility.
            if (Request["Flag"] == "Admin")//查询模版
            {
                BindTemplate();
                Panel1.Visible = true;
                Panel2.Visible = false;
                panel4.Visible = false;
            }
            else if (Request["Flag"] == "Add")//增加模版
            {
                Panel2.Visible = true;
                Panel1.Visible = false;
                panel4.Visible = false;
            }
            else if (Request["Flag"] == "Edit")//修改模版
            {
                Exsql.Open();
                // Convert.ToInt16 lets only a number into the SQL text. A null YX_FX becomes 0,
                // and text that is not a number, or is outside the Int16 range, throws before the
                // query runs.
                string sql = "select * from YX_Template where YX_ID=" + Convert.ToInt16(Request["YX_FX"]) + "";
                SqlDataReader dr = Exsql.Re_dr(sql);
                // With no matching row the edit boxes stay empty, but panel4 is still shown.
                if (dr.Read())
                {
                    et1.Text = dr["YX_Template_Name"].ToString();
                    et2.Text = dr["YX_Template_Dir"].ToString();
                    et3.Text = dr["YX_Template_Desc"].ToString();
                }
                dr.Close();
                Exsql.Close();
                panel4.Visible = true;
                Panel2.Visible = false;
                Panel1.Visible = false;
            }
        }
    }
    //管理模版
    protected void Button2_Click(object sender, EventArgs e)
    {
        Exsql.Open();
        try
        {
            // Checkboxes that share the name YX_CH post their values joined by commas, such as
            // "3,7".
            string Check = Request.Form["YX_CH"];
            string str = "";
            if (Check == null || Check == "")
            {
                ShowMsg.Show_Msg("请至少选择一种模板方案！");
                Response.End();
            }
            else
            {
                // The ids are cleaned before being pasted into the IN (...) lists below.
                Check = ToIdList(Check);
                if (DropDownList1.SelectedValue == "1")
                {
                    // All flags are cleared first and then set for the ticked ids. For ticks 3 and
                    // 7, afterwards only rows 3 and 7 have flag 1.
                    string s = "Update YX_Template set YX_Template_SelectedFlag=0";
                    Exsql.YX_ExecSql(s);
                    str = "Update YX_Template set YX_Template_SelectedFlag=1 where YX_ID in (" + Check + ")";
                }
                else if (DropDownList1.SelectedValue == "2")
                {
                    string sqlf = "select count(*) from YX_Template where YX_Template_SelectedFlag=1 and YX_ID in (" + Check + ")";
                    // YX_Execint returns a single value, so the query counts the selected rows
                    // among all the checked ids.
                    int S = Convert.ToInt16(Exsql.YX_Execint(sqlf));
                    // One selected template among the ticked ids is enough to block the whole
                    // delete.
                    if(S>0)
                    {
                        ShowMsg.Show_Msg("选中状态的模板不能删除！");
                        Response.End();
                    }
                    else
                    {
                    str = "delete from YX_Template where YX_ID in (" + Check + ")";
                    }
                }
                else
                {
                    ShowMsg.Show_Msg("请选择模版！");
                }
            }
            Exsql.Open();
            // str holds the update or delete built in the branch above.
            Exsql.YX_ExecSql(str);
            ShowMsg.Show_Msg("操作成功！", "YX_Tempalte.aspx?Flag=Admin");
        }
        catch
        {
        }
        finally
        {
            Exsql.Close();
        }
    }
    //只保留数字编号
    private static string ToIdList(string ids)
    {
        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
        foreach (string part in ids.Split(','))
        {
            int id;
            if (int.TryParse(part.Trim(), out id))
            {
                list.Add(id.ToString());
            }
        }
        return string.Join(",", list.ToArray());
    }
    //绑定模版
    private void BindTemplate()
    {
        Exsql.Open();
        // All template rows are loaded, and the grid binds to the first table of the DataSet.
        string sql = sql = "Select * from YX_Template";
        DataSet myds = new DataSet();
        SqlDataAdapter adp = new SqlDataAdapter(sql, Exsql.con);
        adp.Fill(myds, "Temptab");
        dg1.DataSource = myds.Tables[0].DefaultView;
        dg1.DataBind();
        Exsql.Close();
    }
    //DataGrid样式
    protected void dg1_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemIndex == -1)
        {
            return;
        }
        e.Item.Attributes.Add("bgcolor", "#EFFFDA");
        e.Item.Attributes.Add("onMouseOver=this.style.backgroundColor", "#EDEBEF");
        e.Item.Attributes.Add("onMouseOut=this.style.backgroundColor", "#F6F6F6");
    }
    //模版状态
    public string Stat(int Code)
    {
        String Tim = "";
        if (Code == 1)
        {
            Tim = "<font color=red>选中状态</font>&nbsp<font color=#cccccc>未选种</font>";
        }
        else
        {
            Tim = "<font color=#cccccc>选中状态</font>&nbsp<font color=#cccccc>未选种</font>";
        }
        return Tim;
    }
    //增加模版
    protected void Button3_Click(object sender, EventArgs e)
    {
        Exsql.Open();
        string Ontemp = "insert into YX_Template (YX_Template_Name,YX_Template_Dir,YX_Template_Desc) values (@YX_Template_Name,@YX_Template_Dir,@YX_Template_Desc)";
        SqlCommand cmd = new SqlCommand(Ontemp, Exsql.con);
        cmd.Parameters.Add(new SqlParameter("@YX_Template_Name", SqlDbType.VarChar, 50));
        cmd.Parameters.Add(new SqlParameter("@YX_Template_Dir", SqlDbType.VarChar, 50));
        cmd.Parameters.Add(new SqlParameter("@YX_Template_Desc",SqlDbType.VarChar,50));
        // Values are set by position, so their order must match the Add calls: name, directory,
        // description.
        cmd.Parameters[0].Value = t1.Text.ToString();
        cmd.Parameters[1].Value = t2.Text.ToString();
        cmd.Parameters[2].Value = t3.Text.ToString();
        cmd.ExecuteNonQuery();
        Exsql.Close();
        ShowMsg.Show_Msg("操作成功！", "YX_Tempalte.aspx?Flag=Admin");
    }
    //修改模版
    protected void Button1_Click(object sender, EventArgs e)
    {
        Exsql.Open();
        // The row id comes again from YX_FX in the request, read at click time on the edit
        // postback and passed through Convert.ToInt16 as in Page_Load.
        string U_Template = "update YX_Template set YX_Template_Name=@YX_Template_Name,YX_Template_Dir=@YX_Template_Dir,YX_Template_Desc=@YX_Template_Desc where YX_ID=" + Convert.ToInt16(Request["YX_FX"]) + "";
        SqlCommand cmd = new SqlCommand(U_Template, Exsql.con);
        cmd.Parameters.Add(new SqlParameter("@YX_Template_Name", SqlDbType.VarChar, 50));
        cmd.Parameters.Add(new SqlParameter("@YX_Template_Dir", SqlDbType.VarChar, 50));
        cmd.Parameters.Add(new SqlParameter("@YX_Template_Desc",SqlDbType.VarChar,50));
        cmd.Parameters[0].Value = et1.Text.ToString();
        cmd.Parameters[1].Value = et2.Text.ToString();
        cmd.Parameters[2].Value = et3.Text.ToString();
        cmd.ExecuteNonQuery();
        Exsql.Close();
        ShowMsg.Show_Msg("操作成功！", "YX_Tempalte.aspx?Flag=Admin");
    }
    /// <summary>
    /// Every handler and helper on this page shares this connection wrapper, which each opens and
    /// closes itself.
    /// </summary>
    private YXSQL Exsql = new YXSQL();

}
