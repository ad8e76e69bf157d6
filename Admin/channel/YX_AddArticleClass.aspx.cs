/*
 * Runs the admin page for the article categories of one channel, and only for a logged-in admin.
 * On first load the YX_SF query value picks the add form (Panel1) or the management grid (Panel2),
 * and "Del" removes the category given by YX_MID. Categories form a tree: each row holds a parent
 * id, a depth, a child count, links to its previous and next sibling, and a YX_OrderID over the
 * whole table; del keeps these consistent. Button1_Click adds a category only after check_name
 * finds no row with that name. Str_Class and ShowPage turn stored values into display strings.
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

public partial class Admin_channel_YX_AddArticleClass : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A request without an admin login sends the parent frame back to the admin index.
        // Response.End stops the rest of the page.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
      
      // The channel id is stored so that Button1_Click can read it on postback.
      HiddenField1.Value=Request["ChannelID"];
         // Convert.ToInt16 turns a missing YX_MID into 0 and throws on values outside the Int16
         // range.
         int a=Convert.ToInt16(Request.QueryString["YX_MID"]);    
         string b = Request.QueryString["YX_SF"];   
        // Any YX_SF other than "Manage", including none at all, shows the add form.
        if(b !=null && b == "Manage")
        {
           Panel1.Visible = false;
           Panel2.Visible = true;
            bind();
         }
        else
        {
            Panel2.Visible = false;
            Panel1.Visible = true;
        }
      // For "Del" the else branch above has already shown Panel1. A successful del redirects to
      // the management view.
      if(b=="Del")//删除
      {
      
            this.del(a);
        }
          
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        SolsaLio_List hs = new SolsaLio_List();
        // The parent category and the content come from raw posted form fields, not from server
        // controls.
        int classroot = Convert.ToInt16(Request.Form["classroot"]);
        string pname = ClassName.Text;
        string pkeyword = Keys_Words.Text;
        string contents = Request.Form["content1"];
        int root=Convert.ToInt16(HiddenField1.Value);
        int yx_showclass = 0;
        if (CheckBox1.Checked) { yx_showclass = 1; }
        // The name check has no channel filter, so a name used in any channel is refused.
        if (check_name(pname.ToString()))
        {
            hs.Add_ArticleClass(classroot, pname, pkeyword, contents, root, yx_showclass);
            ShowMsg.Show_Msg("操作成功！", "YX_AddArticleClass.aspx?ChannelID=" + Request["ChannelID"]);
            
        }
        else
        {
            Response.Write("<script>alert('该分类名称已经存在！返回请从新填写！');history.back()</script>");
            Response.End();
        }
    }
    private void bind()
    {
        YXSQL sql=new YXSQL();
        // Rows are sorted by the table-wide YX_OrderID, which del keeps contiguous, and then by
        // YX_RootID.
        string strsql = "select * from YX_Article_CMSClass  where YX_ChannelClass=" + Convert.ToInt16(Request["ChannelID"]) + " order by YX_OrderID,YX_RootID";
        SqlCommand Sqlmand = new SqlCommand(strsql, sql.con);
        SqlDataAdapter Sqladp = new SqlDataAdapter();
        Sqladp.SelectCommand = Sqlmand;
        DataSet Sqldts = new DataSet();
        Sqladp.Fill(Sqldts, "tab2");
        dg1.DataSource = Sqldts.Tables["tab2"].DefaultView;
        dg1.DataBind();
        sql.Close();
    }
    /// <summary>
    /// Builds the HTML label for one category. A top-level row (parent 0) is shown in bold. A child
    /// row gets three &amp;nbsp; for each depth level, then three more and a ├ marker, so depth 2
    /// gives nine plus three spaces before ├.
    /// </summary>
    public string Str_Class(int YX_ID)
    {
        YXSQL c = new YXSQL();                               //新建类的实例
        c.Open();
        string str = "select * from YX_Article_CMSClass where YX_ID=" + YX_ID;
        SqlDataAdapter sda = new SqlDataAdapter(str, c.con);     //操作数据集
        DataSet ds = new DataSet();
        sda.Fill(ds, "NewClass");
        c.Close();
        DataTable dt = ds.Tables["NewClass"];
        DataRow dr = dt.Rows[0];
        string m_str = "";
        string spstr = "";
        if (dt.Rows.Count > 0)	//如果有记录
        {
            //如果是一级分类
            if (Convert.ToInt16(dr["YX_ParentID"]) == 0)
            {
                m_str = m_str + "&nbsp;<b>" + dr["YX_ClassName"].ToString() + "</b>";
            }
            else
            {
                int depath = Convert.ToInt16(dr["YX_DePath"]);
                for (int i = 0; i < depath; i++)
                {
                    spstr = spstr + "&nbsp;&nbsp;&nbsp;";
                }
                m_str = m_str + spstr + "&nbsp;&nbsp;&nbsp;├" + dr["YX_ClassName"].ToString();
            }
            return m_str;
        }
        else
        {
            return m_str;
        }
        
    }
    /// <summary>
    /// Refuses to delete a category that still has children. Otherwise it lowers the parent's child
    /// count and links the previous sibling to the next one and the next sibling back to the
    /// previous one. If the deleted row was first, the next sibling's YX_PrevID becomes 0. It then
    /// deletes the row, closes the gap in YX_OrderID and deletes the YX_Product rows of that class.
    /// </summary>
    private void del(int YX_ID)
    {
        YXSQL c = new YXSQL();                                              //新建sql类的一个实例
        c.Open();
        string sql1 = "select * from YX_Article_CMSClass where YX_ID=" + YX_ID;
        DataSet ds = sqlHelper.ExecuteDataSet(sql1, "isdel", sqlHelper.ConnectionStringLocalTransaction);
        int ischild = Convert.ToInt16(ds.Tables["isdel"].Rows[0]["YX_Child"]);            //该类是否有子类
        int previd = Convert.ToInt16(ds.Tables["isdel"].Rows[0]["YX_PrevID"]);          //该类的前一个id
        int nextid = Convert.ToInt16(ds.Tables["isdel"].Rows[0]["YX_NextID"]);         //该类的后一个id
        int parentid = Convert.ToInt16(ds.Tables["isdel"].Rows[0]["YX_ParentID"]);     //该类的父id
        int orderid = Convert.ToInt16(ds.Tables["isdel"].Rows[0]["YX_OrderID"]);       //该类的排序id
        if (ischild != 0)
        {
            Response.Write("<script>alert(\"不能删除该栏目,要删除改栏目请删除该栏目下的自栏目！\");history.back();</script>");
            c.Close();
            // Response.End ends the request, so none of the updates run.
            Response.End();
        }
        else
        {
            if (parentid != 0)
            {
                sql1 = "update YX_Article_CMSClass set YX_Child=YX_Child-1 where YX_ID=" + parentid;                           //删除时，如果该类父类的子类值大于0，减少1；利用该栏目的父类
                SqlCommand scand3 = new SqlCommand(sql1, c.con);
                scand3.ExecuteNonQuery();                       //执行该语句
            }

            if (previd != 0)
            {
                sql1 = "update YX_Article_CMSClass set YX_NextID=" + nextid + " where YX_ID=" + previd;                               //删除是还得改变该栏目前后两栏目的连接
                SqlCommand scmd = new SqlCommand(sql1, c.con);
                scmd.ExecuteNonQuery();

                sql1 = "update YX_Article_CMSClass set YX_PrevID=" + previd + " where YX_ID=" + nextid;
                SqlCommand scmd2 = new SqlCommand(sql1, c.con);
                scmd2.ExecuteNonQuery();
            }
            else
            {
                if (nextid != 0)                            //如果是删除第一排序栏目，还得修改排它排第一栏目的值
                {
                    sql1 = "update YX_Article_CMSClass set YX_PrevID=0 where YX_ID=" + nextid;
                    SqlCommand scmd3 = new SqlCommand(sql1, c.con);
                    scmd3.ExecuteNonQuery();
                }
            }
            sql1 = "delete from YX_Article_CMSClass where YX_ID=" + YX_ID;      //删除该栏目
            SqlCommand scmd4 = new SqlCommand(sql1, c.con);
            scmd4.ExecuteNonQuery();

            // This shift applies to the whole table. Deleting order 3 out of 1..5 turns 4 and 5
            // into 3 and 4.
            sql1 = "update YX_Article_CMSClass set YX_OrderID=YX_OrderID-1 where YX_OrderID>" + orderid;        //修改该栏目所有同级栏目的排序ID
            SqlCommand scmd5 = new SqlCommand(sql1, c.con);
            scmd5.ExecuteNonQuery();

            sql1 = "delete from YX_Product where YX_Class=" + YX_ID;
            c.YX_ExecSql(sql1);
            
            
            // The redirect returns to the management grid of the same channel.
            Response.Redirect("YX_AddArticleClass.aspx?YX_SF=Manage&ChannelID=" + Request["ChannelId"]);                   //删除后，应该刷新管理界面


        }
        c.Close();
    }
    /// <summary>
    /// Returns true only when no category has exactly this name. Any database error writes its
    /// message and returns false, so the add is refused. The connection is closed in finally.
    /// </summary>
    public bool check_name(string classname)//检查分类是否已经存在
    {
        YXSQL Exc_sql = new YXSQL();
        Exc_sql.Open();
        try
        {
            string strsql = "select count(*) from YX_Article_CMSClass where YX_ClassName=@ClassName";
            SqlCommand scmd = new SqlCommand(strsql, Exc_sql.con);
            scmd.Parameters.AddWithValue("@ClassName", (object)classname ?? DBNull.Value);
            int shuru = 0;
            shuru = Convert.ToInt16(scmd.ExecuteScalar());
            if (shuru == 0)
            { return true; }
            else
            {
                return false;
            }
        }
        catch (Exception q)
        {
            Response.Write(q.Message);
            return false;
        }
        finally
        {
            Exc_sql.Close();
        }
    }
    /// <summary>
    /// Maps 1 to "single page" and 0 to "category type". Any other value gives an empty string.
    /// </summary>
    public string ShowPage(int PageType)
    {
        string strText = "";
        switch (PageType)
        {
            case 1: strText = "单页"; break;
            case 0: strText = "分类型"; break;
        }
        return strText;
    }
}
