/*
 * Manages the rows of YX_CMSModel that belong to one channel. On the first request, the query
 * value YX_FS picks one of three panels: "Add" shows an empty form with a channel list, "Edit"
 * loads one row by YX_ID into the edit form, and any other value lists the channel's models in
 * dg1. Button1_Click inserts a row, Button3_Click updates the row named by YX_ID, and
 * Button2_Click deletes the rows whose ids are posted as YX_CH. Each handler then sends the
 * browser back to the list for its channel. Every database step shares the one Exc_sql instance,
 * which each method opens at its start.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Admin_YX_SitModel_YX_channel_SitModel : System.Web.UI.Page
{
    /// <summary>
    /// One connection wrapper shared by every handler on this page; each method opens it itself
    /// before using Exc_sql.con.
    /// </summary>
    YXSQL Exc_sql = new YXSQL();
    /// <summary>
    /// Supplies TemplateID(), which both filters the model list and is stored on inserted rows, so
    /// listed rows and new rows use the same template value.
    /// </summary>
    CylaRexCMS Cms = new CylaRexCMS();

    protected void Page_Load(object sender, EventArgs e)
    {
        // This check runs on every request, postbacks included; on failure the script moves the
        // parent frame to the admin login and Response.End stops all further page processing.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }

        string YX_ID = Request["YX_ID"];
        if (!IsPostBack)
        {
            if (!DenyFunction.IsCheckedLogin("YX_Admin"))
            {
                Response.Redirect("../admin/channel/index.aspx");
            }
            // The channel id from the URL is kept in hidden fields so it survives postbacks;
            // Button3_Click later reads HiddenField2 for both the update and the redirect.
            HiddenField1.Value = Request["ChannelID"];
            HiddenField2.Value = Request["ChannelID"];
            if (Request.QueryString["YX_FS"] == "Add")
            {
                // Add mode binds the channel list into DropDownList4, whose selected value becomes
                // the new row's ChannelID in Button1_Click.
                bindDropdownlist(DropDownList4);
                Panel1.Visible = false;
                Panel2.Visible = true;
                Panel3.Visible = false;
                return;
            }
            else if (Request.QueryString["YX_FS"] == "Edit")
            {
                HiddenField2.Value = Request["ChannelID"];
                bindDropdownlist(DropDownList5);
                CleanString.Check_num(YX_ID);
                Panel1.Visible = false;
                Panel2.Visible = false;
                Panel3.Visible = true;
                Exc_sql.Open();
                // Convert.ToInt16 parses the id before it is joined into the SQL text, so only a
                // value from -32768 to 32767 gets through; any other text throws here.
                string strsql = "select * from YX_CMSModel where YX_ID=" + Convert.ToInt16(YX_ID);
                SqlDataReader dr = Exc_sql.Re_dr(strsql);
                try
                {
                    if (dr.Read())
                    {
                        // Columns 2, 3 and 5 are read by position, so these lines depend on the
                        // column order of YX_CMSModel.
                        TextBox1.Text = dr[2].ToString();
                        DropDownList3.SelectedValue = dr[3].ToString();
                        DropDownList5.SelectedValue = Request["ChannelID"];
                        TextBox5.Text = dr["YX_CMSSM"].ToString();
                        TextBox4.Text = dr[5].ToString();
                        DropDownList4.SelectedIndex = Convert.ToInt16(dr["ChannelID"]);

                    }
                }
                catch { }
                finally
                {
                    dr.Close();
                    Exc_sql.Close();
                }
            }
            else
            {
                Panel1.Visible = true;
                Panel2.Visible = false;
                Panel3.Visible = false;
                bind();
            }
        }
    }

    //绑定模型列表
    private void bind()
    {
        
            try
            {
                Exc_sql.Open();
                // The list shows only rows whose template matches the current TemplateID() and
                // whose ChannelID equals the URL's ChannelID.
                string strsql = "select * from YX_CMSModel where YX_TemplateType=" + Cms.TemplateID() + " and ChannelID="+Convert.ToInt16(Request["ChannelID"]);
                SqlDataAdapter da = new SqlDataAdapter(strsql,Exc_sql.con);
                DataSet ds = new DataSet();
                da.Fill(ds, "CMS_1");
                dg1.DataSource = ds.Tables["CMS_1"].DefaultView;
                // Page-level DataBind binds every control on the page, dg1 included.
                this.DataBind();
            }
            catch { }
            finally
            {
                Exc_sql.Close();   
            }
    }
    //模型列表绑定
    protected void dg1_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
    }


    //模型列表删除
    protected void Button2_Click(object sender, EventArgs e)
    {
        Exc_sql.Open();
        // YX_CH holds the posted checkbox values as one comma-separated string, for example
        // "4,9,15".
        string YX_CH=Request.Form["YX_CH"];
        string strsql="";
        // SafeIdList rebuilds the id list from integers only, e.g. "4, x,9" becomes "4,9" inside
        // the IN clause.
        strsql="delete from YX_CMSModel where YX_ID in ("+SafeIdList(YX_CH)+")";
        Exc_sql.YX_ExecSql(strsql);
       Response.Redirect("YX_channel_SitModel.aspx?ChannelID=" + Request["ChannelID"]);
        Exc_sql.Close();
    }

    /// <summary>
    /// Splits the input on commas, trims each part and keeps only the parts that int.TryParse
    /// accepts, re-printed with ToString; null input gives "". Example: " 7 ,abc,-2" gives "7,-2".
    /// </summary>
    private static string SafeIdList(string ids)
    {
        if (ids == null)
            return "";
        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
        foreach (string part in ids.Split(','))
        {
            int id;
            if (int.TryParse(part.Trim(), out id))
                list.Add(id.ToString());
        }
        return string.Join(",", list.ToArray());
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        string YX_Name = YX_fcname.Text.ToString();
        string YX_Type = DropDownList2.SelectedValue.ToString();
        string YX_Tiem = TextBox2.Text;
        string YX_Content = content1.Value;
        try
        {
            string ss="insert into YX_CMSModel (YX_CMSModelName,YX_CMSType,YX_CMSSM,YX_CMSContent,YX_TemplateType,ChannelID) values (@YX_CMSModelName,@YX_CMSType,@YX_CMSSM,@YX_CMSContent,@YX_TemplateType,@ChannelID)";
        	Exc_sql.Open();
            SqlCommand mycom = new SqlCommand(ss, Exc_sql.con);
            mycom.Parameters.Add(new SqlParameter("@YX_CMSModelName",SqlDbType.VarChar,50));
            mycom.Parameters["@YX_CMSModelName"].Value=YX_Name;
            mycom.Parameters.Add(new SqlParameter("@YX_CMSType",SqlDbType.VarChar,50));
            mycom.Parameters["@YX_CMSType"].Value=YX_Type;
            mycom.Parameters.Add(new SqlParameter("@YX_CMSSM",SqlDbType.VarChar,50));
            // The text from TextBox2 is stored in the YX_CMSSM column.
            mycom.Parameters["@YX_CMSSM"].Value=YX_Tiem;
            mycom.Parameters.Add(new SqlParameter("@YX_CMSContent",SqlDbType.Text));
            mycom.Parameters["@YX_CMSContent"].Value=YX_Content;
            mycom.Parameters.Add(new SqlParameter("@YX_TemplateType",SqlDbType.SmallInt));
            mycom.Parameters["@YX_TemplateType"].Value=Cms.TemplateID();
            mycom.Parameters.Add(new SqlParameter("@ChannelID",SqlDbType.SmallInt));
            // ChannelID comes from the channel picked in the Add form, and the redirect below
            // returns to that channel's list.
            mycom.Parameters["@ChannelID"].Value = DropDownList4.SelectedValue;
            mycom.ExecuteNonQuery();
            Response.Write("<script>alert('操作成功！');location.href='YX_channel_SitModel.aspx?ChannelID="+DropDownList4.SelectedValue+"'</script>");
        }
        catch { }
        finally { Exc_sql.Close(); }
        
    }
    protected void Button3_Click(object sender, EventArgs e)
    {

        try
        {
            Exc_sql.Open();
            // Only the URL's YX_ID is joined into the SQL text; every form value is passed as a
            // parameter. ChannelID is taken from HiddenField2, the channel the page was opened
            // with, so the row stays in that channel.
            string strsql = "Update YX_CMSModel set YX_CMSModelName=@YX_CMSModelName,YX_CMSType=@YX_CMSType,YX_CMSSM=@YX_CMSSM,YX_CMSContent=@YX_CMSContent,ChannelID=@ChannelID where YX_Id=" + Convert.ToInt16(Request["YX_ID"]);
            SqlCommand mycom1 = new SqlCommand(strsql, Exc_sql.con);
            mycom1.Parameters.Add(new SqlParameter("@YX_CMSModelName", SqlDbType.VarChar, 50));
            mycom1.Parameters["@YX_CMSModelName"].Value = TextBox1.Text;
            mycom1.Parameters.Add(new SqlParameter("@YX_CMSType", SqlDbType.VarChar, 50));
            mycom1.Parameters["@YX_CMSType"].Value = DropDownList3.SelectedValue;
            mycom1.Parameters.Add(new SqlParameter("@YX_CMSSM", SqlDbType.VarChar, 50));
            mycom1.Parameters["@YX_CMSSM"].Value = TextBox5.Text;
            mycom1.Parameters.Add(new SqlParameter("@YX_CMSContent", SqlDbType.Text));
            mycom1.Parameters["@YX_CMSContent"].Value = TextBox4.Text;
            mycom1.Parameters.Add(new SqlParameter("@ChannelID", SqlDbType.SmallInt));
            mycom1.Parameters["@ChannelID"].Value = HiddenField2.Value;
            mycom1.ExecuteNonQuery();
            Exc_sql.Close();
            Response.Write("<script>alert('操作成功！');location.href='YX_channel_SitModel.aspx?ChannelID="+HiddenField2.Value+"'</script>");
        }
        catch (Exception ex)
        {
            Response.Write(ex.Message);
            ShowMsg.Show_Msg("系统发生错误！回滚操作");
        }
        finally
        {
            Exc_sql.Close();
        }
    }
    /// <summary>
    /// Fills the given list with every channel, showing YX_ChannelName and posting YX_ID. The
    /// parameter name hides the page's DropDownList4 field, so whichever list is passed in is the
    /// one bound.
    /// </summary>
    private void bindDropdownlist(DropDownList DropDownList4)
    {

        Exc_sql.Open();
        string YX_ch = "select YX_ID,YX_ChannelName from YX_Channel";
        SqlDataAdapter da = new SqlDataAdapter();
        da.SelectCommand = new SqlCommand(YX_ch, Exc_sql.con);

        DataSet ds = new DataSet();
        da.Fill(ds, "drop");
        DropDownList4.DataSource = ds;
        DropDownList4.DataTextField = "YX_ChannelName";
        DropDownList4.DataValueField = "YX_ID";
        DropDownList4.DataBind();
        Exc_sql.Close();
 
    }
    protected void dg1_ItemDataBound1(object sender, DataGridItemEventArgs e)
    {
        // ItemIndex is -1 for header and footer items, so only data rows get the row styling.
        if (e.Item.ItemIndex == -1)
            return;
        e.Item.Attributes.Add("bgcolor", "#F6F6F6");
        e.Item.Attributes.Add("style", "cursor:hand");
        // The attribute name carries the assignment, so the markup renders as
        // onMouseOver=this.style.backgroundColor="#EDEBEF". This highlights a row on hover, and
        // the next line restores the base colour when the mouse leaves.
        e.Item.Attributes.Add("onMouseOver=this.style.backgroundColor", "#EDEBEF");
        e.Item.Attributes.Add("onMouseOut=this.style.backgroundColor", "#F6F6F6");

    }
}
