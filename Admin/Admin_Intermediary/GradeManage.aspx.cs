/*
 * Lists the PerGradeManage rows in the gv grid and lets an administrator add a row through the
 * YX_RoleMange stored procedure or delete a row by its grid key. Page_Load binds the grid only on
 * the first GET. The add handler redirects back to this page, so the browser's fresh GET rebinds
 * the grid, while the delete handler rebinds in place. Every binding goes through dataBind, which
 * hands the grid a SqlDataReader.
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
using System.Data.SqlTypes;

public partial class Admin_Admin_Intermediary_GradeManage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // When the YX_Admin login check fails, the script sends the parent frame to the admin
        // index and Response.End stops the page before the grid is bound.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack) { gv.DataSource = dataBind(); gv.DataBind(); }

    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // The code below fills these by index: 0 is @IsRegister, 1 is @IsChecked, 2 is @gradeName
        // and 3 is @roleid.
        SqlParameter[] parms = new SqlParameter[]{
              new SqlParameter("@IsRegister", SqlDbType.Int), 
              new SqlParameter("@IsChecked", SqlDbType.Int),
              new SqlParameter("@gradeName", SqlDbType.VarChar,50),
               new SqlParameter("@roleid", SqlDbType.Int)
                   };
        // chkReg feeds @IsChecked and chkForm feeds @IsRegister, each as 1 when ticked and 0
        // otherwise.
        if (chkReg.Checked == true)
        {
            parms[1].Value = 1;
        }
        else
        {
            parms[1].Value = 0;

        }
        if (chkForm.Checked == true)
        {
            parms[0].Value = 1;

        }
        else
        {
            parms[0].Value = 0;

        }
        // Request[...] searches the query string, form, cookies and server variables, so AddName
        // and gradeid may come from any of them.
        parms[2].Value = Request["AddName"];
        parms[3].Value = Request["gradeid"];
        try
        {
            using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
            {
                conn.Open();
                SqlCommand comm = new SqlCommand();
                comm.CommandText = "YX_RoleMange";
                comm.CommandType = CommandType.StoredProcedure;
                comm.Connection = conn;
                for (int i = 0; i < parms.Length; i++)
                {
                    comm.Parameters.Add(parms[i]);

                }
               


                comm.ExecuteNonQuery();
                conn.Close();


                // Passing false lets the request finish normally instead of ending it inside the
                // try block, and the follow-up GET rebinds the grid through Page_Load.
                Response.Redirect("~/Admin/Admin_Intermediary/GradeManage.aspx", false);
            }

           

        }
        catch (Exception ex)
        {

            // Any failure is rethrown as a plain Exception carrying only the original message.
            throw new Exception(ex.Message);
        }


    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

        using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
        {

            SqlCommand comm = new SqlCommand();
            conn.Open();
            comm.CommandText = "delete from PerGradeManage where id=@id";
            // The key comes from the grid's DataKeys at the clicked row index, and a null key is
            // sent as DBNull.
            comm.Parameters.AddWithValue("@id", gv.DataKeys[e.RowIndex].Value ?? DBNull.Value);
            comm.Connection = conn; comm.ExecuteNonQuery(); conn.Close();

        }
        // The grid is bound from a reader rather than from stored data, so it is queried and bound
        // again to show the rows left after the delete.
        this.gv.DataSource = dataBind();
        gv.DataBind();





    }
    protected SqlDataReader dataBind()
    {

        YXSQL ds = new YXSQL();
        // Selects the five columns the grid displays; the grid pulls its rows from this reader
        // during DataBind.
        SqlDataReader dr = ds.Re_dr("select isReg,isCheck,gradeType,gradename,id from PerGradeManage");
        return dr;





    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    protected void gv_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
