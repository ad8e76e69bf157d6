/*
 * User control that renders the article category tree as an HTML select named classroot. ss()
 * reads YX_Article_CMSClass ordered by root id and then order id, and it writes a leading option 0
 * for the top level. It marks the row whose id equals SelectID as selected and indents child rows
 * by their depth. NOSet set to 1 renders the select disabled. SelectID and NOSet take effect only
 * if they are set before ss() is called.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Admin_YX_NewsList : System.Web.UI.UserControl
{
    private int YX_ID;
    private int YX_Sel = 0;
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    
    public int SelectID
    {
        set
        { this.YX_ID = value; }
    }

    /// <summary>
    /// NOSet为1的话则显示不能选中
    /// </summary>
    public int NOSet
    {
        get { return this.YX_Sel; }
        set
        { this.YX_Sel = value; }
    }

    public string ss()
    {
        YXSQL openclass = new YXSQL();
        openclass.Open();
        string sql = "select * from YX_Article_CMSClass order by YX_RootID,YX_OrderID ";

        SqlCommand com = new SqlCommand(sql, openclass.con);
        SqlDataReader dr = com.ExecuteReader();
        string optionlist = "";
        if (this.YX_Sel == 1)
        {
            optionlist = "<select id=classroot name=classroot runat=server disabled ><option value=0>&nbsp;&nbsp;作为一级分类&nbsp;&nbsp;</option>";
        }
        else
        {
            optionlist = "<select id=classroot name=classroot runat=server ><option value=0>&nbsp;&nbsp;作为一级分类&nbsp;&nbsp;</option>";
        }
        while (dr.Read())
        {
            // Starting from null is harmless, because string concatenation treats null as empty.
            string SpaceStr = null;

            if (YX_ID == Convert.ToInt16(dr["YX_ID"]))
            {
                optionlist = optionlist + "<option value=" + dr["YX_ID"] + " selected=selected>";
            }
            else
            {
                optionlist = optionlist + "<option value=" + dr["YX_ID"] + ">";
            }
            // Root rows (parent 0) get one space. Other rows get two non-breaking spaces per
            // YX_DePath level and then a branch mark; at depth 2, for example, four spaces come
            // before ├.
            if (Convert.ToInt16(dr["YX_ParentID"]) == 0)
            {
                optionlist = optionlist + "&nbsp;" + dr["YX_ClassName"].ToString();
            }
            else
            {
                int i = Convert.ToInt16(dr["YX_DePath"]);
                for (int j = 0; j < i; j++)
                {
                    SpaceStr = SpaceStr + "&nbsp;&nbsp;";
                }
                optionlist = optionlist + SpaceStr + "├" + dr["YX_ClassName"].ToString();
            }
            optionlist = optionlist + "</option>";
        }
        // The reader is closed before its connection, and the closing select tag is appended only
        // after every row has been written.
        dr.Close();
        openclass.Close();
        optionlist = optionlist + "</select>";
        return optionlist;
    }
}
