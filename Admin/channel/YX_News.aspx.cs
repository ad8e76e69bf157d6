/*
 * Runs the admin page for the news articles of one channel, behind the same admin login check.
 * With YX_FS=Admin the page shows a list of 20 articles per page, filtered by YX_fla (0 all, 1 not
 * reviewed, 2 reviewed). With YX_FS=Del it deletes one article together with its generated HTML
 * file. Otherwise it shows the add form. Button1_Click saves a new article, but only into a
 * category without children. datalistbind and sic share the paging: a PagedDataSource plus
 * first/prev/next/last links that carry the filter, the category and the channel, so the next
 * request rebuilds the same list. Button2_Click applies batch actions to the checked ids, and
 * Button3_Click filters the list by category.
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
using System.Data.SqlClient;

public partial class Admin_channel_YX_News : System.Web.UI.Page
{
    YXSQL Exc_sql=new YXSQL();
    /// <summary>
    /// Field initializers run each time the page object is built, so these two values come from the
    /// current request. YX_flag is null when YX_fla is absent.
    /// </summary>
    string YX_flag = HttpContext.Current.Request.QueryString["YX_fla"];
    /// <summary>
    /// Reads classroot from the query string or the form. It is 0 when the value is absent.
    /// </summary>
    int classid = Convert.ToInt16(HttpContext.Current.Request["classroot"]);
    public int num;
    /// <summary>
    /// Holds the list filter: 0 all, 1 not reviewed, 2 reviewed.
    /// </summary>
    private int fla;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            
            HiddenField1.Value = Request["ChannelID"];
            Exc_sql.Open();
            if (Request.QueryString["YX_FS"] == "Admin")
            {
                Panel1.Visible = false;
                Panel2.Visible = true;
                // An absent YX_fla is null, not "", but it still gives 0 because Convert.ToInt16
                // of null returns 0.
                if (this.YX_flag == "") 
                {
                    fla = 0;
                }
                else 
                {
                    fla = Convert.ToInt16(this.YX_flag);
                }

                this.bind(fla);
                // Returning here skips the add-form setup below.
                return;
            }
            if (Request.QueryString["YX_FS"] == "Del")
            {
                CylaRexArticle ah = new CylaRexArticle();
                // The article's generated HTML file is removed before its database row is deleted.
                ah.DelHtmlFile(ah.GetHtmlFileName(Request.QueryString["YX_MID"]));
                Exc_sql.Open();
                string sql="delete from YX_CmsArticle where YX_ID="+Convert.ToInt16(Request.QueryString["YX_MID"]);
                Exc_sql.YX_ExecSql(sql);
                Exc_sql.Close();
                Response.Redirect("YX_News.aspx?YX_FS=Admin&ChannelID=" + Request["ChannelID"]);
                return;
            }
             
                // New articles default to reviewed: YXNewsSH becomes 1 while this box stays
                // checked.
                CheckBox1.Checked = true;
                Panel2.Visible = false;
                Panel1.Visible = true;
        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        int classroot = Convert.ToInt16(Request.Form["classroot"]);
        // 0 means no category was chosen, and a missing field also converts to 0.
        if (classroot == 0)
        {
            Response.Write("<script>alert('请重新选择分类！');history.back()</script>");
            Response.End();
        }
        // Articles may be added only to a leaf category. Check_Class returns false for any
        // category with children.
        if (this.Check_Class(classroot))
        {
            string sql = "Select sys_ArticleNum from yx_sysinfo";
            // The system-wide sys_ArticleNum setting becomes the new article's starting YXViewNum.
            int Yx_ArticleNum = Convert.ToInt16(CleanString.Retint(sql));
            int YXNewsSH = 0;
            int YxShowPic = 0;
            int YxStat1 = 0;
            int YxStat2 = 0;
            int YxStat3 = 0;
            // The checkbox mapping is not in numeric order: CH14 sets Stat1, CH16 sets Stat2 and
            // CH15 sets Stat3.
            if (CH14.Checked) { YxStat1 = 1; }
            if (CH16.Checked) { YxStat2 = 1; }
            if (CH15.Checked) { YxStat3 = 1; }
            if (Checkbox2.Checked) { YxShowPic = 1; } else { YxShowPic = 0; }
            if (CheckBox1.Checked) { YXNewsSH = 1; } else { YXNewsSH = 0; }
            CylaRex_CMSArticle CmsArticle = new CylaRex_CMSArticle();
            CmsArticle.YXnestitle = CH2.Text;
            // This parses the same classroot value again, but Int16.Parse throws on a missing
            // value where Convert.ToInt16 gives 0.
            CmsArticle.YXnewsclass =(int)Int16.Parse(Request.Form["classroot"]);
            CmsArticle.YXNewsSH = YXNewsSH;
            CmsArticle.YXPicUrl = imgUrl.Value;
            CmsArticle.YXShowPic = YxShowPic;
            CmsArticle.YXStat1 = YxStat1;
            CmsArticle.YXStat2 = YxStat2;
            CmsArticle.YXStat3 = YxStat3;
            CmsArticle.YXViewNum = Yx_ArticleNum;
            CmsArticle.YXContent1 = FreeTextBox1.Text;
            CmsArticle.YXAddtime = DateTime.Now;
            CmsArticle.YXChannelID = Convert.ToInt16(HiddenField1.Value);
            CmsArticle.AddNews();
            ShowMsg.Show_Msg("添加新闻成功！", "YX_News.aspx?ChannelID=" + HiddenField1.Value);

        }
        else
        {
            Response.Write("<script>alert('不能在该根分类，它不是最底层的分类！请重新选择！');history.back()</script>");
            Response.End();
        }

    }
    /// <summary>
    /// Drops the last character, so "1,2,3," becomes "1,2,3". An empty string gives a length of -1
    /// and Substring throws.
    /// </summary>
    public string cutstr(string str)
    {
        int len = str.Length - 1;
        string result = "";
        result = str.Substring(0, len);
        return result;
    }
    /// <summary>
    /// Returns true when the category's YX_Child count is 0. An id with no row throws, because
    /// Rows[0] does not exist.
    /// </summary>
    private bool Check_Class(int YX_ID)
    {
        string sql = "select * from YX_Article_CMSClass where YX_ID=" + YX_ID;
        DataSet DsCs = YXSQL.ExecuteFill(System.Data.CommandType.Text, sql, null);
        int child = Convert.ToInt16(DsCs.Tables[0].Rows[0]["YX_Child"]);
        if (child != 0)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// The flag picks the query: 0 gives every article of the channel, 1 those with YX_NewsSH=0, 2
    /// those with YX_NewsSH=1, always newest id first. Any other flag leaves sql empty. Errors are
    /// written into the response and the connection is closed in finally.
    /// </summary>
    private void bind(int flag)
    {
        int YX_ChannelID=0;
        if(Request["ChannelID"]!=null)
        {
            YX_ChannelID=Convert.ToInt16(Request["ChannelID"]);
        }
        try
        { 
            string sql = "";
            Exc_sql.Open();
            DataSet ds;
            switch (flag)
            {
                 case 0:
                    sql = "select * from YX_CmsArticle where YX_ChannelID=" + YX_ChannelID + " order by YX_ID desc";
                    break;
                 case 1:
                    sql = "select * from YX_CmsArticle where YX_ChannelID=" + YX_ChannelID +  " and YX_NewsSH=0 order by YX_ID desc";
                    break;
                 case 2:
                    sql = "select * from YX_CmsArticle where YX_ChannelID=" + YX_ChannelID + " and YX_NewsSH=1 order by YX_ID desc";
                    break;
             }
             ds = YXSQL.ExecuteFill(System.Data.CommandType.Text, sql, null);
             dg1.DataSource = datalistbind(ds);
             dg1.DataBind();

        }
        catch (Exception e)
        {
            Response.Write(e.Message);
        }
        finally
        {
            Exc_sql.Close();
        }
    }
    /// <summary>
    /// Pages the first table 20 rows at a time, reading the 1-based page from the iPage request
    /// value (default 1). With 45 rows, PageCount is 3 and iPage=2 gives CurrentPageIndex 1. The
    /// links then become prev iPage=1, next iPage=3 and last iPage=3.
    /// </summary>
    private PagedDataSource datalistbind(DataSet dst)
    {
        PagedDataSource pge = new PagedDataSource();
        pge.DataSource = dst.Tables[0].DefaultView;
        pge.AllowPaging = true;
        pge.PageSize = 20;
        int jpage;
        if (Request["iPage"] != null) 
        {
            jpage = Convert.ToInt32(Request["iPage"]);
        }
        else 
        {
            jpage = 1;
        }
        pge.CurrentPageIndex = jpage - 1;
        Label1.Text = "当前页：第" + jpage.ToString() + "/" + pge.PageCount + "页";
        Label2.Text = "共有" + pge.DataSourceCount + "条记录　" + pge.PageSize + "/页";
        int i;
        if (!pge.IsFirstPage)
        {
            
            // The prev link is set only when this is not the first page, and the next link below
            // only when this is not the last page. Otherwise they keep whatever they already had.
            prev.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=" + (Convert.ToInt32(jpage) - 1) + "&YX_fla=" + YX_flag + "&classroot=" + classid + "&YX_FS=" + Request.QueryString["YX_FS"] + "&ChannelID=" + Request["ChannelID"];
        }
        start.NavigateUrl  =  Request.CurrentExecutionFilePath + "?iPage=1&YX_fla=" + YX_flag + "&classroot=" + classid + "&YX_FS=" + Request.QueryString["YX_FS"] + "&ChannelID=" + Request["ChannelID"];
        if(!pge.IsLastPage)
        {
           
            // The key is written "ipage", but ASP.NET request lookups ignore case, so
            // Request["iPage"] still reads it.
            next.NavigateUrl = Request.CurrentExecutionFilePath + "?ipage=" + (Convert.ToInt32(jpage) + 1) + "&YX_fla=" + YX_flag + "&classroot=" + classid + "&YX_FS=" + Request.QueryString["YX_FS"] + "&ChannelID=" + Request["ChannelID"];
        }
        
        max.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=" + pge.PageCount + "&YX_fla=" + YX_flag + "&classroot=" + classid + "&YX_FS=" + Request.QueryString["YX_FS"] + "&ChannelID=" + Request["ChannelID"];
        // Page numbers are added only on first load. On postback the list keeps its items through
        // view state, so they are not added twice.
        if (!IsPostBack)
        {
            for (i = 1; i < pge.PageCount + 1; i++)
            {
                iPage.Items.Add(new ListItem(i.ToString() + "页", i.ToString()));
            }
        }
        return pge;
    }
    /// <summary>
    /// Builds the same query as bind for the current YX_fla, but takes the page number from the
    /// iPage dropdown instead of the query string. It then repeats the label and link logic of
    /// datalistbind and binds the grid.
    /// </summary>
    protected void sic(object sender, EventArgs e)
    {
        int YX_ChannelID = 0;
        if (Request["ChannelID"] != null)
        {
            YX_ChannelID = Convert.ToInt16(Request["ChannelID"]);
        }
        string sql = "";
        if (this.YX_flag == "")
        {
            fla = 0;
        }
        else
        {
            fla = Convert.ToInt16(this.YX_flag);
        }
        switch (fla)
        {
            case 0:
                sql = "select * from YX_CmsArticle where YX_ChannelID=" + YX_ChannelID + " order by YX_ID desc";
                break;
            case 1:
            sql = "select * from YX_CmsArticle where YX_ChannelID=" + YX_ChannelID +  " and YX_NewsSH=0 order by YX_ID desc";
            break;
            case 2:
            sql = "select * from YX_CmsArticle where YX_ChannelID=" + YX_ChannelID + " and YX_NewsSH=1 order by YX_ID desc";
            break;
        }
        DataSet d = YXSQL.ExecuteFill1(System.Data.CommandType.Text, sql, "CmsArticle", null);
        PagedDataSource p = new PagedDataSource();
        p.DataSource = d.Tables["CmsArticle"].DefaultView;
        p.AllowPaging = true;
        p.PageSize = 20;

        int j;
        int n;
        if (iPage.SelectedValue != null){j = Convert.ToInt32(iPage.SelectedValue);}
        else {j = 1;}
        p.CurrentPageIndex = j - 1;
        Label1.Text = "当前页：第" + j.ToString() +  "/" + p.PageCount + "页";
        Label2.Text = "共有" + p.DataSourceCount + "条记录　" + p.PageSize + "/页";
        if (!p.IsFirstPage)
        {   
            prev.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=" + (Convert.ToInt32(j) - 1) + "&YX_fla=" + YX_flag + "&classroot=" + classid + "&YX_FS=" + Request.QueryString["YX_FS"] + "&ChannelID=" + Request["ChannelID"];
        }
        start.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=1&YX_fla=" + YX_flag + "&classroot=" + classid + "&YX_FS=" + Request.QueryString["YX_FS"] + "&ChannelID=" + Request["ChannelID"];
        if (!p.IsLastPage)
        {
            next.NavigateUrl = Request.CurrentExecutionFilePath + "?ipage=" + (Convert.ToInt32(j) + 1) + "&YX_fla=" + YX_flag +  "&classroot=" + classid + "&YX_FS=" + Request.QueryString["YX_FS"] + "&ChannelID=" + Request["ChannelID"];
        }
        max.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=" + p.PageCount + "&YX_fla=" + YX_flag + "&classroot=" + classid + "&YX_FS=" + Request.QueryString["YX_FS"] + "&ChannelID=" + Request["ChannelID"];
        if (!IsPostBack)
        {
            for (n = 1; n < p.PageCount + 1; n++)
            {
                iPage.Items.Add(new ListItem(n.ToString() + "页", n.ToString()));
            }
        }
        dg1.DataSource = p;
        dg1.DataBind();
    }
    /// <summary>
    /// Looks up a category name by id through Re_dr. It returns "" when no row matches or when an
    /// error occurs; an error message is also written to the response.
    /// </summary>
    public string Ret_name(int YX_ID)
    {
        string YX_Name = "";
        try
        {
            Exc_sql.Open();
            SqlDataReader Dr = Exc_sql.Re_dr(YX_ID, "YX_Article_CMSClass");
            if (Dr.Read())
            {
                YX_Name = Dr["YX_ClassName"].ToString();
            }
            Dr.Close();

        }
        catch (Exception e)
        {
            Response.Write(e.Message);
        }
        finally
        {
            Exc_sql.Close();
        }
        return YX_Name;
    }
    /// <summary>
    /// A flag of 1 shows the text in red. Any other value shows it in grey.
    /// </summary>
    public string Ret_stat(int bs,string str)
    {
        string hkstr = "";
        if (bs == 1)
        {
            hkstr = "<span style='color:red'>" + str + "</span>";
        }
        else
        {
            hkstr = "<span style='color:#cccccc'>" + str + "</span>";
        }
        return hkstr;
    }
    protected void dg1_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
    }

    /// <summary>
    /// Keeps only the comma-separated parts that parse as integers, so "3, 7,x,12" becomes
    /// "3,7,12". Null stays null, and input with no valid part gives "". Only these integers reach
    /// the IN (...) lists below.
    /// </summary>
    private string CleanIdList(string ids)
    {
        if (ids == null)
        {
            return null;
        }
        string[] parts = ids.Split(',');
        ArrayList list = new ArrayList();
        for (int k = 0; k < parts.Length; k++)
        {
            int id;
            if (int.TryParse(parts[k].Trim(), out id))
            {
                list.Add(id.ToString());
            }
        }
        return string.Join(",", (string[])list.ToArray(typeof(string)));
    }

    /// <summary>
    /// The action is chosen by the value of DropDownList1. On the checked ids: 0 marks them
    /// reviewed, 10 marks them not reviewed, 1 deletes them with their HTML files, and 2/3, 4/5 and
    /// 6/7 set and clear Stat2, Stat1 and Stat3. Value 8 clears the whole channel and 9 marks the
    /// whole channel reviewed, whatever is checked.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        CylaRexArticle aa = new CylaRexArticle();

        YXSQL sql = new YXSQL();
        sql.Open();
        string str = DropDownList1.SelectedValue;
        string yx_CH = CleanIdList(Request.Form["YX_CH"]);
        string Tsql = "";
            // With no checked ids, the id-based actions are skipped and Tsql stays empty unless
            // the value is 8 or 9.
            if (!string.IsNullOrEmpty(yx_CH))
            {
                if (str == "0")//批量审核
                {
                    Tsql = "update YX_CmsArticle set YX_NewsSH=1 where YX_ID in (" + yx_CH + ")";
                }
                else if (str == "1")//批量删除
                {

                    string[] strid = yx_CH.Split(',');
                    for (int i = 0; i < strid.Length; i++)
                    {
                        aa.DelHtmlFile(aa.GetHtmlFileName(strid[i]));
                    }
                    Tsql = "delete from  YX_CmsArticle where YX_ID in (" + yx_CH + ")";
                }
                else if (str == "10")//批量审核退回
                {
                    Tsql = "update YX_CmsArticle set YX_NewsSH=0 where YX_ID in (" + yx_CH + ")";
                }
                else if (str == "6")
                {
                    Tsql = "update YX_CmsArticle set YX_Stat3=1 where YX_ID in (" + yx_CH + ")";
                }
                else if (str == "7")
                {
                    Tsql = "update YX_CmsArticle set YX_Stat3=0 where YX_ID in (" + yx_CH + ")";
                }
                else if (str == "4")
                {
                    Tsql = "update YX_CmsArticle set YX_Stat1=1 where YX_ID in (" + yx_CH + ")";
                }
                else if (str == "5")
                {
                    Tsql = "update YX_CmsArticle set YX_Stat1=0 where YX_ID in (" + yx_CH + ")";
                }
                else if (str == "2")
                {
                    Tsql = "update YX_CmsArticle set YX_Stat2=1 where YX_ID in (" + yx_CH + ")";
                }
                else if (str == "3")
                {
                    Tsql = "update YX_CmsArticle set YX_Stat2=0 where YX_ID in (" + yx_CH + ")";
                }
            }
            if (str == "8")//清空本栏目新闻
            {
                Tsql = "select * from YX_CmsArticle where YX_ChannelID=" + Convert.ToInt32(Request["ChannelID"]);
                // The HTML file of every article in the channel is deleted before the rows are
                // deleted.
                SqlDataReader Dr = Exc_sql.Re_dr(Tsql);
                while (Dr.Read())
                {
                    aa.DelHtmlFile(aa.GetHtmlFileName(Dr["YX_ID"].ToString()));
                }
                Dr.Close();
                Tsql = "delete from YX_CmsArticle where YX_ChannelID=" + Convert.ToInt32(Request["ChannelID"]);
            }
            else if (str == "9")//批量全部审核通过
            {
                Tsql = "update YX_CmsArticle set YX_NewsSH=1 where YX_ChannelID=" + Convert.ToInt32(Request["ChannelID"]);

            }


            sql.Open();
            sql.YX_ExecSql(Tsql);
            // The redirect goes back to the admin list of the same channel.
            Response.Redirect("YX_News.aspx?YX_FS=Admin&ChannelID=" + Request["ChannelID"]);
            sql.Close();
       
    }
    /// <summary>
    /// Shows the list filtered by the posted category. classroot 0 lists every article of the
    /// channel. Any other value filters on YX_NewsClass using the classid field, which was read
    /// from the same request value. Both cases page through datalistbind.
    /// </summary>
    protected void Button3_Click(object sender, EventArgs e)
    {
       
        Panel1.Visible = false;
        Panel2.Visible = true;
        string sql="";
        int classRootid = Convert.ToInt16(HttpContext.Current.Request["classroot"]);
        if (classRootid == 0)
        {
          sql = "select * from YX_CmsArticle where YX_ChannelID=" + Convert.ToInt16(Request["ChannelID"]) + " order by YX_ID desc";
          DataSet dsAll = YXSQL.ExecuteFill(System.Data.CommandType.Text, sql, null);
          dg1.DataSource = datalistbind(dsAll);
          dg1.DataBind();
          return;
        }

        sql = "select * from YX_CmsArticle where YX_ChannelID=" + Convert.ToInt16(Request["ChannelID"]) + " and YX_NewsClass=" + classid + " order by YX_ID desc";
        DataSet ds = YXSQL.ExecuteFill(System.Data.CommandType.Text, sql, null);
        dg1.DataSource = datalistbind(ds);         
        dg1.DataBind();
    }
}
