/*
 * Lists channels for the admin. On the first load after the login check, it joins YX_Channel to
 * YX_Template and binds only the rows whose template has the selected flag set to 1 to the grid
 * dg1. ChannelTypeName and ChannelModel_Name turn stored integers into display labels, and the
 * item-bound handler sets attributes on each data row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

public partial class Admin_channel_YX_AdminChannel : System.Web.UI.Page
{
    protected Admin_YX_CheckLogin chk1;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.End stops the page before bind runs.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        // Only the first request queries the database; postbacks do not rebind.
        if (!IsPostBack)
        {
            bind();
        }

    }
    /// <summary>
    /// 绑定
    /// </summary>
    private void bind()
    {
        YXSQL Myobj = new YXSQL();
        Myobj.Open();

        // Channels whose template is not the selected one drop out of the list.
        string strSql = "select * from YX_Channel,YX_Template where  YX_Channel.YX_Template=YX_Template.YX_ID and YX_Template.YX_Template_SelectedFlag=1";
        SqlCommand cmd = new SqlCommand(strSql, Myobj.con);
        SqlDataAdapter da = new SqlDataAdapter();
        da.SelectCommand = cmd;
        DataSet Ds = new DataSet();
        da.Fill(Ds, "tab2");
        dg1.DataSource = Ds.Tables["tab2"].DefaultView;
        dg1.DataBind();

        Myobj.Close();
    }
    /// <summary>
    /// 返回
    /// </summary>
    public string ChannelTypeName(int TypeID, int type)
    {
        string name = "";
        // type chooses the mapping: 0 labels the channel kind and 1 labels the status, with TypeID
        // 1 giving the first label and any other value the second; any other type returns an empty
        // string.
        if (type == 0)
        {
            if (TypeID == 1)
            {
                name = "内部频道";
            }
            else
            {
                name = "外部频道";
            }
        }
        else if (type == 1)
        {
            if (TypeID == 1)
            {
                name = "开启";
            }
            else
            {
                name = "关闭";
            }
        }


        return name;
    }
    /// <summary>
    /// 返回
    /// </summary>
    public string ChannelModel_Name(int TypeID)
    {
        string name = "";
        // Only 1 has a label, so for example 2 returns an empty string.
        switch (TypeID)
        {
            case 1:
                {
                    name = "文章频道";
                    break;
                }

        }
        return name;
    }

    /// <summary>
    /// 鼠标移动样式
    /// </summary>
    protected void dg1_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        // Header and footer rows have ItemIndex -1 and keep their default attributes.
        if (e.Item.ItemIndex == -1)
        {
            return;
        }

        e.Item.Attributes.Add("bgcolor", "#F6F6F6");
        e.Item.Attributes.Add("style", "cursor:hand");
        e.Item.Attributes.Add("onMouseOver=this.style.backgroundColor", "#EDEBEF");
        e.Item.Attributes.Add("onMouseOut=this.style.backgroundColor", "#F6F6F6");


    }
}
