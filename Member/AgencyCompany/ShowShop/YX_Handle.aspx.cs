/*
 * Writes out, as plain text, the image names attached to one sale listing, found by joining the
 * listing's serial number to the image table's serial number.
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

using cylaRex.BLL;
using cylaRex.Model;
using cylaRex.Web;

public partial class Member_AgencyCompany_ShowShop_YX_Handle : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
      
        string defaultID =Request.QueryString["id"];
        string s2012 ="select YX_TUPIAN.Tp_Name from YX_TUPIAN inner join yx_chushou on yx_chushou.House_BianHao=YX_TUPIAN.TP_BianHao where yx_chushou.House_id=@id";

        string builder ="";
        // A missing id is sent as DBNull, so the equality test matches no listing and the response
        // is empty.
        using (SqlDataReader read = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, s2012, new SqlParameter("@id", (object)defaultID ?? DBNull.Value)))
        {
        while (read.Read())
        {
            // Each name is followed by a comma, so images a.jpg and b.jpg give "a.jpg,b.jpg," with
            // a trailing comma.
            builder+= read["Tp_Name"].ToString()+",";

        }
        }
        Response.Write(builder);
       
    }
}
