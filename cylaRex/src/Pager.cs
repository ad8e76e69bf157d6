/*
 * Binds one page of rows from the YX_PagerList stored procedure to a GridView, DataList or
 * Repeater and sets up a WebPager. The same adapter runs twice: first with @IsReCount 1 to read
 * the total record count from the first cell, then with @IsReCount 0 to fetch the page rows.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using Standny.WebControls;
public class Pager
{
	/// <summary>
	/// GridViewId and WebPagerId are controls rather than IDs, and WebPagerId must be a WebPager or
	/// the cast throws.
	/// </summary>
	public static void Paging(Control GridViewId, Control WebPagerId, string tblName, string keyName, int OrderType, string orderfld, string strWhere, int pageSize, int currentIndex)
	{
		SqlConnection conn = new SqlConnection(sqlHelper.ConnectionStringLocalTransaction);
		WebPager Pager = (WebPager)WebPagerId;
		//分页方法
		SqlDataAdapter sda = new SqlDataAdapter("YX_PagerList", conn);
		//定义传入参数
		SqlParameter[] para = {
				new SqlParameter("@tblName", tblName),
				new SqlParameter("@PageSize", pageSize),
				new SqlParameter("@PageIndex", currentIndex),
				new SqlParameter("@IsReCount", 1),
				new SqlParameter("@OrderType", OrderType),
				new SqlParameter("@strWhere", strWhere),
				new SqlParameter("@orderfld", orderfld),
				new SqlParameter("@fldName",keyName)
        
			};

		sda.SelectCommand.CommandType = CommandType.StoredProcedure;
		YXSQL.AddDataAdapterParam(sda, para); //加入参数
		DataSet ds = new DataSet();
		sda.Fill(ds);
		int count = 0;
		if (ds.Tables[0].Rows.Count > 0)
		{
			// If no row comes back, count stays 0, which then disables the pager.
			count = int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}
		//当不够分页时隐藏掉分页按钮，默认为显示 
		if (count < pageSize)
		{
			// Example: with 7 records and pageSize 10, the page size becomes 7, the index becomes
			// 1 and the pager is disabled.
			para[1].Value = count;
			para[2].Value = 1;
			Pager.Enabled = false;
		}
		else {
			Pager.Enabled = true;
		}
		Pager.RecordCount = count;
		// Removes the count query's rows so they are not bound as data.
		ds.Clear();
		para[3].Value = 0;
		sda.Fill(ds);
		//绑定数据集到不同控件上。
		if (GridViewId.GetType() == typeof(System.Web.UI.WebControls.GridView))
		{
			GridView rg = (GridView)GridViewId;
			rg.DataSource = ds;
			rg.DataBind();
		}
		else if (GridViewId.GetType() == typeof(System.Web.UI.WebControls.DataList))
		{
			DataList dg = (DataList)GridViewId;
			dg.DataSource = ds;
			dg.DataBind();
		}
		else if (GridViewId.GetType() == typeof(System.Web.UI.WebControls.Repeater))
		{
			Repeater rp = (Repeater)GridViewId;
			rp.DataSource = ds;
			rp.DataBind();
		}
		//关闭并销毁资源
		conn.Close();
		ds.Dispose();

	}
}
