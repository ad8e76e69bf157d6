/*
 * Writes out, as plain text, the comma-terminated image names for one rental listing, matched by
 * serial number in the same way as the sale-listing handler.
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

public partial class Member_AgencyCompany_ShowShop_YX_ZufangHandle : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // int.Parse throws on a missing or non-numeric id, so the value formatted into the query
        // text is always an integer.
        int defaultID = int.Parse(Request.QueryString["id"]);
        string s2012 = "select YX_TUPIAN.Tp_Name from YX_TUPIAN inner join yx_chuzu on yx_chuzu.HR_BianHao=YX_TUPIAN.TP_BianHao where yx_chuzu.HR_ID={0}";

        string builder = "";
        using (SqlDataReader read = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, String.Format(s2012, defaultID), null))
        {
            while (read.Read())
            {
                builder += read["Tp_Name"].ToString() + ",";
            }
        }
        Response.Write(builder);
    }
}
