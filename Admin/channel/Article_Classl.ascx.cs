/*
 * Builds the HTML for a class-picker select box as a string, through ss(). It reads the article
 * classes of the URL's ChannelID, ordered by YX_RootID and then YX_OrderID, so each class comes
 * right after its parent. SelectID and NOSet must be set before ss() is called: they choose the
 * preselected option and whether the box is disabled.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

/// <summary>
///自定义控件
/// </summary>

public partial class Admin_channel_Article_Classl : System.Web.UI.UserControl
{

    /// <summary>
    /// Set through SelectID; the row with this id is the one rendered as selected.
    /// </summary>
    private int YX_ID;
    /// <summary>
    /// When NOSet is 1, ss() renders the select as disabled.
    /// </summary>
    private int YX_Sel;

    public Admin_channel_Article_Classl()
    {

    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    //弹出模具Class值传递
    public int SelectID
    {
        set
        {
            YX_ID = value;

        }
    }

    //弹出模具下拉菜单不可选
    public int NOSet
    {
        get { return YX_Sel; }
        set { YX_Sel = value; }
    }

    //创建分类下拉菜单
    public string ss()
    {

        string strsql = "select * from YX_Article_CMSClass where YX_ChannelClass=" + Convert.ToInt16(Request["ChannelID"]) + " order by YX_RootID,YX_OrderID ";
        YXSQL Exc_Sql=new YXSQL();
        Exc_Sql.Open();
        SqlCommand mycom = new SqlCommand(strsql, Exc_Sql.con);
        SqlDataReader dr = mycom.ExecuteReader();
        string selstr = "";

        if (YX_Sel == 1)
        {
            // The leading option, value 0, stands for making the class a top-level class.
            selstr = "<select id=classroot name=classroot runat=server disabled ><option value=0>&nbsp;&nbsp;作为一级分类&nbsp;&nbsp;</option>";
        }
        else
        {
            selstr = "<select id=classroot name=classroot runat=server ><option value=0>&nbsp;&nbsp;作为一级分类&nbsp;&nbsp;</option>";
        }

        while (dr.Read())
        {
            string blank = null;
            if (YX_ID == Convert.ToInt16(dr["YX_ID"]))
            {
                selstr = selstr + "<option value=" + dr["YX_ID"] + " selected=selected>";
            }
            else
            {

                selstr = selstr + "<option value=" + dr["YX_ID"] + ">";
            }

            // Top-level rows get a single space; a nested row gets two spaces for each YX_DePath
            // level before the ├ marker, so depth 2 gives four &nbsp;.
            if (Convert.ToInt16(dr["YX_ParentID"]) == 0)
            {
                selstr = selstr + "&nbsp;" + dr["YX_ClassName"].ToString();
            }
            else
            {
                int blankint = Convert.ToInt16(dr["YX_DePath"]);
                for (int i = 0; i < blankint; i++)
                {
                    blank = blank + "&nbsp;&nbsp;";
                }
                selstr = selstr + blank + "├" + dr["YX_ClassName"].ToString();
            }

            selstr += "</option>";
        }
        dr.Close();
        Exc_Sql.Close();
        selstr += "</select>";
        return selstr;
    }


}
