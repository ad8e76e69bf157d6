/*
 * Lists the building registrations that belong to the logged-in user's buildings, and can delete
 * one of them first. On the first load, a request with flag=del deletes the registration whose id
 * is in "a". The delete runs only after a count query confirms that the record belongs to the
 * session user.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Member_Member_SellFlats_LouPanBaoMing : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The id and name go in as parameters, and the query counts a match only if the
            // registration sits under a building whose BU_Username equals Session["admin"].
            if (Request["flag"] == "del" && Convert.ToInt32(sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text,
                "select count(*) from YX_Building_Registration where Reg_ID=@id and BU_ID in (select BU_ID from YX_Building where BU_Username=@name)",
                new System.Data.SqlClient.SqlParameter("@id", Convert.ToInt32(Request["a"])), new System.Data.SqlClient.SqlParameter("@name", Convert.ToString(Session["admin"])))) > 0)
            {
                cylaRex.BLL.YX_Building_Registration yx_hou = new cylaRex.BLL.YX_Building_Registration();
                yx_hou.Delete(Convert.ToInt32(Request["a"]));
            }
            // Runs after any delete, so a row that was just removed is not shown.
            dataBind();
        }
    }

   public void dataBind()
    {
        // Doubling single quotes keeps the username inside its quoted SQL literal; for example,
        // O'Neil becomes O''Neil.
        string str = "select * from YX_Building_Registration where BU_ID in (select BU_ID from YX_Building where BU_Username='"+Convert.ToString(Session["admin"]).Replace("'", "''")+"')";


        cylaRex.BLL.YX_Building yx_hou = new cylaRex.BLL.YX_Building();

        DataSet ds = yx_hou.DsBind(str);

        GridView1.DataSource = ds;

        GridView1.DataBind();
    }
}
