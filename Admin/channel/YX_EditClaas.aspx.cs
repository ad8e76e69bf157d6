/*
 * Edits one article class in YX_Article_CMSClass, named by the query value YX_MID. The first
 * request loads the class name, text and keywords into the form, and keeps the parent id for ss().
 * ss() renders a disabled select of all classes with that parent preselected. Button1_Click first
 * calls check_name to make sure no other class has the new name. It then writes the three fields
 * back through a SqlDataAdapter and redirects to the class management list for the channel.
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

public partial class Admin_channel_YX_EditClaas : System.Web.UI.Page
{
    /// <summary>
    /// Set only while loading on the first request; a postback builds a new page object, so here it
    /// is 0.
    /// </summary>
    private int YX_ParentID;

    public void Page_Load(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            string YX_MID = Request.QueryString["YX_MID"].ToString();
            // RteNum checks that YX_MID is numeric; it is still converted with Convert.ToInt16
            // when the query text is built.
            if (!CleanString.RteNum(YX_MID))
            {
                ShowMsg.Show_Msg("参数错误！");
            }
            DataSet ds = YXSQL.ExecuteFill(CommandType.Text, "select * from YX_Article_CMSClass where YX_ID=" + Convert.ToInt16(YX_MID), null);
            YX_ParentID = Convert.ToInt16(ds.Tables[0].Rows[0]["YX_ParentID"]);
            ClassName.Text = ds.Tables[0].Rows[0]["YX_ClassName"].ToString();
            content1.Value = ds.Tables[0].Rows[0]["YX_ClassTxt"].ToString();
            Keys_Words.Text = ds.Tables[0].Rows[0]["YX_KeysWord"].ToString();
            // Resolves the page's data-binding expressions after the fields above are filled.
            this.Page.DataBind();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string YX_MID = Request.QueryString["YX_MID"].ToString();
       
        YXSQL Exc_Sql=new YXSQL();
        Exc_Sql.Open();
        // check_name returns true only when no other class, besides this one, already uses the
        // name.
        if (check_name(ClassName.Text, Convert.ToInt16(YX_MID)) == true)
        {
            string strsql = "select * from YX_Article_CMSClass where YX_ID=" + Convert.ToInt16(YX_MID);
            DataSet ds = new DataSet();
            SqlDataAdapter myda = new SqlDataAdapter(strsql, Exc_Sql.con);
            // SqlCommandBuilder creates the UPDATE that myda.Update runs from the select. Only the
            // three columns changed below differ from the loaded values.
            SqlCommandBuilder mycomb = new SqlCommandBuilder(myda);
            myda.Fill(ds, "YX_Edit");
            DataRow dr = ds.Tables["YX_Edit"].Rows[0];
            dr["YX_ClassName"] = ClassName.Text;
            dr["YX_KeysWord"] = Keys_Words.Text;
            dr["YX_ClassTxt"] = content1.Value;
            myda.Update(ds, "YX_Edit");
            Exc_Sql.Close();
            ShowMsg.Show_Msg("操作成功！", "YX_AddArticleClass.aspx?YX_SF=Manage&ChannelID=" + Request["ChannelID"]);
        }
        else
        {
            ShowMsg.Show_Msg("该分类名称已经存在！返回请从新填写！");
            Response.End();
        }
    }

    /// <summary>
    /// Lists every class, not just one channel's, in a disabled select; the option whose YX_ID
    /// equals YX_ParentID is marked selected.
    /// </summary>
    public string ss()
    {
        string strsql = "select * from YX_Article_CMSClass order by YX_RootID,YX_OrderID";
        YXSQL Exc_Sql=new YXSQL();
        Exc_Sql.Open();
        SqlCommand mycom = new SqlCommand(strsql, Exc_Sql.con);
        SqlDataReader dr = mycom.ExecuteReader();
        string selstr = "";
        selstr = "<select id=classroot name=classroot runat=server disabled ><option value=0>&nbsp;&nbsp;作为一级分类&nbsp;&nbsp;</option>";

        while (dr.Read())
        {
            string blank = null;

            if (YX_ParentID == Convert.ToInt16(dr["YX_ID"])&&YX_ParentID==0)
            {
                selstr += " <option value=0  selected>&nbsp;&nbsp;作为一级分类&nbsp;&nbsp;</option>";
            }


            else if (YX_ParentID == Convert.ToInt16(dr["YX_ID"]))
            {
                // Marks the current class's parent, so the user can see the placement that cannot
                // be changed here.
                selstr = selstr + "<option value=" + dr["YX_ID"] + " selected>";
            }
            else
            {
                selstr = selstr + "<option value=" + dr["YX_ID"] + ">";
            }

            if (Convert.ToInt16(dr["YX_ParentID"]) == 0)
            {
                selstr = selstr + "&nbsp;" + dr["YX_ClassName"].ToString();
            }
            else
            {
                // Two spaces for each depth level, e.g. depth 3 gives six &nbsp; before the
                // marker.
                int blankint = Convert.ToInt16(dr["YX_DePath"]);
                for (int i = 0; i < blankint; i++)
                {
                    blank = blank + "&nbsp;&nbsp;";
                }
                selstr = selstr + blank + "├" + dr["YX_ClassName"].ToString();
            }

            selstr += "</option>";
        }
        dr.Close();
        Exc_Sql.Close();
        selstr += "</select>";
        return selstr;
    }
    //检查名称
    public bool check_name(string classname, int classid)
    {
        YXSQL Exc_Sql=new YXSQL();
        Exc_Sql.Open();
        try
        {

            // Counts rows with the same name but a different id; the name is a parameter and the
            // id is an int joined into the text.
            string strsql = "select count(*) from YX_Article_CMSClass where YX_ClassName=@ClassName and YX_ID<>" + classid;
            SqlCommand mycom = new SqlCommand(strsql, Exc_Sql.con);
            mycom.Parameters.AddWithValue("@ClassName", (object)classname ?? DBNull.Value);
            int n = 0;
            n = Convert.ToInt16(mycom.ExecuteScalar());
            if (n == 0)
                return true;
            else
                return false;
        }
        catch (Exception e)
        {

            // On error the message is written and false is returned, so Button1_Click reacts as it
            // does to a duplicate name.
            Response.Write(e.Message);
            return false;
        }
        finally
        {

            Exc_Sql.Close();
        }
    }

    /// <summary>
    /// Read when the page object is created; Convert.ToString turns a missing referrer into an
    /// empty string.
    /// </summary>
    private string url = Convert.ToString(HttpContext.Current.Request.UrlReferrer);
}
