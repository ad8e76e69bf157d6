/*
 * Maintains two category trees, product classes and article classes, and writes feedback pages or
 * script snippets straight into the current HTTP response. Each Add method opens one YXSQL
 * connection. It takes a new id as the largest id plus one. It then either appends a top-level
 * class linked to the previous top-level class through prev/next ids, or inserts a child whose
 * path, depth and root come from its parent row. The order column is one table-wide sequence that
 * lists the whole tree in display order, so inserting a child shifts every later order number up
 * by one. ShowMsg builds its pages and scripts as strings; URLs in attributes are
 * attribute-encoded and alert texts go through JsEncode.
 */
using System;
using System.Web;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing.Imaging;

public class SolsaLio_List
{

    System.Web.UI.Page newpage = new System.Web.UI.Page();

    public SolsaLio_List()
    {
    }


    /// <summary>
    /// 添加产品分类数据
    /// </summary>
    public void Add_ProducClass(int  ClassId,string ClassName,string Keys_Words,string ClassTxt,string Porduct_Ftro)
    {
        // The connection opened here is shared by every command in the method and closed only at
        // the very end.
        YXSQL yx = new YXSQL();
        yx.Open();
        // Defaults for an empty table: the first class gets id 1 and order number 1.
        int NewId = 1;
        int NewOrderId = 1;
        string SqlStr3 = "select max(YX_ID) from YX_ProductClass";
        string SqlStr2 = "select count(*) from YX_ProductClass";
        SqlCommand Comm2 = new SqlCommand(SqlStr2, yx.con);
        SqlCommand Comm3 = new SqlCommand();
        // The row count guards the max() queries below, which would return NULL on an empty table
        // and could not be converted to a number.
        int count = Convert.ToInt16(Comm2.ExecuteScalar());
        if (count != 0)
        {
            Comm3.CommandText = SqlStr3;
            Comm3.Connection = yx.con;
            // The new id is one past the largest id, so gaps are never reused: ids 1, 2 and 5 give
            // 6.
            NewId = Convert.ToInt16(Comm3.ExecuteScalar()) + 1;
            string SqlStr5 = "select max(YX_OrderID) from YX_ProductClass";
            SqlCommand Comm5 = new SqlCommand(SqlStr5, yx.con);
            // This order number places a new top-level class after every existing row; the child
            // branch computes its own order number and does not use this value.
            NewOrderId = Convert.ToInt16(Comm5.ExecuteScalar()) + 1;
        }
        //添加一个大类
        if (ClassId == 0)
        {
            // prevId stays 0 when the table is empty or has no top-level class, so the new class
            // starts the sibling chain.
            int prevId=0;
            if (count != 0)//如果类别池为空，把前一类赋值0
            {
                string SqlStr = "select max(YX_ID) from YX_ProductClass where YX_ParentID=0";
                SqlCommand Comm1 = new SqlCommand(SqlStr, yx.con);
                // The largest id among top-level rows is taken as the most recently added
                // top-level class, because new ids are always max plus one.
                prevId = Convert.ToInt16(Comm1.ExecuteScalar());//获取上一大类的编号

                if (prevId != 0)//为上一类添加后类号
                {
                    SqlStr = "";
                    // Points the previous top-level class forward to the new id; with YX_PrevID on
                    // the inserted row this forms a two-way linked sibling list.
                    SqlStr = "update YX_ProductClass set YX_NextID="+NewId+" where YX_ID="+prevId;
                    Comm1.CommandText = SqlStr;
                    Comm1.Connection = yx.con;
                    Comm1.ExecuteNonQuery();
                }
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into YX_ProductClass ");
            strSql.Append("(YX_ID,YX_ClassName,YX_ParentID,YX_ParentPath,YX_DePath,YX_RootID,YX_Child,YX_PrevID,YX_NextID,YX_OrderID,YX_KeysWord,YX_ClassTxt,YX_Factory) values ");
            strSql.Append("(@YX_ID,@YX_ClassName,@YX_ParentID,@YX_ParentPath,@YX_DePath,@YX_RootID,@YX_Child,@YX_PrevID,@YX_NextID,@YX_OrderID,@YX_KeysWord,@YX_ClassTxt,@YX_Factory)");
            // Comm3 already ran the max(YX_ID) query; here it gets new text and parameters and is
            // reused for the insert.
            Comm3.Parameters.Add(new SqlParameter("@YX_ID", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_ID"].Value = NewId;
            Comm3.Parameters.Add(new SqlParameter("@YX_ClassName", System.Data.SqlDbType.VarChar, 50));
            Comm3.Parameters["@YX_ClassName"].Value = ClassName;
            Comm3.Parameters.Add(new SqlParameter("@YX_ParentID", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_ParentID"].Value = 0;
            Comm3.Parameters.Add(new SqlParameter("@YX_ParentPath", System.Data.SqlDbType.VarChar,10));
            // Top-level rows get parent path "0" and depth 0 and are their own root. A child of
            // class 3 therefore gets path "0,3".
            Comm3.Parameters["@YX_ParentPath"].Value = "0";
            Comm3.Parameters.Add(new SqlParameter("@YX_DePath", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_DePath"].Value = 0;
            Comm3.Parameters.Add(new SqlParameter("@YX_RootID", System.Data.SqlDbType.SmallInt));
            // The root id is the class's own id, and every descendant inherits it below, so one
            // root value marks a whole subtree.
            Comm3.Parameters["@YX_RootID"].Value = NewId;
            Comm3.Parameters.Add(new SqlParameter("@YX_Child", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_Child"].Value = 0;
            Comm3.Parameters.Add(new SqlParameter("@YX_PrevID", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_PrevID"].Value = prevId;
            Comm3.Parameters.Add(new SqlParameter("@YX_NextID", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_NextID"].Value = 0;
            Comm3.Parameters.Add(new SqlParameter("@YX_OrderID", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_OrderID"].Value = NewOrderId;
            Comm3.Parameters.Add(new SqlParameter("@YX_KeysWord", System.Data.SqlDbType.VarChar,20));
            Comm3.Parameters["@YX_KeysWord"].Value = Keys_Words;
            Comm3.Parameters.Add(new SqlParameter("@YX_ClassTxt", System.Data.SqlDbType.Text, 10000));
            Comm3.Parameters["@YX_ClassTxt"].Value = ClassTxt;
            Comm3.Parameters.Add(new SqlParameter("@YX_Factory", System.Data.SqlDbType.VarChar, 100));
            Comm3.Parameters["@YX_Factory"].Value = Porduct_Ftro;
            Comm3.CommandText = strSql.ToString();
            Comm3.Connection = yx.con;
            Comm3.ExecuteNonQuery();
        }

        //添加该大类下的小类
        else
        {
            // Loads the parent row. If no row has this id, nothing is written and the method only
            // closes the connection.
            string SqlStr4 = "select * from YX_ProductClass where YX_ID=" + ClassId;
            SqlDataAdapter MyAdapter = new SqlDataAdapter(SqlStr4, yx.con);
            DataSet MyDataSet=new DataSet();
            MyAdapter.Fill(MyDataSet,"NewClass");
            DataTable MyTable = MyDataSet.Tables["NewClass"];
            DataRow MyDataRow = MyTable.Rows.Count > 0 ? MyTable.Rows[0] : null;
            if (MyTable.Rows.Count > 0)
            {
                string NewParentPath = MyDataRow["YX_ParentPath"].ToString();
                // Example: parent 7 with path "0,3" and depth 1 gives the new class path "0,3,7"
                // and depth 2.
                string NewPath = NewParentPath + "," + ClassId.ToString() ;//创建此添加项的路径
                int DePath = Convert.ToInt16(MyDataRow["YX_DePath"]);
                int NewDePath = DePath + 1;
                // The parent's root id is copied, so the new class stays in the same top-level
                // subtree.
                int SmallClass_ID = Convert.ToInt16(MyDataRow["YX_RootID"]);
                int ChildNum = Convert.ToInt16(MyDataRow["YX_Child"]);
                int NewOrderNum = Convert.ToInt16(MyDataRow["YX_OrderID"]);//取得该添加项的排序号
               
                 //添加在四级以下的类
                if (ChildNum > 0)
                {
                    //获取创建项路径下的O最大排序是增加创建项的排序号加1为添加项排序号
                    string SqlStr5 = "select max(YX_OrderID) from YX_ProductClass where (YX_ParentPath = '" + NewPath + "' or YX_ParentPath like '" + NewPath + ",%') and YX_RootID=" + SmallClass_ID;
                    // The subtree filter matches rows whose path equals the new path or extends it
                    // after a comma, within the same root. "0,3,7" matches "0,3,7" and "0,3,7,12"
                    // but not "0,3,70".
                    SqlCommand Comm5 = new SqlCommand(SqlStr5, yx.con);
                    int MaxOrderNum = Convert.ToInt16(Comm5.ExecuteScalar());
                    // Example: parent at order 4 whose subtree reaches order 9 gives the new class
                    // order 10.
                    int NewOrderId1 = MaxOrderNum + 1;
                    Comm5.Dispose();

                    //获取MaxOrder项的编号,为此项添加NextId
                    SqlStr5 = "select YX_ID From YX_ProductClass where YX_OrderID=" + MaxOrderNum;
                    SqlCommand Comm6 = new SqlCommand(SqlStr5, yx.con);
                    // The row holding MaxOrderNum is the last one shown in the subtree; it becomes
                    // the new class's previous id and gets its next id pointed at the new class.
                    // Looking it up by order number alone depends on order numbers being unique in
                    // the table.
                    int MaxOrderNum_Id = Convert.ToInt16(Comm6.ExecuteScalar());
                    SqlStr5 = "Update YX_ProductClass Set YX_NextID=" + NewId + " Where YX_OrderID=" + MaxOrderNum;
                    Comm6.CommandText = SqlStr5;
                    Comm6.Connection = yx.con;
                    Comm6.ExecuteNonQuery();
                    //更新创建项的ChildNum
                    SqlStr5 = "Update YX_ProductClass Set YX_Child=YX_Child+1 Where YX_ID=" + ClassId;
                    Comm6.CommandText = SqlStr5;
                    Comm6.Connection = yx.con;
                    Comm6.ExecuteNonQuery();
                    Comm6.Dispose();
                    //更新数据表中排序号OrderNum
                    SqlStr5 = "update YX_ProductClass set YX_OrderID=YX_OrderID+1 where YX_OrderID >=" + NewOrderId1;
                    SqlCommand Comm7 = new SqlCommand(SqlStr5, yx.con);
                    Comm7.ExecuteNonQuery();
                    Comm7.Dispose();

                    //最后添加分类项
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("insert into YX_ProductClass ");
                    strSql.Append("(YX_ID,YX_ClassName,YX_ParentID,YX_ParentPath,YX_DePath,YX_RootID,YX_Child,YX_PrevID,YX_NextID,YX_OrderID) values ");
                    // Only the class name is passed as a parameter; the child row starts with no
                    // children and next id 0, and its keyword, description and factory columns are
                    // not set.
                    strSql.Append("(" + NewId + ",@YX_ClassName," + ClassId + ",'" + NewPath + "'," + NewDePath + "," + SmallClass_ID + ",0," + MaxOrderNum_Id + ",0," + NewOrderId1 + ")");
                    Comm7.Parameters.Add(new SqlParameter("@YX_ClassName", System.Data.SqlDbType.VarChar, 50));
                    // A null name is stored as an empty string.
                    Comm7.Parameters["@YX_ClassName"].Value = ClassName ?? "";
                    Comm7.CommandText = strSql.ToString();
                    Comm7.Connection = yx.con;
                    Comm7.ExecuteNonQuery();
                    Comm7.Dispose();
                }
                //添加第四级类下的选项，此时相应的选项路径、排序号都较为简单
                else
                {
                    // With no children yet, the new class goes right after the parent: parent
                    // order 4 gives 5.
                    int NewOrderId1 = NewOrderNum + 1;
                    SqlCommand Comm6 = new SqlCommand();

                    //更新创建项的ChildNum
                    Comm6.CommandText = "Update YX_ProductClass Set YX_Child=YX_Child+1 Where YX_ID=" + ClassId;
                    Comm6.Connection = yx.con;
                    Comm6.ExecuteNonQuery();
                    Comm6.Dispose();
                    //更新数据表中排序号OrderNum
                    string SqlStr5 = "update YX_ProductClass set YX_OrderID=YX_OrderID+1 where YX_OrderID >=" + NewOrderId1;
                    SqlCommand Comm7 = new SqlCommand(SqlStr5, yx.con);
                    Comm7.ExecuteNonQuery();

                    //最后添加分类项
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("insert into YX_ProductClass ");
                    strSql.Append("(YX_ID,YX_ClassName,YX_ParentID,YX_ParentPath,YX_DePath,YX_RootID,YX_Child,YX_PrevID,YX_NextID,YX_OrderID) values ");
                    // The first child has previous and next ids of 0, so it starts a new sibling
                    // chain under its parent.
                    strSql.Append("(" + NewId + ",@YX_ClassName," + ClassId + ",'" + NewPath + "'," + NewDePath + "," + SmallClass_ID + ",0,0,0," + NewOrderId1 + ")");
                    Comm7.Parameters.Add(new SqlParameter("@YX_ClassName", System.Data.SqlDbType.VarChar, 50));
                    Comm7.Parameters["@YX_ClassName"].Value = ClassName ?? "";

                    Comm7.CommandText = strSql.ToString();
                    Comm7.Connection = yx.con;
                    Comm7.ExecuteNonQuery();
                    Comm7.Dispose();
                }

            }

        }
        // The connection is closed on every path, including when the parent row was not found.
        yx.Close();
    }


    /// <summary>
    /// 添加文章新闻分类数据
    /// </summary>
    public void Add_ArticleClass(int ClassId, string ClassName, string Keys_Words, string ClassTxt, int ChannelID,int ArticleType)
    {
        // Follows the same steps as the product version on the article class table; channel and
        // article type are stored on top-level and child rows, and there is no factory column.
        YXSQL yx = new YXSQL();
        yx.Open();
        int NewId = 1;
        int NewOrderId = 1;
        string SqlStr3 = "select max(YX_ID) from YX_Article_CMSClass";
        string SqlStr2 = "select count(*) from YX_Article_CMSClass";
        SqlCommand Comm2 = new SqlCommand(SqlStr2, yx.con);
        SqlCommand Comm3 = new SqlCommand();
        // As above, the count keeps the max() queries from running on an empty table.
        int count = Convert.ToInt16(Comm2.ExecuteScalar());
        if (count != 0)
        {
            Comm3.CommandText = SqlStr3;
            Comm3.Connection = yx.con;
            // New id is the largest id plus one, e.g. 8 after ids up to 7.
            NewId = Convert.ToInt16(Comm3.ExecuteScalar()) + 1;
            string SqlStr5 = "select max(YX_OrderID) from YX_Article_CMSClass";
            SqlCommand Comm5 = new SqlCommand(SqlStr5, yx.con);
            NewOrderId = Convert.ToInt16(Comm5.ExecuteScalar()) + 1;
        }
        //添加一个大类
        if (ClassId == 0)
        {
            int prevId = 0;
            // prevId stays 0 if no top-level article class exists yet, so the new class has no
            // previous sibling.
            if (count != 0)//如果类别池为空，把前一类赋值0
            {
                string SqlStr = "select max(YX_ID) from YX_Article_CMSClass where YX_ParentID=0";
                SqlCommand Comm1 = new SqlCommand(SqlStr, yx.con);
                prevId = Convert.ToInt16(Comm1.ExecuteScalar());//获取上一大类的编号

                if (prevId != 0)//为上一类添加后类号
                {
                    SqlStr = "";
                    // Links the previous top-level class forward to the new one, as in the product
                    // tree.
                    SqlStr = "update YX_Article_CMSClass set YX_NextID=" + NewId + " where YX_ID=" + prevId;
                    Comm1.CommandText = SqlStr;
                    Comm1.Connection = yx.con;
                    Comm1.ExecuteNonQuery();
                }
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into YX_Article_CMSClass ");
            strSql.Append("(YX_ID,YX_ClassName,YX_ParentID,YX_ParentPath,YX_DePath,YX_RootID,YX_Child,YX_PrevID,YX_NextID,YX_OrderID,YX_KeysWord,YX_ClassTxt,YX_ChannelClass,YX_ArticleType) values ");
            strSql.Append("(@YX_ID,@YX_ClassName,@YX_ParentID,@YX_ParentPath,@YX_DePath,@YX_RootID,@YX_Child,@YX_PrevID,@YX_NextID,@YX_OrderID,@YX_KeysWord,@YX_ClassTxt,@YX_ChannelClass,@YX_ArticleType)");
            Comm3.Parameters.Add(new SqlParameter("@YX_ID", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_ID"].Value = NewId;
            Comm3.Parameters.Add(new SqlParameter("@YX_ClassName", System.Data.SqlDbType.VarChar, 50));
            Comm3.Parameters["@YX_ClassName"].Value = ClassName;
            Comm3.Parameters.Add(new SqlParameter("@YX_ParentID", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_ParentID"].Value = 0;
            Comm3.Parameters.Add(new SqlParameter("@YX_ParentPath", System.Data.SqlDbType.VarChar, 10));
            Comm3.Parameters["@YX_ParentPath"].Value = "0";
            Comm3.Parameters.Add(new SqlParameter("@YX_DePath", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_DePath"].Value = 0;
            Comm3.Parameters.Add(new SqlParameter("@YX_RootID", System.Data.SqlDbType.SmallInt));
            // A top-level class is its own root; children inherit this value.
            Comm3.Parameters["@YX_RootID"].Value = NewId;
            Comm3.Parameters.Add(new SqlParameter("@YX_Child", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_Child"].Value = 0;
            Comm3.Parameters.Add(new SqlParameter("@YX_PrevID", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_PrevID"].Value = prevId;
            Comm3.Parameters.Add(new SqlParameter("@YX_NextID", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_NextID"].Value = 0;
            Comm3.Parameters.Add(new SqlParameter("@YX_OrderID", System.Data.SqlDbType.SmallInt));
            Comm3.Parameters["@YX_OrderID"].Value = NewOrderId;
            Comm3.Parameters.Add(new SqlParameter("@YX_KeysWord", System.Data.SqlDbType.VarChar, 20));
            Comm3.Parameters["@YX_KeysWord"].Value = Keys_Words;
            // The description parameter is Text with no explicit size, unlike the product version.
            Comm3.Parameters.Add(new SqlParameter("@YX_ClassTxt", System.Data.SqlDbType.Text));
            Comm3.Parameters["@YX_ClassTxt"].Value = ClassTxt;
            Comm3.Parameters.Add(new SqlParameter("@YX_ChannelClass", System.Data.SqlDbType.Int));
            Comm3.Parameters["@YX_ChannelClass"].Value = ChannelID;
            Comm3.Parameters.Add(new SqlParameter("@YX_ArticleType", System.Data.SqlDbType.Int));
            Comm3.Parameters["@YX_ArticleType"].Value = ArticleType;
            Comm3.CommandText = strSql.ToString();
            Comm3.Connection = yx.con;
            Comm3.ExecuteNonQuery();
        }

        //添加该大类下的小类
        else
        {
            // A missing parent id leaves the table untouched.
            string SqlStr4 = "select * from YX_Article_CMSClass where YX_ID=" + ClassId;
            SqlDataAdapter MyAdapter = new SqlDataAdapter(SqlStr4, yx.con);
            DataSet MyDataSet = new DataSet();
            MyAdapter.Fill(MyDataSet, "NewClass");
            DataTable MyTable = MyDataSet.Tables["NewClass"];
            DataRow MyDataRow = MyTable.Rows.Count > 0 ? MyTable.Rows[0] : null;
            if (MyTable.Rows.Count > 0)
            {
                string NewParentPath = MyDataRow["YX_ParentPath"].ToString();
                // Child path is parent path plus the parent id, e.g. "0,5" under parent 5 at top
                // level.
                string NewPath = NewParentPath + "," + ClassId.ToString();//创建此添加项的路径
                int DePath = Convert.ToInt16(MyDataRow["YX_DePath"]);
                int NewDePath = DePath + 1;
                int SmallClass_ID = Convert.ToInt16(MyDataRow["YX_RootID"]);
                int ChildNum = Convert.ToInt16(MyDataRow["YX_Child"]);
                int NewOrderNum = Convert.ToInt16(MyDataRow["YX_OrderID"]);//取得该添加项的排序号

                //添加在四级以下的类
                if (ChildNum > 0)
                {
                    //获取创建项路径下的O最大排序是增加创建项的排序号加1为添加项排序号
                    string SqlStr5 = "select max(YX_OrderID) from YX_Article_CMSClass where (YX_ParentPath = '" + NewPath + "' or YX_ParentPath like '" + NewPath + ",%') and YX_RootID=" + SmallClass_ID;
                    // Same path filter as above: exact path or path plus comma prefix, within one
                    // root.
                    SqlCommand Comm5 = new SqlCommand(SqlStr5, yx.con);
                    int MaxOrderNum = Convert.ToInt16(Comm5.ExecuteScalar());
                    int NewOrderId1 = MaxOrderNum + 1;
                    Comm5.Dispose();

                    //获取MaxOrder项的编号,为此项添加NextId
                    SqlStr5 = "select YX_ID From YX_Article_CMSClass where YX_OrderID=" + MaxOrderNum;
                    SqlCommand Comm6 = new SqlCommand(SqlStr5, yx.con);
                    // The last row of the subtree in display order becomes the new class's
                    // previous id and gets its next id set to the new id.
                    int MaxOrderNum_Id = Convert.ToInt16(Comm6.ExecuteScalar());
                    SqlStr5 = "Update YX_Article_CMSClass Set YX_NextID=" + NewId + " Where YX_OrderID=" + MaxOrderNum;
                    Comm6.CommandText = SqlStr5;
                    Comm6.Connection = yx.con;
                    Comm6.ExecuteNonQuery();
                    //更新创建项的ChildNum
                    SqlStr5 = "Update YX_Article_CMSClass Set YX_Child=YX_Child+1 Where YX_ID=" + ClassId;
                    Comm6.CommandText = SqlStr5;
                    Comm6.Connection = yx.con;
                    Comm6.ExecuteNonQuery();
                    Comm6.Dispose();
                    //更新数据表中排序号OrderNum
                    SqlStr5 = "update YX_Article_CMSClass set YX_OrderID=YX_OrderID+1 where YX_OrderID >=" + NewOrderId1;
                    SqlCommand Comm7 = new SqlCommand(SqlStr5, yx.con);
                    Comm7.ExecuteNonQuery();
                    Comm7.Dispose();

                    //最后添加分类项
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("insert into YX_Article_CMSClass ");
                    strSql.Append("(YX_ID,YX_ClassName,YX_ParentID,YX_ParentPath,YX_DePath,YX_RootID,YX_Child,YX_PrevID,YX_NextID,YX_OrderID,YX_ChannelClass,YX_ArticleType) values ");
                    // Channel and article type go into the child row as literal numbers, next to
                    // the parameterised class name.
                    strSql.Append("(" + NewId + ",@YX_ClassName," + ClassId + ",'" + NewPath + "'," + NewDePath + "," + SmallClass_ID + ",0," + MaxOrderNum_Id + ",0," + NewOrderId1 + "," + ChannelID + "," + ArticleType + ")");
                    Comm7.Parameters.Add(new SqlParameter("@YX_ClassName", System.Data.SqlDbType.VarChar, 50));
                    Comm7.Parameters["@YX_ClassName"].Value = ClassName ?? "";
                    Comm7.CommandText = strSql.ToString();
                    Comm7.Connection = yx.con;
                    Comm7.ExecuteNonQuery();
                    Comm7.Dispose();
                }
                //添加第四级类下的选项，此时相应的选项路径、排序号都较为简单
                else
                {
                    // First child: its order is parent order plus one, e.g. 6 after a parent at 5.
                    int NewOrderId1 = NewOrderNum + 1;
                    SqlCommand Comm6 = new SqlCommand();

                    //更新创建项的ChildNum
                    Comm6.CommandText = "Update YX_Article_CMSClass Set YX_Child=YX_Child+1 Where YX_ID=" + ClassId;
                    Comm6.Connection = yx.con;
                    Comm6.ExecuteNonQuery();
                    Comm6.Dispose();
                    //更新数据表中排序号OrderNum
                    string SqlStr5 = "update YX_Article_CMSClass set YX_OrderID=YX_OrderID+1 where YX_OrderID >=" + NewOrderId1;
                    SqlCommand Comm7 = new SqlCommand(SqlStr5, yx.con);
                    Comm7.ExecuteNonQuery();

                    //最后添加分类项
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("insert into YX_Article_CMSClass ");
                    strSql.Append("(YX_ID,YX_ClassName,YX_ParentID,YX_ParentPath,YX_DePath,YX_RootID,YX_Child,YX_PrevID,YX_NextID,YX_OrderID,YX_ChannelClass,YX_ArticleType) values ");
                    // Previous and next ids both start at 0 for the first child.
                    strSql.Append("(" + NewId + ",@YX_ClassName," + ClassId + ",'" + NewPath + "'," + NewDePath + "," + SmallClass_ID + ",0,0,0," + NewOrderId1 + "," + ChannelID + "," + ArticleType + ")");
                    Comm7.Parameters.Add(new SqlParameter("@YX_ClassName", System.Data.SqlDbType.VarChar, 50));
                    Comm7.Parameters["@YX_ClassName"].Value = ClassName ?? "";

                    Comm7.CommandText = strSql.ToString();
                    Comm7.Connection = yx.con;
                    Comm7.ExecuteNonQuery();
                    Comm7.Dispose();
                }

            }

        }
        // The connection is closed whether or not a row was inserted.
        yx.Close();
    }

}



/// <summary>
///ShowMsg 的摘要说明
/// </summary>
public class ShowMsg {
    public ShowMsg() {

    }

    /// <summary>
    /// 显示错误提示信息
    /// </summary>
    /// <param name="ErrMsg">信息内容</param>
    /// <param name="WebUrl">转向地址</param>
    /// <param name="Types">转向方式 0 默认直接转向 1 转向上一页面</param>
    public static void ShowErrMessage(string ErrMsg, string WebUrl, int Types) {
        // Builds a full error page whose meta refresh sends the browser to WebUrl after 5 seconds.
        string Str;
        Str = "";
        Str += "<html><head><title>错误提示信息!</title><meta http-equiv=Content-Type content=text/html; charset=gb2312>";
        Str += "<meta http-equiv=refresh content=\"5;url=" + HttpUtility.HtmlAttributeEncode(WebUrl) + "\">";
        Str += "<link href=images/style.css rel=stylesheet type=text/css></head><body><p>&nbsp;</p>";
        Str += "<table cellpadding=5 cellspacing=0 border=0 align=center class=tableBorder1>";
        Str += "<tr><th colspan=2 align=\"left\"><img src=\"images/welcome.gif\" width=\"16\" height=\"17\" align=\"absMiddle\"> 错误提示信息!</th></tr>";
        // ErrMsg is inserted as written, so it may carry HTML markup.
        Str += "<tr><td align=center width=\"20%\" class=TableRow1><img src=\"images/err.gif\" width=95 height=97 border=0></td><td width=\"80%\" class=TableRow1><b style=color:blue><span id=jump>3</span> 秒钟后系统将自动跳转</b><br><b>产生错误的可能原因：</b><BR>" + ErrMsg + "</td></tr>";
        // Any nonzero Types adds a link back to the page named in the HTTP_REFERER server
        // variable.
        if (Types != 0) {
            Str += "<tr><td colspan=2 align=center height=25 class=TableRow2><a href=\"" + HttpUtility.HtmlAttributeEncode(HttpContext.Current.Request.ServerVariables["HTTP_REFERER"]) + "\">返回上一页...</a></td></tr>";
        }
        Str += "</table><p>&nbsp;</p>";
        Str += "</body></html>";
        // The script sits after the closing html tag. It writes 5, then 4, down to 1 into the jump
        // span, one second apart, matching the 5-second refresh.
        Str += "<script>function countDown(secs){jump.innerText=secs;if(--secs>0)setTimeout(\"countDown(\"+secs+\")\",1000);}countDown(5);</script>";
        // Response.Write appends, so this page follows whatever the response already holds.
        HttpContext.Current.Response.Write(Str);
    }


    /// <summary>
    /// 显示成功提示信息
    /// </summary>
    /// <param name="SucMsg">信息内容</param>
    /// <param name="WebUrl">转向地址</param>
    /// <param name="Types">转向方式 0 默认直接转向 1 转向上一页面</param>
    public static void ShowSucMessage(string SucMsg, string WebUrl, int Types) {
        // Success page with the same layout as the error page but a 3-second refresh and a
        // countdown starting at 3.
        string Str;
        Str = "";
        Str += "<html><head><title>成功提示信息!</title><meta http-equiv=Content-Type content=text/html; charset=gb2312>";
        Str += "<meta http-equiv=refresh content=\"3;url=" + HttpUtility.HtmlAttributeEncode(WebUrl) + "\">";
        Str += "<link href=images/style.css rel=stylesheet type=text/css></head><body><p>&nbsp;</p>";
        Str += "<table cellpadding=5 cellspacing=0 border=0 align=center class=tableBorder1>";
        Str += "<tr><th colspan=2 align=\"left\"><img src=\"images/welcome.gif\" width=\"16\" height=\"17\" align=\"absMiddle\"> 成功提示信息!</th></tr>";
        Str += "<tr><td align=center width=\"20%\" class=TableRow1><img src=\"images/succ.gif\" width=95 height=97 border=0></td><td width=\"80%\" class=TableRow1><b style=color:blue><span id=jump>3</span> 秒钟后系统将自动跳转</b><br><BR>" + SucMsg + "</td></tr>";
        if (Types != 0) {
            Str += "<tr><td colspan=2 align=center height=25 class=TableRow2><a href=\"" + HttpUtility.HtmlAttributeEncode(HttpContext.Current.Request.ServerVariables["HTTP_REFERER"]) + "\">返回上一页...</a></td></tr>";
        }
        Str += "</table><p>&nbsp;</p>";
        Str += "</body></html>";
        // countDown(3) shows 3, 2, 1 and then stops, in step with the 3-second meta refresh.
        Str += "<script>function countDown(secs){jump.innerText=secs;if(--secs>0)setTimeout(\"countDown(\"+secs+\")\",1000);}countDown(3);</script>";
        HttpContext.Current.Response.Write(Str);
    }


    /// <summary>
    /// 简单提示信息后转向指定地址。直接调用即可，如ShowMsg.Show_Msg("操作成功！", "default.aspx");
    /// </summary>
    /// <param name="msg">信息内容</param>
    /// <param name="url">转向地址</param>
    public static void Show_Msg(string msg, string url) {
        HttpResponse rq = HttpContext.Current.Response;
        // Both values sit inside JavaScript string literals, so both go through JsEncode; the
        // alert blocks until dismissed, then the redirect runs.
        rq.Write("<script>alert(\"" + JsEncode(msg) + "\");location.href='" + JsEncode(url) + "';</script>");
    }

    /// <summary>
    /// 简单提示信息后返回上一页。直接调用即可，如ShowMsg.Show_Msg("操作成功！");
    /// </summary>
    /// <param name="msg">信息内容</param>
    public static void Show_Msg(string msg) {
        // Alerts, steps back in browser history, then calls reload.
        HttpContext.Current.Response.Write("<script>alert(\"" + JsEncode(msg) + "\");history.back();location .reload();</script>");
    }

    private static string JsEncode(string s) {
        if (s == null) {
            return "";
        }
        StringBuilder sb = new StringBuilder(s.Length);
        foreach (char c in s) {
            if (c == '\\' || c == '"' || c == '\'' || c == '<' || c == '>' || c == '&' || c < ' ' || c == '\u2028' || c == '\u2029') {
                sb.AppendFormat("\\u{0:x4}", (int)c);
            } else {
                sb.Append(c);
            }
        }
        return sb.ToString();
    }
}
