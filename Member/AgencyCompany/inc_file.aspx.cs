/*
 * Writes an HTML table of shop style templates straight into the response. getHandleTable reads
 * the file names under Member/AgencyCompany/ShopStyle of the application's physical path into a
 * DataTable with an auto-numbered picId. getHtml turns each row into a cell holding the image and
 * a radio button. Clicking the image opens the full picture in a new window, and clicking the
 * radio button copies that picId into the parent page's form1.shopStyle field.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.IO;
using Milelia.Web;
public partial class Member_AgencyCompany_inc_file : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Write(getHtml());
    }
    /// <summary>
    /// 生成图片列表table
    /// </summary>
    /// <returns>返回值</returns>
    public string getHtml()
    {
        int i = 0;//记录循环次数
        int d = 3;//需要增加的td个数 
        int g = 2;//每行增加td个数标志 
        DataTable dt = getHandleTable();
        StringBuilder str = new StringBuilder();
        str.Append("<table width='100%' height='100%' cellpadding='0' cellspacing='0'><tr>");
        foreach (DataRow dr in dt.Rows)
        {
            // The file name is placed as is into the image src and into the window.open URL, both
            // under ShopStyle/.
            str.Append("<td valign='top' width='100px' height='150'>" +
                "<table width='100' border=0>" +
                "<tr>" +
                "<td>" +
                "<img src='ShopStyle/" + dr["picName"].ToString() + "' width='100' height='150' onclick='window.open(\"" +
                 "ShopStyle/" + dr["picName"].ToString() + "\",\"\",\"top=50,left=120,width=555,height=500," +
                "scrollbars=yes\");'/>" +
                "</td>" +
                "</tr>" +
                "<tr>" +
                "<td style='font-size:12px;text-align:center;color:red'>模板" + dr["picId"].ToString() + "<input type='radio' value='" + dr["picId"].ToString() + "'" +
                "onclick='parent.form1.shopStyle.value=this.value';/>" +
                "</td>" +
                "</tr>" +
                "</table>" +
                "</td>"
            );
            // This compares i before incrementing it. g starts at 2 and grows by d (3), so a </tr>
            // is written after the cells at indexes 2, 5, 8 and so on, which means every third
            // cell.
            if (i++ == g)
            {
                str.Append("</tr>");
                g = g + d;
            }
        }
        str.Append("</tr></table>");
        return str.ToString();
    }
    public DataTable getHandleTable()
    {
        DataTable dt = new DataTable();

        DataColumn dc = new DataColumn();

        dc.ColumnName = "picId";

        // With AutoIncrement at its default seed of 0 and step of 1, rows are numbered 0, 1, 2 in
        // the order the files are listed. picId is therefore the file's position in that list, not
        // a value taken from its name.
        dc.AutoIncrement = true;

        dc.DataType = System.Type.GetType("System.Int32");

        dt.Columns.Add(dc);

        dt.Columns.Add("picName", System.Type.GetType("System.String"));

        // APPL_PHYSICAL_PATH is the application's physical root folder, and the ShopStyle
        // subfolder path is appended to it.
        string tt = Request.ServerVariables.Get("APPL_PHYSICAL_PATH");
        DirectoryInfo dir = new DirectoryInfo(@tt + "/Member/AgencyCompany/ShopStyle");

        ArrayList arr = GetFileInfo.GetAllFileName(dir);

        for (int i = 0; i < arr.Count; i++)
        {
            DataRow dr = dt.NewRow();
            // Each element's ToString becomes picName, which getHtml uses as the image path. picId
            // fills itself through AutoIncrement.
            dr["picName"] = arr[i].ToString();
            dt.Rows.Add(dr);
        }
        return dt;
    }
}
