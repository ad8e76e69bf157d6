/*
 * After a login check, the YX_FS request value picks one of three panels. With no value, Panel1
 * shows and dg1 lists the YX_CMS rows. With any value, DropDownList2 is filled with channels, and
 * "CurCMS" also shows Panel3 and reads YX_PageType. Button3 inserts a new YX_CMS row from the text
 * boxes and the chosen channel, then sends the browser back with YX_FS=Admin. Every database step
 * goes through the one Exsql field, which is opened before the step and closed in a finally block
 * or at its end.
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

public partial class Admin_YX_SitModel_YX_Admin_SitCMS : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A failed "YX_Admin" check makes the parent frame load the admin index, and Response.End
        // stops the page so nothing below runs.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        string YX_FS = Request["YX_FS"];
        // Panel choices are made only on the first request, so a Button3 postback keeps the panels
        // from that load.
        if (!IsPostBack)
        {
            if (YX_FS != null)
            {
                // This runs for any non-null YX_FS, including the "Admin" value used after an
                // insert, so the channel list is ready before any panel branch.
                bindDropdownlist(DropDownList2);//绑定频道
                if (YX_FS == "CurCMS")
                {
                    Panel1.Visible = false;
                    Panel2.Visible = false;
                    Panel3.Visible = true;
                    Exsql.Open();
                    try
                    {
                        string sql = "select * from YX_PageType";
                        SqlDataAdapter adp = new SqlDataAdapter(sql, Exsql.con);
                        DataSet myds = new DataSet();
                        adp.Fill(myds, "tab1");
                    }
                    catch             
                    {
                    }
                    finally
                    {
                        Exsql.Close();
                    }
                }
            }
            else
            {
                Panel1.Visible = true;
                Panel2.Visible = false;
                Panel3.Visible = false;
                bind();//绑定信息
            }
        }
    }
    //绑定数据
    private void bind()
    {
        try
        {
            Exsql.Open();
            // The list shows only rows of type '1'; the custom tags that Button3 inserts as type "2"
            // are listed in Panel2.
            string sql = "select * from YX_CMS where YX_CMS_Type='1'";
            SqlDataAdapter adp = new SqlDataAdapter(sql, Exsql.con);
            DataSet myds = new DataSet();
            adp.Fill(myds, "Cms2");
            dg1.DataSource = myds.Tables["Cms2"].DefaultView;
            dg1.DataBind();
        }
        catch(Exception e)
        {
            Response.Write(e.Message);
        }
        finally
        {
            Exsql.Close();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
 
    }
    protected void dg1_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        // Header, footer and pager items have ItemIndex -1 and keep their default look; only data
        // rows get the colours below.
        if (e.Item.ItemIndex == -1)
        {
            return;
        }
        e.Item.Attributes.Add("bgcolor", "#EFFFDA");
        e.Item.Attributes.Add("style", "cursor:hand");
        // The attribute name carries the handler text, so the row renders as
        // onMouseOver=this.style.backgroundColor="#EDEBEF" and acts as an inline mouse handler.
        e.Item.Attributes.Add("onMouseOver=this.style.backgroundColor", "#EDEBEF");
        e.Item.Attributes.Add("onMouseOut=this.style.backgroundColor", "#F6F6F6");
    }
    //建立新的共用模版
    protected void Button3_Click(object sender, EventArgs e)
    {
        try
        {
            Exsql.Open();
            string sql = "insert into YX_CMS (YX_CMS_Name,YX_CMS_Code,YX_CMS＿SM,YX_CMS_Type,YX_TemplateType,ChannelType) values (@YX_CMS_Name,@YX_CMS_Code,@YX_CMS＿SM,@YX_CMS_Type,@YX_TemplateType,@ChannelType)";
            SqlCommand cmd = new SqlCommand(sql, Exsql.con);
            cmd.Parameters.Add(new SqlParameter("@YX_CMS_Name", SqlDbType.VarChar, 50));
            cmd.Parameters["@YX_CMS_Name"].Value = TextBox1.Text;
            cmd.Parameters.Add(new SqlParameter("@YX_CMS_Code", SqlDbType.Text));
            cmd.Parameters["@YX_CMS_Code"].Value = TextBox4.Text;
            cmd.Parameters.Add(new SqlParameter("YX_CMS＿SM", SqlDbType.VarChar, 5000));
            cmd.Parameters["YX_CMS＿SM"].Value = TextBox5.Text;
            cmd.Parameters.Add(new SqlParameter("@YX_CMS_Type", SqlDbType.VarChar, 50));
            // Rows added here always get type "2", so the type '1' query in bind does not list
            // them.
            cmd.Parameters["@YX_CMS_Type"].Value = "2";
            cmd.Parameters.Add(new SqlParameter("@YX_TemplateType", SqlDbType.SmallInt));
            cmd.Parameters["@YX_TemplateType"].Value = Cms.TemplateID();
            cmd.Parameters.Add(new SqlParameter("@ChannelType", SqlDbType.SmallInt));
            // The "无频道" item has value "0", so picking no channel stores 0. Any channel id outside
            // the Int16 range throws, and the catch writes the message.
            cmd.Parameters["@ChannelType"].Value = Convert.ToInt16(DropDownList2.SelectedValue);
            cmd.ExecuteNonQuery();
            ShowMsg.Show_Msg("操作成功", "YX_Admin_SitCMS.aspx?YX_FS=Admin");
        }
        catch (Exception Ex)
        {
            Response.Write(Ex.Message);
        }
        finally
        {
            Exsql.Close();
        }
    }
    //绑定下拉框的频道
    private void bindDropdownlist(DropDownList DdLIST)
    {
        Exsql.Open();
        string str = "select YX_ID,YX_ChannelName from YX_Channel";
        SqlDataAdapter da = new SqlDataAdapter();
        da.SelectCommand = new SqlCommand(str, Exsql.con);
        DataSet dstreeview = new DataSet();
        da.Fill(dstreeview, "drop");
        DdLIST.DataSource = dstreeview;
        DdLIST.DataTextField = "YX_ChannelName";
        DdLIST.DataValueField = "YX_ID";
        DdLIST.DataBind();
        // The "no channel" item is added after DataBind, so it is the last entry, and its Selected
        // flag makes it the default choice.
        ListItem list = new ListItem();
        list.Selected = true;
        list.Text = "无频道";
        list.Value = "0";
        DdLIST.Items.Add(list);
    }
    /// <summary>
    /// Each page instance has its own YXSQL object, shared by Page_Load, bind, Button3 and
    /// bindDropdownlist.
    /// </summary>
    private YXSQL Exsql = new YXSQL();
    private CylaRexCMS Cms = new CylaRexCMS();
}
