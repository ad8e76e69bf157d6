/*
 * Toggles the checked flag of one agency company, then transfers to the agency list. Unlike the
 * fee page, it runs on every request with no check of the query values.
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

public partial class Admin_zjValidate : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setting the flag also stamps AC_CheckedTime with the server time; clearing it keeps the
        // old time.
        string strsql = "update  YX_AgencyCompanyRegInfo  set AC_CheckFlag=1,AC_CheckedTime=getdate() where AC_ACID=@id";
        SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select AC_CheckFlag from YX_AgencyCompanyRegInfo where AC_ACID=@id", new SqlParameter[] { new SqlParameter("@id", Request.QueryString["id"]) });
        while (dr.Read())
        {
            // The value read decides the update: true switches to clearing the flag, while false
            // or no row keeps the update that sets it.
            if ((bool)dr["AC_CheckFlag"])
            {
                strsql = "update  YX_AgencyCompanyRegInfo  set AC_CheckFlag=0 where AC_ACID=@id";

            }
        }

        dr.Close();
        sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, strsql, new SqlParameter[] { new SqlParameter("@id", Request.QueryString["id"]) });
        Server.Transfer("zJuserlist.aspx?Flag=Indiv");

    }
}
