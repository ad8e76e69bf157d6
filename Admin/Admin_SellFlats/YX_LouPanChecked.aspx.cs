/*
 * Lists yx_building rows whose bu_ischecked is 0 in GridView1 for logged-in admins, querying only
 * on the first request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
    public partial class Admin_Admin_SellFlats_YX_LouPanChecked : System.Web.UI.Page
    {
     
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip the query and rely on the grid's view state.
            if(!IsPostBack)
            {
                if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
                {
                    // Redirect with no endResponse argument ends the response, so the query below
                    // does not run for users who are not logged in.
                    Response.Redirect("../Building_verification.aspx");
                }


                YXSQL sys = new YXSQL();
                SqlDataReader dr = sys.Re_dr("select * from yx_building where bu_ischecked=0");

                // The reader is bound directly and closed only after DataBind has read every row.
                GridView1.DataSource = dr;
                GridView1.DataBind();
                dr.Close();

                
            }
        }
    }
