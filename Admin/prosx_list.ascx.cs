/*
 * Renders a select box of the top-level parameter entries of one class for an admin form. The host
 * sets Classid, SelectID and NOSet, then calls ss, which queries YX_prosx and returns the select
 * as an HTML string.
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

public partial class Admin_prosx_list : System.Web.UI.UserControl
{
    private int YX_ID;
    /// <summary>
    /// A value of 1 renders the select disabled; any other value leaves it enabled.
    /// </summary>
    private int YX_Sel;
    private int C_id;
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Write-only; the option whose YX_ID equals this value is rendered selected.
    /// </summary>
    public int SelectID
    {
        set
        {
            YX_ID = value;
        }
    }

    public int NOSet
    {
        get { return YX_Sel; }
        set
        {
            YX_Sel = value;
        }
    }
    public int Classid
    {
        get { return C_id; }
        set
        {
            C_id = value;
        }
    }
    public string ss()
    {
        YXSQL sys = new YXSQL();

        //获取数据库连接
        sys.Open();
        // C_id is an int, so it is concatenated as a number, and only rows whose YX_parentid is 0
        // are listed.
        string sqlClass = "select * from YX_prosx where yx_Classid=" + C_id + " and YX_parentid=0";
        SqlCommand cmd = new SqlCommand(sqlClass, sys.con);

        SqlDataReader sdr = cmd.ExecuteReader();

        string dropdownlist = "";
        if (YX_Sel == 1)
        {
            // The option with value 0 always comes first, before any database rows.
            dropdownlist = "<select id=classroot name=classroot runat=server disabled >" + "<option value=0>&nbsp;&nbsp;作为参数名称&nbsp;&nbsp;</option>";
        }
        else
        {
            dropdownlist = "<select id=classroot name=classroot runat=server >" + "<option value=0>&nbsp;&nbsp;作为参数名称&nbsp;&nbsp;</option>";
        }

        while (sdr.Read())
        {
            // Convert.ToInt16 throws OverflowException for ids above 32767.
            if (YX_ID == Convert.ToInt16(sdr["YX_ID"]))
            {
                dropdownlist += "<option value=" + sdr["YX_ID"] + " selected=selected>";
            }
            else
            {
                dropdownlist += "<option value=" + sdr["YX_ID"] + ">";
            }
            dropdownlist += "&nbsp;" + sdr["YX_name"].ToString();
            dropdownlist += "</option>";

        }
        sdr.Close();
        sys.Close();
        dropdownlist += "</select>";
        //返回下拉列表
        return dropdownlist;

    }
}
