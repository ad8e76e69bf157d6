/*
 * Moves one article category, with all its descendants, under a new parent or to the top level in
 * a table that stores the tree several ways at once. Those ways are a parent id, a comma path of
 * ancestors starting with 0, a depth, a root id, a child count, a table-wide display order and a
 * prev/next sibling chain. ss and ss1 render two lists: the first shows the moving category
 * selected and disabled, and the second posts the chosen target as classroot2. Page_Load stores
 * the moving id in HiddenField1 and checks the admin login. Button1_Click then reads both rows,
 * refuses bad targets and rewrites those columns with separate UPDATE statements in one of three
 * branches.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Profile;
using System.Web.Caching;
using System.Data.SqlClient;
using System.Xml.Serialization;

public class Admin_channel_Move_Class : System.Web.UI.Page
{
	protected UserControl chk1; // Admin_YX_CheckLogin: a Src= page compiles before the .ascx types exist
	protected HtmlHead Head1;
	protected HiddenField HiddenField1;
	protected Button Button1;
	protected UserControl chp; // Admin_Admin_Btm
	protected Panel Panel1;
	protected HtmlForm form1;

	/// <summary>
	/// Shared by the click handler and both list builders; its con carries the SqlCommand queries
	/// and Re_dr returns the readers used for row lookups.
	/// </summary>
	YXSQL Exsql = new YXSQL();

	/// <summary>
	/// Field initializers run when the page object is built, before any event. A missing query
	/// value converts to 0, while a non-numeric value or one above 32767 throws.
	/// </summary>
	int YX_ID = Convert.ToInt16(HttpContext.Current.Request["YX_MID"]);
	int ChannelID = Convert.ToInt16(HttpContext.Current.Request["ChannelID"]);
	protected void Page_Load(object sender, EventArgs e)
    {
		// Page_Load runs before the button's click event, so Button1_Click reads the moving id ID1
		// from this value.
		HiddenField1.Value = this.YX_ID.ToString();
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            // Sends the browser's parent window to the admin login page, and Response.End stops
            // the request so no click handler runs.
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
    }
	


	protected void Button1_Click(object sender, EventArgs e)
	{
		// classroot2 is the list built by ss1, and it posts nothing when no option is chosen,
		// which leads to the final else.
		if (Request["classroot2"] != null)
		{
			int lniOrderID = 0;
			int RootID2 = 0;
			// ID2 is the target parent; 0 is ss1's extra top-level option and makes the category a
			// top-level one.
			int ID2 = Convert.ToInt16(Request["classroot2"]);
			int ID1 = Convert.ToInt16(HiddenField1.Value);
			//先取得此CMSClass的要更改的栏目属性
			int CP1ParentID = 0;
			string CP1ParentPath = "";
			int CP1DePath = 0;
			int CP1RootID = 0;
			int CP1Child = 0;
			int CP1OrderID = 0;
			int CP1PrevID = 0;
			int CP1NextID = 0;
			//先取得目标CMSClass的栏目属性
			string CP2ParentPath = "";
			int CP2DePath = 0;
			int CP2ParentID = 0;
			int CP2RootID = 0;
			int CP2Child = 0;
			int CP2OrderID = 0;
			int CP2PrevID = 0;
			int CP2NextID = 0;
			if (ID1 == ID2)
			{
				// Each rejection shows a message and calls Response.End, so the rest of the
				// handler is skipped.
				ShowMsg.Show_Msg("不能把栏目移动到本身");
				Response.End();
			}
			Exsql.Open();
			SqlDataReader dr = Exsql.Re_dr("select * from YX_Article_CMSClass where YX_ID=" + ID1);
			if (dr.Read())
			{
				CP1ParentID = Convert.ToInt16(dr["YX_ParentID"]);
				CP1ParentPath = dr["YX_ParentPath"].ToString();
				CP1DePath = Convert.ToInt16(dr["YX_DePath"]);
				CP1RootID = Convert.ToInt16(dr["YX_RootID"]);
				CP1Child = Convert.ToInt16(dr["YX_Child"]);
				CP1OrderID = Convert.ToInt16(dr["YX_OrderID"]);
				CP1PrevID = Convert.ToInt16(dr["YX_PrevID"]);
				CP1NextID = Convert.ToInt16(dr["YX_NextID"]);
			}
			dr.Close();

			// When ID2 is 0 no row matches, so every CP2 value stays 0.
			dr = Exsql.Re_dr("select * from YX_Article_CMSClass where YX_ID=" + ID2);
			if (dr.Read())
			{
				CP2ParentID = Convert.ToInt16(dr["YX_ParentID"]);
				CP2ParentPath = dr["YX_ParentPath"].ToString();
				CP2DePath = Convert.ToInt16(dr["YX_DePath"]);
				CP2RootID = Convert.ToInt16(dr["YX_RootID"]);
				CP2Child = Convert.ToInt16(dr["YX_Child"]);
				CP2OrderID = Convert.ToInt16(dr["YX_OrderID"]);
				CP2PrevID = Convert.ToInt16(dr["YX_PrevID"]);
				CP2NextID = Convert.ToInt16(dr["YX_NextID"]);
			}
			dr.Close();
			//不能把上级栏目移到它所属的下级栏目
			string sql = "select YX_ID From YX_Article_CMSClass where (YX_ParentPath = '" + CP1ParentPath + "," + ID1 + "' or YX_ParentPath like '" + CP1ParentPath + "," + ID1 + ",%') and YX_ID=" + ID2 + "";
			// Descendants of ID1 are rows whose path equals its own path plus its id, or starts
			// with that plus a comma: with path "0,2" and ID1 5 that is "0,2,5" or "0,2,5,...".
			// Finding ID2 among them would make the tree cyclic.
			dr = Exsql.Re_dr(sql);
			if (dr.Read())
			{
				ShowMsg.Show_Msg("您不能指定该分类的下属分类作为所属分类");
				Response.End();
			}
			dr.Close();
			//不能把上级栏目移到本身栏目
			if (CP1RootID == CP2RootID)
			{
				// A target with the same root id as the moving row is refused, so a move that gets
				// past here goes from one root tree to another or, with ID2 0, to the top level.
				ShowMsg.Show_Msg("不能把栏目移动到自身分类");
				Response.End();
			}
			sql = "select Max(YX_RootID) from YX_Article_CMSClass";
			Exsql.Open(); SqlCommand cmd = new SqlCommand(sql, Exsql.con);
			int MaxRootID = Convert.ToInt16(cmd.ExecuteScalar());
			//修改前一个和后一个栏目属性
			if (CP1PrevID > 0)
			{
				// Unlinks the row from its old sibling chain by pointing its neighbours at each
				// other; 0 means no neighbour on that side.
				sql = "update YX_Article_CMSClass set YX_NextID=" + CP1NextID + " where YX_ID=" + CP1PrevID + "";
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
			}
			if (CP1NextID > 0)
			{
				sql = "update YX_Article_CMSClass set YX_PrevID=" + CP1PrevID + " where YX_ID=" + CP1NextID + "";
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
			}
			//取消上级栏目
			if (ID2 == 0)
			{
				if (CP1ParentID == 0)
				{
					// Only a category that already has a parent can become top-level.
					ShowMsg.Show_Msg("不允许一级分类移动到一级分类");
					Response.End();
				}
				int SCount = 0;
				sql = "select count(*) From YX_Article_CMSClass where (YX_ParentPath = '" + CP1ParentPath + "," + ID1 + "' or YX_ParentPath like ('" + CP1ParentPath + "," + ID1 + ",%'))";
				cmd.CommandText = sql;
				Exsql.Open(); cmd.Connection = Exsql.con;
				// SCount is the number of descendants that move with the row, not counting the row
				// itself.
				SCount = Convert.ToInt16(cmd.ExecuteScalar());
				sql = "select Max(YX_OrderID) from YX_Article_CMSClass";
				cmd.CommandText = sql;
				Exsql.Open(); cmd.Connection = Exsql.con;
				// lniOrderID is the highest order in the whole table, so the row and its subtree
				// are first appended after every other row.
				lniOrderID = Convert.ToInt16(cmd.ExecuteScalar());
				//修改目标栏目的下一个栏目属性
				string sql1 = "select max(YX_OrderID) from YX_Article_CMSClass where YX_ParentID=0";
				cmd.CommandText = sql1;
				Exsql.Open(); cmd.Connection = Exsql.con;
				// The top-level row with the largest order is the last top-level sibling; it
				// becomes the moved row's previous sibling and gets ID1 as its NextID.
				int MaxOrderID = Convert.ToInt16(cmd.ExecuteScalar());
				int PrevID = 0;
				sql = "select YX_ID,YX_NextID from YX_Article_CMSClass where YX_ParentID=0 and YX_OrderID=" + MaxOrderID;
				SqlDataReader dr1 = Exsql.Re_dr(sql);
				if (dr1.Read())
				{
					PrevID = Convert.ToInt16(dr1["YX_ID"]);
				}
				dr1.Close();
				sql1 = "update YX_Article_CMSClass set YX_NextID=" + ID1 + " where YX_ID=" + PrevID + "";
				cmd.CommandText = sql1;
				Exsql.Open(); cmd.Connection = Exsql.con;
				cmd.ExecuteNonQuery();
				//修改自身属性
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "update YX_Article_CMSClass set YX_DePath=0,YX_RootID=" + ID1 + ",YX_OrderID=" + (lniOrderID + 1) + ",YX_parentid=0,YX_ParentPath='0',YX_PrevID=" + PrevID + ",YX_NextID=0 where YX_ID=" + ID1 + "", null);

				//下级栏目属性
				if (CP1Child > 0)
				{
					// The filter still uses the old path, which descendants keep until this loop
					// rewrites them. Orders run from lniOrderID + 2, right after the moved row at
					// lniOrderID + 1.
					SqlDataReader dr2 = Exsql.Re_dr("select * From YX_Article_CMSClass where (YX_ParentPath = '" + CP1ParentPath + "," + ID1 + "' or YX_ParentPath like '" + CP1ParentPath + "," + ID1 + ",%') order by YX_OrderID,YX_RootID");
					int Num = 1; ;
					while (dr2.Read())
					{
						Num = Num + 1;
						// Strips the old parent prefix and puts 0 in front: with old parent path
						// "0,2" and ID1 5, "0,2,5,9" becomes "0,5,9". Depth falls by the row's old
						// depth, so a child at 2 under a row at 1 ends at 1.
						string str1 = "0," + dr2["YX_ParentPath"].ToString().Replace(CP1ParentPath + ",", "") + "";
						sql = "update YX_Article_CMSClass set YX_DePath=YX_DePath-" + CP1DePath + ",YX_OrderID=" + (lniOrderID + Num) + ",YX_RootID=" + ID1 + ",YX_ParentPath='" + str1 + "' where YX_ID=" + Convert.ToInt16(dr2["YX_ID"]) + " ";
						sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
					}
				}
				//原上级栏目的子栏目数减1
				sql = "update YX_Article_CMSClass set YX_Child=YX_Child-1 where YX_ID=" + CP1ParentID + "";
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
				//修改以前分类所有大于ID1.ParentID目标栏目的栏目号都要减1
				sql = "Update YX_Article_CMSClass set YX_OrderID=YX_OrderID-" + (SCount + 1) + " where YX_OrderID>" + (CP1OrderID + SCount) + "";
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
			}
			else if (CP1ParentID > 0)//二级移动
			{
				//查询移动栏目的下级栏目个数
				int SCount = 0;
				sql = "select count(*) From YX_Article_CMSClass where (YX_ParentPath = '" + CP1ParentPath + "," + ID1 + "' or YX_ParentPath like '" + CP1ParentPath + "," + ID1 + ",%')";
				cmd.CommandText = sql;
				Exsql.Open(); cmd.Connection = Exsql.con;
				// Same descendant count as above; the moved block holds SCount + 1 rows with the
				// row itself.
				SCount = Convert.ToInt16(cmd.ExecuteScalar());
				//修改目标栏目属性
				if (CP2Child > 0)
				{
					//查找目标栏目的最后一个OrderID
					sql = "select Max(YX_OrderID) From YX_Article_CMSClass where YX_ParentID=" + ID2 + "";
					cmd.CommandText = sql;
					Exsql.Open(); cmd.Connection = Exsql.con;
					// lniOrderID becomes the order of the target's last direct child. That child,
					// saved in RootID2, becomes the moved row's previous sibling and is linked
					// forward to ID1.
					lniOrderID = Convert.ToInt16(cmd.ExecuteScalar());
					sql = "select YX_ID,YX_NextID From YX_Article_CMSClass where YX_ParentID=" + ID2 + " and YX_OrderID=" + lniOrderID + "";
					SqlDataReader dr3 = Exsql.Re_dr(sql);
					if (dr3.Read())
					{
						RootID2 = Convert.ToInt16(dr3["YX_ID"]);
						sql = "Update YX_Article_CMSClass set YX_NextID=" + ID1 + " where YX_ID=" + Convert.ToInt16(dr3["YX_ID"]) + "";
						sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
					}
					dr3.Close();
					//查找同根栏目中最大的OrderID
					int lniOrderID1 = 0;
					sql = "select Max(YX_OrderID) From YX_Article_CMSClass where (YX_ParentPath = '" + CP2ParentPath + "," + ID2 + "' or YX_ParentPath like '" + CP2ParentPath + "," + ID2 + ",%')";
					cmd.CommandText = sql;
					Exsql.Open(); cmd.Connection = Exsql.con;
					lniOrderID1 = Convert.ToInt16(cmd.ExecuteScalar());
					// The largest order anywhere in the target's subtree wins, so the row lands
					// after the target's last descendant, not just after its last direct child.
					if (lniOrderID1 > lniOrderID)
					{
						lniOrderID = lniOrderID1;
					}
				}
				else
				{
					RootID2 = 0;
					// A target without children gets the row right after itself, with no previous
					// sibling.
					lniOrderID = CP2OrderID;
				}

				//查找目标栏目的RootID下面最大的OrderID
				int lniOrderID2 = 0;
				sql = "select max(YX_OrderID) From YX_Article_CMSClass where YX_RootID=" + CP2RootID + "";
				cmd.CommandText = sql;
				Exsql.Open(); cmd.Connection = Exsql.con;
				// lniOrderID2 is the last order in the target's whole root tree.
				lniOrderID2 = Convert.ToInt16(cmd.ExecuteScalar());
				//修改该栏目极其所有下三栏目的OrderID
				//判断yx_orderid的先后排列顺序是否相同
				if (CP1OrderID < CP2OrderID)
				{
					// Rows past the target's root tree shift by the block size. When the row lies
					// after the target, only rows between that tree's end and the row's old order
					// shift.
					sql = "Update YX_Article_CMSClass set YX_OrderID=YX_OrderID+" + (SCount + 1) + " where YX_OrderID>" + lniOrderID2 + " ";
				}
				else
				{
					sql = "Update YX_Article_CMSClass set YX_OrderID=YX_OrderID+" + (SCount + 1) + " where YX_OrderID>" + lniOrderID2 + " and YX_OrderID<" + CP1OrderID + " ";
				}
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
				//修改该栏目极其所有下三栏目的OrderID
				sql = "update YX_Article_CMSClass set YX_OrderID=YX_OrderID+" + (SCount + 1) + " where YX_RootID=" + CP2RootID + " and YX_OrderID>" + lniOrderID.ToString() + "";
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
				//修改本栏目属性
				sql = "update YX_Article_CMSClass set YX_DePath=" + (CP2DePath + 1) + ",YX_OrderID=" + (lniOrderID + 1) + ",YX_RootID=" + CP2RootID + ",YX_ParentID=" + ID2 + ",YX_ParentPath='" + CP2ParentPath + "," + ID2 + "',YX_PrevID=" + RootID2 + ",YX_NextID=0 where YX_ID=" + ID1 + "";
				// The row takes order lniOrderID + 1, depth one below the target, the target's
				// root and a path ending in ID2. It is the last sibling, so its NextID is 0.
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
				//下级栏目属性
				SqlDataReader dr4 = Exsql.Re_dr("select * From YX_Article_CMSClass where (YX_ParentPath = '" + CP1ParentPath + "," + ID1 + "' or YX_ParentPath like '" + CP1ParentPath + "," + ID1 + ",%') order by YX_OrderID,YX_RootID");
				int Num = 1;
				string cp1 = CP1ParentPath;
				while (dr4.Read())
				{
					Num = Num + 1;
					// Swaps the old parent path for the target path plus ID2: with old parent path
					// "0,2", ID1 5 and target 7 at "0,3", "0,2,5" becomes "0,3,7,5". Depth shifts
					// by the same amount as the moved row.
					string str1 = CP2ParentPath + "," + ID2.ToString() + dr4["YX_ParentPath"].ToString().Replace(cp1, "");
					sql = "update YX_Article_CMSClass set YX_DePath=YX_DePath-" + (CP1DePath - CP2DePath - 1) + ",YX_OrderID=" + (lniOrderID + Num) + ",YX_RootID=" + CP2RootID + ",YX_ParentPath='" + str1 + "' where YX_ID=" + Convert.ToInt16(dr4["YX_ID"]) + " ";
					sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
				}
				dr4.Close();

				sql = "update YX_Article_CMSClass set YX_Child=YX_Child-1 where YX_ID=" + CP1ParentID + "";
				// The child count moves from the old parent to the target.
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
				//增加子栏目
				sql = "update YX_Article_CMSClass set YX_Child=YX_Child+1 where YX_ID=" + ID2 + "";
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
				//修改以前分类所有大于ID1.ParentID目标栏目的栏目号都要减1
				if (CP1OrderID < CP2OrderID)
				{
					// When the row started before the target, every order from its old order
					// onward drops by the block size.
					sql = "Update YX_Article_CMSClass set YX_OrderID=YX_OrderID-" + (SCount + 1) + " where YX_OrderID>" + (CP1OrderID - 1) + "";
					sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
				}

			}
			else
			{//一级栏目移动到其他栏目之下
				int SCount = 0;
				sql = "select count(*) From YX_Article_CMSClass where YX_RootID=" + ID1;
				cmd.CommandText = sql;
				Exsql.Open(); cmd.Connection = Exsql.con;
				// For a top-level row its whole root tree moves, and this count includes the row
				// itself, so this branch shifts by SCount, not SCount + 1.
				SCount = Convert.ToInt16(cmd.ExecuteScalar());
				//修改目标栏目属性
				if (CP2Child > 0)
				{
					//查找目标栏目的最后一个OrderID
					sql = "select Max(YX_OrderID) From YX_Article_CMSClass where YX_ParentID=" + ID2 + "";
					cmd.CommandText = sql;
					Exsql.Open(); cmd.Connection = Exsql.con;
					// The insertion point is found as in the branch above: after the target's last
					// descendant, or right after the target when it has no children.
					lniOrderID = Convert.ToInt16(cmd.ExecuteScalar());
					sql = "select YX_ID,YX_NextID From YX_Article_CMSClass where YX_ParentID=" + ID2 + " and YX_OrderID=" + lniOrderID + "";
					SqlDataReader dr5 = Exsql.Re_dr(sql);
					if (dr5.Read())
					{
						RootID2 = Convert.ToInt16(dr5["YX_ID"]);
						sql = "Update YX_Article_CMSClass set YX_NextID=" + ID1 + " where YX_ID=" + Convert.ToInt16(dr5["YX_ID"]) + "";
						sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
					}
					dr5.Close();
					//查找同根栏目中最大的OrderID
					int lniOrderID1 = 0;
					sql = "select Max(YX_OrderID) From YX_Article_CMSClass where (YX_ParentPath = '" + CP2ParentPath + "," + ID2 + "' or YX_ParentPath like '" + CP2ParentPath + "," + ID2 + ",%')";
					cmd.CommandText = sql;
					Exsql.Open(); cmd.Connection = Exsql.con;
					lniOrderID1 = Convert.ToInt16(cmd.ExecuteScalar());
					if (lniOrderID1 > lniOrderID)
					{
						lniOrderID = lniOrderID1;
					}
				}
				else
				{
					RootID2 = 0;
					lniOrderID = CP2OrderID;
				}

				//查找目标栏目的RootID下面最大的OrderID
				int lniOrderID2 = 0;
				sql = "select max(YX_OrderID) From YX_Article_CMSClass where YX_RootID=" + CP2RootID + "";
				cmd.CommandText = sql;
				Exsql.Open(); cmd.Connection = Exsql.con;
				lniOrderID2 = Convert.ToInt16(cmd.ExecuteScalar());
				//修改该栏目极其所有下三栏目的OrderID
				//判断yx_orderid的先后排列顺序是否相同
				if (CP1OrderID < CP2OrderID)
				{
					sql = "Update YX_Article_CMSClass set YX_OrderID=YX_OrderID+" + (SCount) + " where YX_OrderID>" + lniOrderID2 + " ";
				}
				else
				{
					sql = "Update YX_Article_CMSClass set YX_OrderID=YX_OrderID+" + (SCount) + " where YX_OrderID>" + lniOrderID2 + " and YX_OrderID<" + CP1OrderID + " ";
				}
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
				//修改该栏目极其所有下三栏目的OrderID
				sql = "update YX_Article_CMSClass set YX_OrderID=YX_OrderID+" + (SCount) + " where YX_RootID=" + CP2RootID + " and YX_OrderID>" + lniOrderID.ToString() + "";
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
				//修改本栏目的前后栏目属性
				sql = "update YX_Article_CMSClass set YX_PrevID=" + RootID2 + ",YX_NextID=0 where YX_ID=" + ID1 + "";
				// Only sibling links are set here; the loop below rewrites the row's other columns
				// when it meets it as the tree's ParentID 0 row.
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);

				//下级栏目属性
				sql = "select * From YX_Article_CMSClass where YX_RootID=" + ID1 + " order by YX_OrderID,YX_RootID";
				// Reads the tree by the old root id before any RootID changes.
				SqlDataReader dr7 = Exsql.Re_dr(sql);
				int Num = 0;
				while (dr7.Read())
				{
					Num += 1;
					string str1 = "";
					// The former top-level row gets parent ID2, the target path plus ID2 and order
					// lniOrderID + 1, and its depth 0 becomes CP2DePath + 1.
					if (Convert.ToInt16(dr7["YX_ParentID"]) == 0)
					{
						str1 = CP2ParentPath + "," + ID2;
						sql = "update YX_Article_CMSClass set YX_DePath=YX_DePath+" + (CP2DePath + 1) + ",YX_OrderID=" + (lniOrderID + 1) + ",YX_RootID=" + CP2RootID + ",YX_ParentPath='" + str1 + "',YX_ParentID=" + ID2 + " where YX_ID=" + Convert.ToInt16(dr7["YX_ID"]) + " ";
						sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
					}
					else
					{
						// Other rows drop "0," and get the target path plus ID2 in front: with ID1
						// 5 and target 7 at "0,3", "0,5" becomes "0,3,7,5". With CP1DePath 0,
						// depth also rises by CP2DePath + 1.
						str1 = CP2ParentPath + "," + ID2.ToString() + "," + dr7["YX_ParentPath"].ToString().Replace("0,", "");
						sql = "update YX_Article_CMSClass set YX_DePath=YX_DePath-" + (CP1DePath - CP2DePath - 1) + ",YX_OrderID=" + (lniOrderID + Num) + ",YX_RootID=" + CP2RootID + ",YX_ParentPath='" + str1 + "' where YX_ID=" + Convert.ToInt16(dr7["YX_ID"]) + " ";
						sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
					}

				}
				dr7.Close();
				//增加子栏目
				sql = "update YX_Article_CMSClass set YX_Child=YX_Child+1 where YX_ID=" + ID2 + "";
				sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
				//修改以前分类所有大于ID1.ParentID目标栏目的栏目号都要减1
				if (CP1OrderID < CP2OrderID)
				{
					// Same gap closing as in the branch above, by SCount.
					sql = "Update YX_Article_CMSClass set YX_OrderID=YX_OrderID-" + (SCount) + " where YX_OrderID>" + (CP1OrderID - 1) + "";
					sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null);
				}
			}
			Exsql.Close();
			// After the message, goes back to the category manager of the same channel.
			ShowMsg.Show_Msg("操作成功！", "YX_AddArticleClass.aspx?YX_SF=Manage&ChannelID=" + ChannelID );
		}
		else
		{
			ShowMsg.Show_Msg("请选择移动到的分类");
		}
	}
	/// <summary>
	/// Builds the read-only list: every category of ChannelID in display order with YX_ID
	/// preselected. Top-level names get one &amp;nbsp;, deeper ones two per depth level and then ├,
	/// so depth 2 gives four &amp;nbsp; before the name.
	/// </summary>
	public string ss()
	{
		Exsql.Open();
		string ln_sql = "select * from YX_Article_CMSClass where YX_ChannelClass=" + ChannelID + "  order by YX_OrderID,YX_RootID asc";
		SqlCommand cmd = new SqlCommand(ln_sql, Exsql.con);
		// CloseConnection makes dr.Close() also close Exsql.con.
		SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);

		string str1 = "";

		// runat=server inside a returned string reaches the browser as plain attribute text and
		// creates no server control; the disabled list is not posted.
		str1 = "<select id=classroot1 name=classroot1 runat=server style='width:280px' size=30 disabled>";
		while (dr.Read())
		{
			// str3 starts null; concatenation treats null as empty, so the first += leaves just
			// the spaces.
			string str3 = null;
			if (Convert.ToInt16(dr["YX_ID"]) == YX_ID)
			{
				str1 += "<option value=" + dr["YX_ID"].ToString() + "  selected=selected >";
			}
			else
			{
				str1 += "<option value=" + dr["YX_ID"].ToString() + ">";
			}
			//取得上一级
			if (Convert.ToInt16(dr["YX_ParentID"]) == 0)
			{
				str1 += "&nbsp;" + dr["YX_ClassName"].ToString() + "";
			}
			else
			{
				int Num = Convert.ToInt16(dr["YX_DePath"]);
				for (int i = 0; i < Num; i++)
				{
					str3 += "&nbsp;&nbsp;";
				}
				str1 += str3 + "├" + dr["YX_ClassName"].ToString() + "";
			}

			str1 += "</option>";
		}

		dr.Close();
		str1 += "</select>";
		return str1;
	}
	/// <summary>
	/// Builds the target list posted as classroot2, with the same order and indentation as ss plus
	/// a leading option 0 for top level, and nothing preselected.
	/// </summary>
	public string ss1()
	{
		Exsql.Open();
		string ln_sql = "select * from YX_Article_CMSClass where YX_ChannelClass=" + ChannelID + " order by YX_OrderID,YX_RootID asc";
		SqlCommand cmd = new SqlCommand(ln_sql, Exsql.con);
		SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);



		string str1 = "";

		str1 = "<select id=classroot2 name=classroot2 runat=server style='width:280px' size=30>";
		str1 += "<option value=0>一级分类</option>";

		while (dr.Read())
		{
			string str3 = null;
			str1 = str1 + "<option value=" + dr["YX_ID"].ToString() + ">";
			//取得上一级
			if (Convert.ToInt16(dr["YX_ParentID"]) == 0)
			{
				str1 += "&nbsp;" + dr["YX_ClassName"].ToString() + "";
			}
			else
			{
				int Num = Convert.ToInt16(dr["YX_DePath"]);
				for (int i = 0; i < Num; i++)
				{
					str3 += "&nbsp;&nbsp;";
				}
				str1 += str3 + "├" + dr["YX_ClassName"].ToString() + "";
			}

			str1 += "</option>";
		}

		dr.Close();
		str1 += "</select>";
		return str1;
	}
	/// <summary>
	/// Splits a comma path such as "0,2,5" into "0", "2" and "5".
	/// </summary>
	string[] Str_Spile(string str)
	{
		char[] ctag = new char[1] { ',' };
		string[] sArray = str.Split(ctag);
		return sArray;
	}
}
