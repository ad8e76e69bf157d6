/*
 * Lets a member manage house purchase-request listings in a grid. On load it hands the grid and
 * Label6 to a helper and sets the master page's title label. A header checkbox flips every row's
 * checkbox. The save link writes each row's chosen publish-day count to YX_QiuGou by that row's
 * data key, then rebinds the grid if any row had a choice.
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

public partial class Member_Member_User_YX_ManagerRequestSale : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        TuPianChuLi.BindGridView BGV = new TuPianChuLi.BindGridView();
        BGV.tishi(GridView1, Label6);
        ((Label)Master.FindControl("Label1")).Text = "房屋求购信息管理";
    }
    /// <summary>
    /// GridView再次绑定，用于翻页
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Only the page index is set here; the grid gets its rows again from its data source
        // control.
        GridView1.PageIndex = e.NewPageIndex;//GridView1由数据源控件绑定
    }
    /// <summary>
    /// GridView单选按扭
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox cb;
        foreach (GridViewRow gr in GridView1.Rows)
        {
            cb = (CheckBox)(gr.Cells[0].FindControl("CheckBox1"));
            // Each row's state is inverted rather than set to match the header, so a row that was
            // already checked becomes unchecked.
            if (cb.Checked != true)
            {
                cb.Checked = true;
            }
            else
            {
                cb.Checked = false;
            }
        }
    }
    /// <summary>
    /// 保存设置
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        SqlConnection sqlConn = new SqlConnection(YXSQL.SQLConnString);
        try
        {
            sqlConn.Open();
        }
        catch (Exception ex)
        {
            Response.Write("<script>alert('打开数据库连接失败，详细信息:" + ex.Message.ToString() + "');</script>");
        }
        bool saved = false;
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            DropDownList DDL = (DropDownList)GridView1.Rows[i].Cells[7].FindControl("DropDownList1");//发布天数下拉框
            int BaoCunCishu;
            // Rows left at the "选择" placeholder are skipped. Otherwise the chosen value is parsed
            // as a day count, so "30" becomes 30.
            if (DDL.SelectedValue != "选择")
            {
                BaoCunCishu = Convert.ToInt32(DDL.SelectedValue);
                SqlCommand sqlCmd = new SqlCommand("update YX_QiuGou set CS_PublishDay=@CS_PublishDay where CS_ID=@CS_ID", sqlConn);
                sqlCmd.Parameters.AddWithValue("@CS_PublishDay", BaoCunCishu);
                // DataKeys[i] pairs with Rows[i], so only rows on the current grid page are
                // updated.
                sqlCmd.Parameters.AddWithValue("@CS_ID", Convert.ToString(GridView1.DataKeys[i].Value));
                try
                {
                    sqlCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Response.Write("<script>alert('对数据库的操作失败，详细信息:" + ex.Message.ToString() + "');</script>");
                }
                // This marks that at least one row had a day count selected.
                saved = true;
            }
        }
        sqlConn.Close();
        if (saved)
        {
            // Rebinding reloads the grid so it shows the stored values.
            GridView1.DataBind();
        }
    }
}
