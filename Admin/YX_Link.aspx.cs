/*
 * Admin page that maintains the YX_Link table of site links. A first request reads YX_FS to choose
 * an action: fill the edit form from one row, open a blank add form, set YX_Ver to 1 or 0, or
 * delete a row. With no YX_FS, it shows all rows 20 to a page. Row actions end with a redirect to
 * YX_Link.aspx, so the list is rebuilt by a new request. The save button inserts when HiddenField1
 * is empty or zero and otherwise updates the row id the Edit path put there. Bulk delete and
 * in-grid editing are the other write paths.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Admin_YX_Link : System.Web.UI.Page
{
    /// <summary>
    /// Helper object that handlers open before running SQL and close afterwards.
    /// </summary>
    YXSQL Exc_sql = new YXSQL();
    protected void Page_Load(object sender, EventArgs e)
    {
        // This check runs on postbacks too. Response.End stops a visitor who fails it before any
        // query runs.
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        string YX_Fs = Request.QueryString["YX_FS"];
        // YX_MID is the row id used by every single-row action and is kept in YX_ID.
        YX_ID = Request.QueryString["YX_MID"];
        string sql = "";
        if (!IsPostBack)
        {
            // A null YX_FS gets past this test but matches no action, and reaches the list branch
            // below. An empty or unknown value shows nothing.
            if (YX_Fs != "")
            {
                if (YX_Fs == "Edit")
                {
                    Panel1.Visible = false;
                    // The id is made numeric by Convert.ToInt16 before joining the SQL. Null
                    // becomes 0, and text or numbers over 32767 throw.
                    sql = "select top 1 * from YX_Link where YX_id=" + Convert.ToInt16(YX_ID);
                    SqlDataReader dr = Exc_sql.Re_dr(sql);
                    if (dr.Read())
                    {
                       
                        // Positions map as 0 id, 1 name, 2 type, 3 url, 4 logo, 5 YX_Ver. Type 1
                        // checks RadioButton1, the same value Button1_Click stores for that
                        // button.
                        if (Convert.ToInt32(dr[2]) == 1)
                        {
                              RadioButton1.Checked = true;
                        }
                        else
                        {
                              RadioButton2.Checked = true;
                        }
                        if (Convert.ToInt32(dr[5]) == 1)
                        {
                            tj.Checked = true;
                        }
                        YX_fcname.Text = dr[1].ToString();
                        imgUrl.Text = dr[4].ToString();
                        YX_fcurl.Text = dr[3].ToString();
                        // This id is what sends Button1_Click down its update branch.
                        HiddenField1.Value = dr[0].ToString();
                    }
                    // The reader is closed first, then the helper that produced it.
                    dr.Close();
                    Exc_sql.Close();
                }
                if (YX_Fs == "Update")
                {
                    Exc_sql.Open();
                    sql = "Update YX_Link set YX_WebName='asdf',YX_Url='adsf' where YX_ID=" + Convert.ToInt16(YX_ID);
                    Exc_sql.YX_ExecSql(sql);
                    Exc_sql.Close();
                    // The redirect ends the response, and the browser returns to the plain list.
                    Response.Redirect("YX_Link.aspx");

                }
                // These two actions only write 1 or 0 into YX_Ver, which Ret_stat shows as a red
                // check or a grey cross.
                if (YX_Fs == "SJ") //上架
                {
                    Exc_sql.Open();
                    sql = "Update YX_Link set YX_Ver=1 where YX_ID=" + Convert.ToInt16(YX_ID);
                    Exc_sql.YX_ExecSql(sql);
                    Exc_sql.Close();
                    Response.Redirect("YX_Link.aspx");
                }
                if (YX_Fs == "NSJ") //下架
                {
                    Exc_sql.Open();
                    sql = "Update YX_Link set YX_Ver=0 where YX_ID=" + Convert.ToInt16(YX_ID);
                    Exc_sql.YX_ExecSql(sql);
                    Exc_sql.Close();
                    Response.Redirect("YX_Link.aspx");
                }
                if (YX_Fs == "Del")
                {
                    Exc_sql.Open();
                    sql = "delete from YX_Link where YX_ID=" + Convert.ToInt16(YX_ID);
                    Exc_sql.YX_ExecSql(sql);
                    Exc_sql.Close();
                    Response.Redirect("YX_Link.aspx");
                }

                // The add form opens with RadioButton1 checked, so new links default to type 1.
                if (YX_Fs == "Add")
                {
                    Panel2.Visible = true;
                    Panel1.Visible = false;
                    RadioButton1.Checked = true;
                }
               
            }

            // The grid is built only when YX_FS is absent.
            if (YX_Fs == null)
            {
                Panel2.Visible = false;
                Panel1.Visible = true;
                bind();
            }

        }
    }
    /// <summary>
    /// Reads all links in descending id order through sqlHelper and binds the page chosen by
    /// datalistbind. An exception is written out as its message, and finally closes the helper.
    /// </summary>
    private void bind()
    {
        try
        {
            Exc_sql.Open();
            string strsql="select * from YX_Link order by YX_ID desc";
            DataSet ds = sqlHelper.ExecuteDataSet(strsql, "YX_Prodect", sqlHelper.ConnectionStringLocalTransaction);
            this.dg1.DataSource = datalistbind(ds);
            dg1.DataBind();
        }
        catch (Exception f)
        {
            Response.Write(f.Message);
        }
        finally
        {
            Exc_sql.Close();
        }
    }
    /// <summary>
    /// Pages the first table 20 rows at a time. For example, 45 rows give 3 pages, and iPage=3 sets
    /// CurrentPageIndex 2, showing rows 41 to 45. The method also fills the two labels, the four
    /// links and, on a first request, the page drop-down.
    /// </summary>
    private PagedDataSource datalistbind(DataSet dst)
    {
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = dst.Tables[0].DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = 20;
        int intPageNo;
        // The request lookup ignores case and covers the query string and form, so the lower-case
        // ipage written by the next link is found too.
        if (Request["iPage"] != null)
        {
            intPageNo = Convert.ToInt32(Request["iPage"]);
        }
        else
        {
            intPageNo = 1;

        }


        pds.CurrentPageIndex = intPageNo - 1;
        Label1.Text = "当前页：第" + intPageNo.ToString() + "/" + pds.PageCount + "页";
        Label2.Text = "共有" + pds.DataSourceCount.ToString() + "条记录　" + pds.PageSize + "/页";
        // Neighbour links are assigned only when that page exists.
        if (!pds.IsFirstPage)
        {
            prev.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=" + (Convert.ToInt32(intPageNo) - 1);
        }

        start.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=1";
        if (!pds.IsLastPage)
        {
            next.NavigateUrl = Request.CurrentExecutionFilePath + "?ipage=" + (Convert.ToInt32(intPageNo) + 1);

        }
        max.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=" + pds.PageCount;

        // Filling only when not a postback keeps view state from holding duplicate page items.
        if (!IsPostBack)
        {


            for (int i = 1; i < (pds.PageCount + 1); i++)
            {
                iPage.Items.Add(new ListItem(i.ToString() + "页", i.ToString()));
            }

        }

        return pds;
    }

    /// <summary>
    /// Repeats the paging steps for the page picked in the iPage drop-down, reading its selected
    /// value, and binds dg1 directly.
    /// </summary>
    protected void sic(object sender, System.EventArgs e)
    {


        string strsql = "select * from YX_Link order by YX_ID desc";
        DataSet ds = sqlHelper.ExecuteDataSet(strsql, "loginfo", sqlHelper.ConnectionStringLocalTransaction);
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = ds.Tables[0].DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = 20;
        int intPageNo;
        if (iPage.SelectedValue != null)
        {
            intPageNo = Convert.ToInt32(iPage.SelectedValue);
        }
        else
        {
            intPageNo = 1;

        }


        pds.CurrentPageIndex = intPageNo - 1;
        Label1.Text = "当前页：第" + intPageNo.ToString() + "/" + pds.PageCount + "页";
        Label2.Text = "共有" + pds.DataSourceCount.ToString() + "条记录　" + pds.PageSize + "/页";

        if (!pds.IsFirstPage)
        {
            prev.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=" + (Convert.ToInt32(intPageNo) - 1);
        }

        start.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=1";
        if (!pds.IsLastPage)
        {
            next.NavigateUrl = Request.CurrentExecutionFilePath + "?ipage=" + (Convert.ToInt32(intPageNo) + 1);

        }
        max.NavigateUrl = Request.CurrentExecutionFilePath + "?iPage=" + pds.PageCount;

        if (!IsPostBack)
        {


            for (int i = 1; i < (pds.PageCount + 1); i++)
            {
                iPage.Items.Add(new ListItem(i.ToString() + "页", i.ToString()));
            }

        }




        dg1.DataSource = pds;
        dg1.DataBind();



    }
    /// <summary>
    /// Grid HTML for YX_Ver: a red check for 1 and a grey cross for anything else.
    /// </summary>
    public string Ret_stat(int bs)
    {
        string stat = "";
        if (bs == 1)
        {
            stat = "<span style='color:red'>√</span>";
        }
        else
        {
            stat = "<span style='color:#cccccc'>×</span>";
        }
        return stat;
    }
    /// <summary>
    /// Rows with ItemIndex -1 (header, footer, pager) are left alone. The attribute keys carry the
    /// event name, so they render as onMouseOver=this.style.backgroundColor="#EDEBEF" and the
    /// matching onMouseOut.
    /// </summary>
    protected void dg1_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemIndex == -1)
            return;
        e.Item.Attributes.Add("bgcolor", "#EFFFDA");
        e.Item.Attributes.Add("style", "cursor:hand");
        e.Item.Attributes.Add("onMouseOver=this.style.backgroundColor", "#EDEBEF");
        e.Item.Attributes.Add("onMouseOut=this.style.backgroundColor", "#F6F6F6");
    }
    /// <summary>
    /// Deletes every checked row. YX_CH holds the checkbox values joined by commas, and parts that
    /// do not parse as integers are dropped, so " 12,abc,5" builds in (12,5). With no valid id,
    /// nothing is deleted before the reload.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        Exc_sql.Open();
        string sfai = Request.Form["YX_CH"];
        string ids = "";
        if (sfai != null)
        {
            foreach (string part in sfai.Split(','))
            {
                int selId;
                if (int.TryParse(part.Trim(), out selId))
                {
                    ids += (ids == "" ? "" : ",") + selId;
                }
            }
        }
          string Sql="";
          if (ids != "")
          {
          Sql = "delete from YX_Link where YX_ID in (" + ids + ")";
          Exc_sql.YX_ExecSql(Sql);
          }
          Response.Redirect("YX_Link.aspx");
         Exc_sql.Close();
    }
    /// <summary>
    /// Saves the entry form, reading the text fields from the posted form by control name. Type is
    /// 1 for RadioButton1 and 0 otherwise, and YX_Ver is 1 when tj is checked and 0 otherwise.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {

        string a = Request["YX_fcname"].ToString();
        string Strlogo = Request["imgUrl"].ToString();
        string Strurl = Request["YX_fcurl"].ToString();
        int type = 0;
        int ver = 0;
        if (RadioButton1.Checked)
        {
            type = 1;
        }
        else if (RadioButton2.Checked)
        {
            type = 0;
        }
        if (tj.Checked)
        {
            ver = 1;
        }
        else
        {
            ver = 0;
        }
        // A blank or missing HiddenField1 leaves hd at 0, which selects insert. Any id selects an
        // update of that row.
        int hd = 0;
        if ((Request["HiddenField1"] != null) && (Request["HiddenField1"] != ""))
        {
            hd = Convert.ToInt32(Request["HiddenField1"]);
        }
        if (hd == 0)
        {
            string sql = "insert into YX_Link (YX_WebName,YX_Type,YX_Ver,YX_Logo,YX_Url) values (@YX_WebName,@YX_Type,@YX_Ver,@YX_Logo,@YX_Url)";
            Exc_sql.Open();
            SqlCommand YX_cmd = new SqlCommand(sql, Exc_sql.con);
            YX_cmd.Parameters.Add(new SqlParameter("@YX_WebName", SqlDbType.VarChar, 50));
            YX_cmd.Parameters["@YX_WebName"].Value = a;
            
            YX_cmd.Parameters.Add(new SqlParameter("@YX_Type", SqlDbType.SmallInt));
            YX_cmd.Parameters["@YX_Type"].Value = type;

            YX_cmd.Parameters.Add(new SqlParameter("@YX_Ver", SqlDbType.SmallInt));
            YX_cmd.Parameters["@YX_Ver"].Value = ver;

            YX_cmd.Parameters.Add(new SqlParameter("@YX_Url", SqlDbType.VarChar, 50));
            YX_cmd.Parameters["@YX_Url"].Value = Strurl;
           
            // The logo parameter is declared with size 200, while the name and url parameters use
            // 50.
            YX_cmd.Parameters.Add(new SqlParameter("@YX_Logo", SqlDbType.VarChar, 200));
            YX_cmd.Parameters["@YX_Logo"].Value = Strlogo;
            YX_cmd.ExecuteNonQuery();
            Exc_sql.Close();
        }
        else
        {
            // Only the int values type, ver and hd are joined into the text; name, url and logo
            // are parameters.
            string sql = "update yx_link set YX_WebName=@YX_WebName,YX_Type=" + type + ",YX_Ver=" + ver + ",YX_Url=@YX_Url,YX_logo=@YX_Logo where yx_id=" + hd + "";
            Exc_sql.Open();
            SqlCommand YX_cmd = new SqlCommand(sql, Exc_sql.con);
            YX_cmd.Parameters.AddWithValue("@YX_WebName", a);
            YX_cmd.Parameters.AddWithValue("@YX_Url", Strurl);
            YX_cmd.Parameters.AddWithValue("@YX_Logo", Strlogo);
            YX_cmd.ExecuteNonQuery();
            Exc_sql.Close();
        }
        // Shows a confirmation, then returns the browser to the list.
        Response.Write("<script>alert('操作成功！');location.href='YX_Link.aspx'</script>");

    }

    /// <summary>
    /// Label for YX_Type: 0 is shown as text, and every other value as image.
    /// </summary>
    public string GetTypename(int typeid)
    {
        if (typeid == 0)
        {
            return "文字";
        }
        return "图片";
    }
    private string YX_ID = "";
    /// <summary>
    /// Always returns an empty string, whatever the id.
    /// </summary>
    public string dismc(int id)
    {
        string sds = "";
        return sds;

    }
    /// <summary>
    /// Writes an in-grid edit: the id from Label3 and the name and url from TextBox1 and TextBox2.
    /// It uses a separate SqlConnection built from the configured connection string, then alerts
    /// when done.
    /// </summary>
    protected void dg1_UpdateCommand(object source, DataGridCommandEventArgs e)
    {
        Label lb = (Label)e.Item.FindControl("Label3");
        TextBox webn = (TextBox)e.Item.FindControl("TextBox1");
        TextBox webc = (TextBox)e.Item.FindControl("TextBox2");
        int id = Convert.ToInt32(lb.Text);

        string sql = "update yx_link set YX_WebName=@YX_WebName,YX_Url=@YX_Url where YX_id=" + id + "";
        string connstr = System.Configuration.ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection conn = new SqlConnection(connstr);
        conn.Open();
        SqlCommand cmd = new SqlCommand( sql, conn);
        cmd.Parameters.AddWithValue("@YX_WebName", webn.Text);
        cmd.Parameters.AddWithValue("@YX_Url", webc.Text);
        cmd.ExecuteNonQuery();
        conn.Close();
        Response.Write("<script>alert('修改成功');</script>");

    }

}
