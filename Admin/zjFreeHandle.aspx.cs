/*
 * Toggles the fee flag of one agency company, then transfers to the agency list. It needs an id
 * and pay=true, reads AC_IsFees first, and picks the update that flips it.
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

public partial class Admin_zjFreeHandle : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // When id is present, pay is read without a null check, so a request without pay throws
        // here.
        if (!string.IsNullOrEmpty(Request.QueryString["id"]) && Request.QueryString["pay"].Equals("true"))
        {
            string strsql = "update YX_AgencyCompanyRegInfo set AC_IsFees=1 where AC_ACID=@id";
            SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select AC_IsFees from YX_AgencyCompanyRegInfo where AC_ACID=@id", new SqlParameter[] { new SqlParameter("@id", Request.QueryString["id"]) });
            while (dr.Read())
            {
                // A NULL AC_IsFees fails this cast. With no matching row, the default update to 1
                // runs and changes nothing.
                if ((bool)dr["AC_IsFees"])
                {
                    strsql = "update  YX_AgencyCompanyRegInfo  set AC_IsFees=0 where AC_ACID=@id";

                }
            }

            dr.Close();
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, strsql, new SqlParameter[] { new SqlParameter("@id", Request.QueryString["id"]) });
            // Server.Transfer ends this page and runs the list page in the same request.
            Server.Transfer("zJuserlist.aspx?Flag=Indiv");
        }
    }
}
