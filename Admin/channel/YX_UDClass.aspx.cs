/*
 * Moves one category of YX_Article_CMSClass up or down one place among its siblings, chosen by the
 * YX_MID and Dic query values, then sends the browser back to the manage list. Siblings form a
 * doubly linked list through YX_PrevID and YX_NextID. YX_OrderID places every row in one flat
 * order in which each category's descendants directly follow it. A move swaps the category with
 * its neighbouring sibling: both get new order numbers and links, each descendant block shifts by
 * the other block's size, and the outer neighbours are relinked. Reads go through
 * YXSQL.ExecuteFill1, and every update runs on the Exsql connection opened at the start of
 * Page_Load.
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

public partial class Admin_channel_YX_UDClass : System.Web.UI.Page
{
    /// <summary>
    /// Opened at the start of Page_Load and closed before every redirect. All updates share its
    /// connection.
    /// </summary>
    YXSQL Exsql = new YXSQL();
    protected Admin_YX_CheckLogin chk1;

    protected void Page_Load(object sender, EventArgs e)
    {
        Exsql.Open();
        // The page title comes from the application-level "http" value.
        this.Page.Title = Convert.ToString(Application["http"]);
        string Dic = Request.QueryString["Dic"];
        string ThisID = Request.QueryString["YX_MID"];

        // Nothing happens unless CleanString.RteNum accepts the id. Convert.ToInt16 then throws
        // for values outside the short range.
        if (CleanString.RteNum(ThisID))
        {
            string strSql = "select * from YX_Article_CMSClass where YX_ID=" + Convert.ToInt16(ThisID);
            // The redirect target after every move; ChannelID is URL-encoded before it goes into
            // the link.
            string strLocation = @"YX_AddArticleClass.aspx?YX_SF=Manage&ChannelID=" + Server.UrlEncode(Request["ChannelID"]);
            DataSet PathDed = YXSQL.ExecuteFill1(CommandType.Text, strSql, "temp1", null);

            int NextID = 0;
            int PrevID = 0;
            int OrderID = 1;
            string ThisPath = "";
            int ThisChildID = 0;
            int Child = 0;

            // Row 0 is read without a check, so an id that matches no row throws here.
            PrevID = Convert.ToInt16(PathDed.Tables["temp1"].Rows[0]["YX_PrevID"]);
            NextID = Convert.ToInt16(PathDed.Tables["temp1"].Rows[0]["YX_NextID"]);
            // ThisPath is the parent path a direct child of this category stores. For example,
            // category 3 under parent path "0" gives "0,3".
            ThisPath = PathDed.Tables["temp1"].Rows[0]["YX_ParentPath"].ToString() + "," + ThisID.ToString();
            OrderID = Convert.ToInt16(PathDed.Tables["temp1"].Rows[0]["YX_OrderID"]);
            // Child is used only as a flag. A positive value triggers the descendant count below.
            Child = Convert.ToInt16(PathDed.Tables["temp1"].Rows[0]["YX_Child"]);

            if (Child > 0)
            {
                // Matching the exact path or the path plus a comma counts descendants at every
                // depth. "0,3" matches "0,3" and "0,3,7" but not "0,31". ThisChildID is therefore
                // the size of the whole subtree below, and it stays 0 when Child is 0.
                strSql = "select count(*) from YX_Article_CMSClass where (YX_ParentPath = '" + ThisPath + "' or YX_ParentPath like '" + ThisPath + ",%')";
                DataSet ThisChildD = YXSQL.ExecuteFill1(CommandType.Text, strSql, "temp4", null);
                ThisChildID = Convert.ToInt16(ThisChildD.Tables["temp4"].Rows[0][0]);
            }

            PathDed.Clear();

            // Only "Up" and "Down" do anything. Any other Dic falls through to the final Close
            // with no response written.
            if (Dic == "Up")
            {
                // Already the first sibling, so nothing is changed, though success is still
                // reported.
                if (PrevID == 0)
                {
                    Exsql.Close();
                    Response.Write("<script>alert(\"操作成功！\");location.href=\"" + strLocation + "\"</script>");
                    // Response.End ends the request, which is why the connection is closed just
                    // before it.
                    Response.End();
                }
                else if (NextID == 0)
                {
                    //类最下级
                    strSql = "select * from YX_Article_CMSClass where YX_ID=" + PrevID;
                    DataSet PreviousD = YXSQL.ExecuteFill1(CommandType.Text, strSql, "temp2", null);

                    // PreviousOrderID and the previous sibling's subtree size drive the order
                    // arithmetic. PreviousPrevID becomes the current category's new predecessor.
                    int PreviousOrderID = Convert.ToInt16(PreviousD.Tables["temp2"].Rows[0]["YX_OrderID"]);
                    int PreviousChild = Convert.ToInt16(PreviousD.Tables["temp2"].Rows[0]["YX_Child"]);
                    int PreviousPrevID = Convert.ToInt16(PreviousD.Tables["temp2"].Rows[0]["YX_PrevID"]);
                    int PreviousNextID = Convert.ToInt16(PreviousD.Tables["temp2"].Rows[0]["YX_NextID"]);
                    string PreviousPath = PreviousD.Tables["temp2"].Rows[0]["YX_ParentPath"].ToString() + "," + PrevID.ToString();
                    int PreviousChildID = 0;

                    if (PreviousChild > 0)
                    {
                        //查询上一条的子类总数
                        strSql = "select count(*) from YX_Article_CMSClass where (YX_ParentPath = '" + PreviousPath + "' or YX_ParentPath like '" + PreviousPath + ",%')";
                        // This count runs through sqlHelper with its own connection string, unlike
                        // the other reads on this page.
                        DataSet PreviousChildD = sqlHelper.ExecuteDataSet(strSql, "temp3", sqlHelper.ConnectionStringLocalTransaction);
                        PreviousChildID = Convert.ToInt16(PreviousChildD.Tables["temp3"].Rows[0][0]);
                    }

                    //声明Sql语句
                    SqlCommand strSql1 = new SqlCommand();

                    //修改当前类
                    //排序
                    //上一类ID
                    //下一类ID

                    strSql = "update YX_Article_CMSClass set YX_OrderID=" + (OrderID - 1 - PreviousChildID) + ",YX_PrevID=" + PreviousPrevID + ",YX_NextID=" + PrevID + " where YX_ID=" + ThisID;
                    strSql1.CommandText = strSql;
                    strSql1.Connection = Exsql.con;
                    strSql1.ExecuteNonQuery();

                    if (Child > 0)
                    {
                        //修改当前ID下所有子类
                        //排序

                        strSql = "update YX_Article_CMSClass set YX_OrderID=YX_OrderID-1-" + PreviousChildID + " where (YX_ParentPath = '" + ThisPath + "' or YX_ParentPath like '" + ThisPath + ",%')";
                        strSql1.CommandText = strSql;
                        strSql1.Connection = Exsql.con;
                        strSql1.ExecuteNonQuery();
                    }

                    //修改当前ID上一条
                    //排序
                    //上一类ID
                    //下一类ID

                    strSql = "update YX_Article_CMSClass set YX_OrderID=" + (PreviousOrderID + ThisChildID + 1) + ",YX_PrevID=" + ThisID + ",YX_NextID=0 where YX_ID=" + PrevID;
                    strSql1.CommandText = strSql;
                    strSql1.Connection = Exsql.con;
                    strSql1.ExecuteNonQuery();

                    if (PreviousChild > 0)
                    {
                        //修改当前ID上一条所有子类
                        strSql = "update YX_Article_CMSClass set YX_OrderID=YX_OrderID+ 1+" + ThisChildID + " where (YX_ParentPath = '" + PreviousPath + "' or YX_ParentPath like '" + PreviousPath + ",%')";
                        strSql1.CommandText = strSql;
                        strSql1.Connection = Exsql.con;
                        strSql1.ExecuteNonQuery();
                    }

                    //修改当前ID上一条的父类
                    strSql = "update YX_Article_CMSClass set YX_NextID=" + ThisID + " where YX_ID=" + PreviousPrevID;
                    strSql1.CommandText = strSql;
                    strSql1.Connection = Exsql.con;
                    strSql1.ExecuteNonQuery();

                    Exsql.Close();
                    Response.Write("<script>alert(\"操作成功！\");location.href=\"" + strLocation + "\"</script>");
                    Response.End();
                }
                else
                {
                    //类中间级
                    strSql = "select * from YX_Article_CMSClass where YX_ID=" + PrevID;
                    DataSet PreviousD = YXSQL.ExecuteFill1(CommandType.Text, strSql, "temp2", null);

                    int PreviousOrderID = Convert.ToInt16(PreviousD.Tables["temp2"].Rows[0]["YX_OrderID"]);
                    int PreviousChild = Convert.ToInt16(PreviousD.Tables["temp2"].Rows[0]["YX_Child"]);
                    int PreviousPrevID = Convert.ToInt16(PreviousD.Tables["temp2"].Rows[0]["YX_PrevID"]);
                    int PreviousNextID = Convert.ToInt16(PreviousD.Tables["temp2"].Rows[0]["YX_NextID"]);
                    string PreviousPath = PreviousD.Tables["temp2"].Rows[0]["YX_ParentPath"].ToString() + "," + PrevID.ToString();
                    PreviousD.Clear();
                    int PreviousChildID = 0;

                    if (PreviousChild > 0)
                    {
                        strSql = "select count(*) from YX_Article_CMSClass where (YX_ParentPath = '" + PreviousPath + "' or YX_ParentPath like '" + PreviousPath + ",%')";
                        DataSet PreviousChildD = YXSQL.ExecuteFill1(CommandType.Text, strSql, "temp3", null);
                        PreviousChildID = Convert.ToInt16(PreviousChildD.Tables["temp3"].Rows[0][0]);

                        PreviousChildD.Clear();
                    }

                    //声明Sql语句
                    SqlCommand strSql1 = new SqlCommand();

                    //修改当前类
                    //排序
                    //上一类ID
                    //下一类ID

                    strSql = "update YX_Article_CMSClass set YX_OrderID=" + (OrderID - 1 - PreviousChildID) + ",YX_PrevID=" + PreviousPrevID + ",YX_NextID=" + PrevID + " where YX_ID=" + ThisID;
                    strSql1.CommandText = strSql;
                    strSql1.Connection = Exsql.con;
                    strSql1.ExecuteNonQuery();

                    if (Child > 0)
                    {
                        //修改当前ID所有子类
                        //排序

                        strSql = "update YX_Article_CMSClass set YX_OrderID=YX_OrderID-1-" + PreviousChildID + " where (YX_ParentPath = '" + ThisPath + "' or YX_ParentPath like '" + ThisPath + ",%')";
                        strSql1.CommandText = strSql;
                        strSql1.Connection = Exsql.con;
                        strSql1.ExecuteNonQuery();
                    }

                    //修改当前ID上一条
                    //排序
                    //上一类ID
                    //下一类ID

                    strSql = "update YX_Article_CMSClass set YX_OrderID=" + (PreviousOrderID + ThisChildID + 1) + ",YX_PrevID=" + ThisID + ",YX_NextID=" + NextID + " where YX_ID=" + PrevID;
                    strSql1.CommandText = strSql;
                    strSql1.Connection = Exsql.con;
                    strSql1.ExecuteNonQuery();

                    if (PreviousChild > 0)
                    {
                        //修改当前ID上一条所有子类
                        strSql = "update YX_Article_CMSClass set YX_OrderID=YX_OrderID+ 1+" + ThisChildID + " where (YX_ParentPath = '" + PreviousPath + "' or YX_ParentPath like '" + PreviousPath + ",%')";
                        strSql1.CommandText = strSql;
                        strSql1.Connection = Exsql.con;
                        strSql1.ExecuteNonQuery();
                    }

                    // Skipped when the previous sibling was first, since no earlier row needs a
                    // new forward link.
                    if (PreviousPrevID != 0)
                    {
                        //修改当前ID上一条的父类
                        strSql = "update YX_Article_CMSClass set YX_NextID=" + ThisID + " where YX_ID=" + PreviousPrevID;
                        strSql1.CommandText = strSql;
                        strSql1.Connection = Exsql.con;
                        strSql1.ExecuteNonQuery();
                    }

                    // The old next sibling now follows the previous sibling, so its back link
                    // changes from ThisID to PrevID.
                    strSql = "update YX_Article_CMSClass set YX_PrevID=" + PrevID + " where YX_ID=" + NextID;
                    strSql1.CommandText = strSql;
                    strSql1.Connection = Exsql.con;
                    strSql1.ExecuteNonQuery();


                    Exsql.Close();
                    Response.Write("<script>alert(\"操作成功！\");location.href=\"" + strLocation + "\"</script>");
                    Response.End();
                }
                Exsql.Close();
            }
            else if (Dic == "Down")
            {
                // Already the last sibling: no change, success is still reported.
                if (NextID == 0)
                {
                    Exsql.Close();
                    Response.Write("<script>alert(\"操作成功！\");location.href=\"" + strLocation + "\"</script>");
                    Response.End();
                }
                else if (PrevID == 0)
                {
                    //查询下一条记录信息
                    strSql = "select * from YX_Article_CMSClass where YX_ID=" + NextID;
                    DataSet NextD = YXSQL.ExecuteFill1(CommandType.Text, strSql, "temp2", null);

                    int NextOrderID = Convert.ToInt16(NextD.Tables["temp2"].Rows[0]["YX_OrderID"]);
                    int NextChild = Convert.ToInt16(NextD.Tables["temp2"].Rows[0]["YX_Child"]);
                    int NextPrevID = Convert.ToInt16(NextD.Tables["temp2"].Rows[0]["YX_PrevID"]);
                    // NextNextID becomes the current category's new successor once it moves behind
                    // the next sibling.
                    int NextNextID = Convert.ToInt16(NextD.Tables["temp2"].Rows[0]["YX_NextID"]);
                    string NextPath = NextD.Tables["temp2"].Rows[0]["YX_ParentPath"].ToString() + "," + NextID.ToString();
                    int NextChildID = 0;

                    if (NextChild > 0)
                    {
                        //查询下一条的子类总数
                        strSql = "select count(*) from YX_Article_CMSClass where (YX_ParentPath = '" + NextPath + "' or YX_ParentPath like '" + NextPath + ",%')";
                        DataSet NextChildD = YXSQL.ExecuteFill1(CommandType.Text, strSql, "temp3", null);
                        NextChildID = Convert.ToInt16(NextChildD.Tables["temp3"].Rows[0][0]);
                    }

                    //声明Sql语句
                    SqlCommand strSql1 = new SqlCommand();

                    //修改当前类
                    //排序
                    //上一类ID
                    //下一类ID

                    strSql = "update YX_Article_CMSClass set YX_OrderID=" + (OrderID + 1 + NextChildID) + ",YX_PrevID=" + NextID + ",YX_NextID=" + NextNextID + " where YX_ID=" + ThisID;
                    strSql1.CommandText = strSql;
                    strSql1.Connection = Exsql.con;
                    strSql1.ExecuteNonQuery();

                    if (Child > 0)
                    {
                        //修改当前ID下所有子类
                        //排序
                        strSql = "update YX_Article_CMSClass set YX_OrderID=YX_OrderID+1+" + NextChildID + " where (YX_ParentPath = '" + ThisPath + "' or YX_ParentPath like '" + ThisPath + ",%')";
                        strSql1.CommandText = strSql;
                        strSql1.Connection = Exsql.con;
                        strSql1.ExecuteNonQuery();
                    }

                    //修改下一条
                    //排序
                    //上一类ID
                    //下一类ID
                    strSql = "update YX_Article_CMSClass set YX_OrderID=" + (NextOrderID - ThisChildID - 1) + ",YX_PrevID=0,YX_NextID=" + ThisID + " where YX_ID=" + NextID;
                    strSql1.CommandText = strSql;
                    strSql1.Connection = Exsql.con;
                    strSql1.ExecuteNonQuery();


                    if (NextChild > 0)
                    {
                        //修改下一条的所有子类
                        strSql = "update YX_Article_CMSClass set YX_OrderID=YX_OrderID- 1-" + ThisChildID + " where (YX_ParentPath = '" + NextPath + "' or YX_ParentPath like '" + NextPath + ",%')";
                        strSql1.CommandText = strSql;
                        strSql1.Connection = Exsql.con;
                        strSql1.ExecuteNonQuery();
                    }

                    //修改下一条下一类
                    strSql = "update YX_Article_CMSClass set YX_PrevID=" + ThisID + " where YX_ID=" + NextNextID;
                    strSql1.CommandText = strSql;
                    strSql1.Connection = Exsql.con;
                    strSql1.ExecuteNonQuery();

                    Exsql.Close();
                    Response.Write("<script>alert(\"操作成功！\");location.href=\"" + strLocation + "\"</script>");
                    Response.End();
                }
                else
                {
                    //查询下一条记录信息
                    strSql = "select * from YX_Article_CMSClass where YX_ID=" + NextID;
                    DataSet NextD = YXSQL.ExecuteFill1(CommandType.Text, strSql, "temp2", null);

                    int NextOrderID = Convert.ToInt16(NextD.Tables["temp2"].Rows[0]["YX_OrderID"]);
                    int NextChild = Convert.ToInt16(NextD.Tables["temp2"].Rows[0]["YX_Child"]);
                    int NextPrevID = Convert.ToInt16(NextD.Tables["temp2"].Rows[0]["YX_PrevID"]);
                    int NextNextID = Convert.ToInt16(NextD.Tables["temp2"].Rows[0]["YX_NextID"]);
                    string NextPath = NextD.Tables["temp2"].Rows[0]["YX_ParentPath"].ToString() + "," + NextID.ToString();
                    NextD.Clear();
                    int NextChildID = 0;

                    if (NextChild > 0)
                    {
                        //查询下一条的子类总数
                        strSql = "select count(*) from YX_Article_CMSClass where (YX_ParentPath = '" + NextPath + "' or YX_ParentPath like '" + NextPath + ",%')";
                        DataSet NextChildD = YXSQL.ExecuteFill1(CommandType.Text, strSql, "temp3", null);
                        NextChildID = Convert.ToInt16(NextChildD.Tables["temp3"].Rows[0][0]);

                        NextChildD.Clear();
                    }

                    //声明Sql语句
                    SqlCommand strSql1 = new SqlCommand();

                    //修改当前类
                    //排序
                    //上一类ID
                    //下一类ID

                    strSql = "update YX_Article_CMSClass set YX_OrderID=" + (OrderID + 1 + NextChildID) + ",YX_PrevID=" + NextID + ",YX_NextID=" + NextNextID + " where YX_ID=" + ThisID;
                    strSql1.CommandText = strSql;
                    strSql1.Connection = Exsql.con;
                    strSql1.ExecuteNonQuery();

                    if (Child > 0)
                    {
                        //修改当前ID所有子类
                        //排序
                        strSql = "update YX_Article_CMSClass set YX_OrderID=YX_OrderID+1+" + NextChildID + " where (YX_ParentPath = '" + ThisPath + "' or YX_ParentPath like '" + ThisPath + ",%')";
                        strSql1.CommandText = strSql;
                        strSql1.Connection = Exsql.con;
                        strSql1.ExecuteNonQuery();
                    }

                    //修改下一条
                    //排序
                    //上一类ID
                    //下一类ID
                    strSql = "update YX_Article_CMSClass set YX_OrderID=" + (NextOrderID - ThisChildID - 1) + ",YX_PrevID=" + PrevID + ",YX_NextID=" + ThisID + " where YX_ID=" + NextID;
                    strSql1.CommandText = strSql;
                    strSql1.Connection = Exsql.con;
                    strSql1.ExecuteNonQuery();

                    if (NextChild > 0)
                    {
                        //修改下一条的所有子类
                        strSql = "update YX_Article_CMSClass set YX_OrderID=YX_OrderID- 1-" + ThisChildID + " where (YX_ParentPath = '" + NextPath + "' or YX_ParentPath like '" + NextPath + ",%')";
                        strSql1.CommandText = strSql;
                        strSql1.Connection = Exsql.con;
                        strSql1.ExecuteNonQuery();
                    }

                    //修改上一条下一类
                    strSql = "update YX_Article_CMSClass set YX_NextID=" + NextID + " where YX_ID=" + PrevID;
                    strSql1.CommandText = strSql;
                    strSql1.Connection = Exsql.con;
                    strSql1.ExecuteNonQuery();

                    //修改下一条下一类
                    strSql = "update YX_Article_CMSClass set YX_PrevID=" + ThisID + " where YX_ID=" + NextNextID;
                    strSql1.CommandText = strSql;
                    strSql1.Connection = Exsql.con;
                    strSql1.ExecuteNonQuery();

                    Exsql.Close();

                    Response.Write("<script>alert(\"操作成功！\");location.href=\"" + strLocation + "\"</script>");
                    Response.End();
                    Response.Write(NextChildID);
                    Response.End();
                }
            }
        }
        // Reached when RteNum rejects the id or Dic is neither value; the connection opened at the
        // start is closed here.
        Exsql.Close();
    }
}
