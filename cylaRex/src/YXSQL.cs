/*
 * Wraps ADO.NET access to SQL Server using the connection string stored under "cylaRex" in the
 * application configuration. Instance methods share one SqlConnection held in con: each opens it
 * through Open when it is closed, runs a stored procedure or SQL text, then either closes it or
 * returns a reader built with CommandBehavior.CloseConnection, so that closing the reader closes
 * con. Static methods open a separate connection for each call, and most of them use
 * PrepareCommand to attach the connection, transaction, command type and parameters. A
 * synchronized hashtable keeps parameter arrays by key and hands out clones of them. The nested
 * struct YX_ProceducreParameter carries the name, type, size, direction and value that the
 * instance stored-procedure methods turn into SqlParameter objects.
 */
using System;
using System.Data;
using System.Data.SqlClient; //引用System.Data.SqlClient命名空间
using System.Configuration;
using System.Collections;
/// <summary>
/// 数据访问抽象基础类
///YX_SQL 的连接、属性、方法
/// </summary>
public class YXSQL //类
{
    //属性
    private static readonly string _SQLConnString = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString; 
    /// <summary>
    /// Every instance method runs on this one connection, so one instance cannot run two of its
    /// commands at once while a reader from it is still open. Dispose sets it to null, and the
    /// instance cannot be used after that.
    /// </summary>
    public SqlConnection con; //SqlConnection对象,是数据库连接;对象数据源的连接就是SqlConnection对象
    /// <summary>
    /// Holds the command most recently built by the YX_PROCEDURE_ methods, and each call replaces
    /// it.
    /// </summary>
    private SqlCommand L_Comm; //SqlCommand对象,执行命令也就是要执行的DataBase
    /// <summary>
    /// Set to 0 after a successful call and to -1 after a SqlException, but only by
    /// YX_PROCEDURE_DataReader and YX_PROCEDURE_NonQuery.
    /// </summary>
    protected int iState;//状态
    /// <summary>
    /// The field is static, so every instance and thread in the process shares it. The synchronized
    /// wrapper serializes the writes made by CacheParameters.
    /// </summary>
    private static System.Collections.Hashtable parmCache = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());

    #region "数据源连接"
    /// <summary>
    /// The value is read once, when the type initializes. If the "cylaRex" entry is missing, the
    /// first use of the class fails with a TypeInitializationException.
    /// </summary>
    public static string SQLConnString
    {
        get { return _SQLConnString; }
    }
    #endregion
    /// <summary>
    /// 构造函数,创建数据库连接
    /// </summary>	
    public YXSQL()
    {
        // The connection is only created here and not opened, so callers rely on methods that call
        // Open themselves.
        con = new SqlConnection(SQLConnString); //连接字符串从web.config里取得
    }
    #region "数据库开关"
    public void Open()
    {
        // Only a Closed connection is opened, so calling Open a second time does nothing.
        if (con.State == ConnectionState.Closed)
        {
            con.Open(); //连接是否关闭，如果关闭则打开
        }
    }

    public void Close()
    {
        // Only an Open connection is closed, so calling Close again, or after a reader has closed
        // the connection, does nothing.
        if (con.State == ConnectionState.Open)
        {
            con.Close(); //连接是否打开，如果打开则关闭
        }
    }

    public void Dispose()
    {
        // The null check makes a second call to Dispose do nothing.
        if (con != null)
        {
            con.Dispose();
            con = null;
        }
    } //释放连接资源
    #endregion
    //以下自定义方法
    /// <summary>
    /// 执行存储过程,返回SqlDataReader ( 连接 )
    /// </summary>
    /// <param name="strProName">存储过程名</param>
    /// <param name="stProParameters">存储过程参数</param>
    /// <returns>SqlDataReader</returns>
    public SqlDataReader YX_PROCEDURE_DataReader(string strProName, YX_ProceducreParameter[] stProParameters)
    {
        // The connection is opened outside the try, so a failure to open goes straight to the
        // caller and leaves iState unchanged.
        this.Open();
        SqlDataReader myReader = null;
        try
        {
            L_Comm = new SqlCommand(strProName, con);
            L_Comm.CommandType = CommandType.StoredProcedure;
            for (int i = 0; i < stProParameters.Length; i++)
            {
                YX_ProceducreParameter proParam = stProParameters[i];
                // Each struct element becomes one parameter: its name, SqlDbType and size go to
                // the constructor, then its direction and value are set, and the parameters keep
                // the array's order.
                SqlParameter parameter = new SqlParameter(proParam.L_strPName, proParam.L_dbtPType, proParam.L_iPSize);
                parameter.Direction = proParam.L_pdDirection;
                parameter.Value = proParam.L_obPValue;
                L_Comm.Parameters.Add(parameter);
            }
            // Closing the returned reader closes con. The caller owns the reader and must close it
            // before this instance runs another command.
            myReader = L_Comm.ExecuteReader(CommandBehavior.CloseConnection);
            iState = 0;
        }
        catch (SqlException)
        {
            // On a SqlException the method returns null with iState at -1, so callers must check
            // for null before they read.
            iState = -1;
        }
        return myReader;
    }

    /// <summary>
    /// 执行存储过程不返回任何结果
    /// </summary>
    /// <param name="strProName">存储过程名</param>
    /// <param name="stProParameters">存储过程参数</param>
    /// <returns>int型(0:成功,-1失败)</returns>
    public int YX_PROCEDURE_NonQuery(string strProName, YX_ProceducreParameter[] stProParameters)
    {
        // The connection is opened here if it is not already open, so a failure to open is thrown
        // to the caller rather than recorded in iState.
        this.Open();
        try
        {
            L_Comm = new SqlCommand(strProName, con);
            L_Comm.CommandType = CommandType.StoredProcedure;
            for (int i = 0; i < stProParameters.Length; i++)
            {
                YX_ProceducreParameter proParam = stProParameters[i];
                SqlParameter parameter = new SqlParameter(proParam.L_strPName, proParam.L_dbtPType, proParam.L_iPSize);
                parameter.Direction = proParam.L_pdDirection;
                parameter.Value = proParam.L_obPValue;
                L_Comm.Parameters.Add(parameter);
            }
            // Output parameter values end up in L_Comm.Parameters, which the next YX_PROCEDURE_
            // call replaces.
            L_Comm.ExecuteNonQuery();
            iState = 0;
        }
        catch (SqlException)
        {
            iState = -1;
        }
        finally
        {
            // The connection is closed on success and on a SqlException. Other exception types
            // still pass through this close and then propagate.
            this.Close();
        }
        // Returns 0 on success and -1 when the procedure raised a SqlException.
        return iState;
    }


    /// <summary>
    /// 执行存储过程,返回DataSet
    /// </summary>
    /// <param name="strProName">存储过程名</param>
    /// <param name="stProParameters">存储过程参数</param>
    /// <returns>DataSet</returns>
    public DataSet YX_PROCEDURE_DataSet(string strProName, YX_ProceducreParameter[] stProParameters)
    {
        this.Open();
        DataSet ds = new DataSet();
        L_Comm = new SqlCommand(strProName, con);
        L_Comm.CommandType = CommandType.StoredProcedure;
        for (int i = 0; i < stProParameters.Length; i++)
        {
            YX_ProceducreParameter proParam = stProParameters[i];
            SqlParameter parameter = new SqlParameter(proParam.L_strPName, proParam.L_dbtPType, proParam.L_iPSize);
            parameter.Direction = proParam.L_pdDirection;
            parameter.Value = proParam.L_obPValue;

            L_Comm.Parameters.Add(parameter);
        }

        // The connection is already open, so Fill uses it as it is and the finally below closes
        // it. Exceptions are not caught here.
        SqlDataAdapter sda = new SqlDataAdapter(L_Comm);
        try
        {
            sda.Fill(ds);
        }
        finally
        {
            this.Close();
        }

        return ds;
    }
    #region 得到一行
    public SqlDataReader Re_dr(int ID, string tab)
    {
        this.Open();
        SqlCommand YX_ObjCmd = new SqlCommand("select OBJECT_ID(@tab)", con);
        // A null tab is sent as DBNull. OBJECT_ID(NULL) returns NULL, which leads to the
        // ArgumentException path.
        YX_ObjCmd.Parameters.AddWithValue("@tab", (object)tab ?? DBNull.Value);
        object objId = YX_ObjCmd.ExecuteScalar();
        if (objId == null || objId == DBNull.Value)
        {
            this.Close();
            throw new ArgumentException("Invalid object name.", "tab");
        }
        string sql_dr = "select * from " + tab + " where YX_ID=@YX_ID";
        SqlCommand YX_SQLCmd = new SqlCommand(sql_dr, con);
        YX_SQLCmd.Parameters.Add("@YX_ID", SqlDbType.Int).Value = ID;
        // Closing the returned reader closes con.
        SqlDataReader YX_SQLReader = YX_SQLCmd.ExecuteReader(CommandBehavior.CloseConnection);

        return YX_SQLReader;
    }
    /// <summary>
    /// Runs the given text exactly as passed and returns a reader that closes con when it is
    /// closed.
    /// </summary>
    public SqlDataReader Re_dr(String sql)
    {
        this.Open();
        SqlCommand YX_SQLCmd = new SqlCommand(sql, con);
        SqlDataReader YX_SQLReader = YX_SQLCmd.ExecuteReader(CommandBehavior.CloseConnection);
        return YX_SQLReader;
    }
    #endregion
    /// <summary>
    /// Any exception is swallowed after its message is written to the current HTTP response, so
    /// this needs HttpContext.Current when a failure happens. Callers learn nothing about the
    /// failure from the method itself.
    /// </summary>
    public void YX_ExecSql(string sql)
    {
        this.Open();
        try
        {
            SqlCommand YX_SQlCmd = new SqlCommand(sql, con);
            YX_SQlCmd.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            System.Web.HttpContext.Current.Response.Write(ex.Message);
        }
        finally
        {
            this.Close();
        }

    }
    /// <summary>
    /// Behaves like YX_ExecSql, except that Close comes after the try/catch. Because the catch
    /// handles every Exception, Close is still reached when the command fails.
    /// </summary>
    public void Executesql(string sql)
    {
        this.Open();
        try
        {
            SqlCommand YX_SQlCmd = new SqlCommand(sql, con);
            YX_SQlCmd.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            System.Web.HttpContext.Current.Response.Write(ex.Message);
        }
        this.Close();


    }
    /// <summary>
    /// Returns 0 on any failure, after writing the message to the response, so a result of 0 may
    /// mean a real 0 or an error.
    /// </summary>
    public int YX_Execint(string sql)
    {
        this.Open();
        int si = 0;
        try
        {
            SqlCommand YX_SQlCmd = new SqlCommand(sql, con);
            // When the query returns no rows, ExecuteScalar gives null and Convert turns that into
            // 0. A DBNull value throws InvalidCastException, which the catch below handles. A
            // count of 7 comes back as 7.
            si = Convert.ToInt32(YX_SQlCmd.ExecuteScalar());
        }
        catch (Exception ex)
        {
            System.Web.HttpContext.Current.Response.Write(ex.Message);
        }
        finally
        {
            this.Close();
        }
        return si;
    }
    /// <summary>
    /// Returns the first column of the first row. It returns null when there are no rows or when
    /// any exception occurs, because the catch is empty, and DBNull.Value when that column is NULL.
    /// </summary>
    public object YX_GetObj(string sql)
    {
        this.Open();
        object so = null;
        try
        {
            SqlCommand YX_SQlCmd = new SqlCommand(sql, con);

            so = YX_SQlCmd.ExecuteScalar();


        }
        catch (Exception)
        {

        }
        finally
        {
            this.Close();
        }
        return so;
    }
    #region SQL 参数填充

    /// <summary>
    /// 从一个SqlParameter数组中添加参数到SqlCommand中。
    /// </summary>
    /// <param name="myCommand"></param>
    /// <param name="mySqlParamter"></param>
    public static void AddMyCommandParams(SqlCommand myCommand, SqlParameter[] mySqlParamter)
    {
        // A SqlParameter can belong to only one command's collection, so passing parameters that
        // another command still holds throws ArgumentException.
        foreach (SqlParameter mySqlParam in mySqlParamter)
        {
            myCommand.Parameters.Add(mySqlParam);
        }
    }

    /// <summary>
    /// 把SqlParameter中的参数添加到SqlAdpater中
    /// </summary>
    /// <param name="myDataAdapter"></param>
    /// <param name="mySqlParamter"></param>
    public static void AddDataAdapterParam(SqlDataAdapter myDataAdapter, SqlParameter[] mySqlParamter)
    {
        foreach (SqlParameter mySqlParam in mySqlParamter)
        {
            // The adapter must already have a SelectCommand.
            myDataAdapter.SelectCommand.Parameters.Add(mySqlParam);
        }
    }
    #endregion
    #region 执行最基本的SQL语句的操作(不使用存储过程)
    /// <summary>
    /// 执行存储过程，直接返回操作记录。
    /// </summary>
    /// <param name="cmdType"></param>
    /// <param name="cmdText"></param>
    /// <param name="commandParameters"></param>
    /// <returns></returns>
    public static int ExecuteNonQuery(CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
    {
        // Each call opens its own connection and runs the command inside a transaction. If
        // ExecuteNonQuery throws, Commit is never reached and disposing the connection rolls the
        // transaction back.
        using (SqlConnection conn = new SqlConnection(_SQLConnString))
        {
            conn.Open();
            SqlTransaction trans = conn.BeginTransaction();
            SqlCommand cmd = new SqlCommand();
            PrepareCommand(cmd, trans.Connection, trans, cmdType, cmdText, commandParameters);
            int val = cmd.ExecuteNonQuery();
            trans.Commit();
            // Clearing the parameters frees the same SqlParameter objects so they can be added to
            // another command later.
            cmd.Parameters.Clear();
            return val;

        }
    }

    //ExecuteReader方法，返回一个SqlDataReader对象
    //将CommandBehavior.CloseConnection参数传递给ExecuteReader方法使SqlConnection在SqlDataReader被关闭时隐含关闭
    public static SqlDataReader ExecuteReader(CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
    {
        // The connection is not in a using block because the returned reader must keep it open.
        // CommandBehavior.CloseConnection hands it over to the reader, and the catch closes it
        // only when setup or execution fails.
        SqlConnection conn = new SqlConnection(_SQLConnString);
        SqlCommand cmd = new SqlCommand();
        try
        {
            PrepareCommand(cmd, conn, null, cmdType, cmdText, commandParameters);
            SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            cmd.Parameters.Clear();
            return reader;

        }
        catch
        {
            conn.Close();
            throw;
        }

    }

    /// <summary>
    /// The connection is never opened here, so Fill opens and closes it itself. The parameters may
    /// be null. Tables are named Table, Table1 and so on, one for each result set.
    /// </summary>
    public static DataSet ExecuteFill(CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
    {
        DataSet ds = new DataSet();
        using (SqlConnection conn = new SqlConnection(_SQLConnString))
        {
            SqlCommand cmd = new SqlCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            try
            {
                cmd.Parameters.Clear();
                if (commandParameters != null)
                {
                    foreach (SqlParameter p in commandParameters)
                    {
                        cmd.Parameters.Add(p);
                    }
                }
                da.Fill(ds);
            }

            catch (SqlException)
            {
                throw;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }
        return ds;
    }
    //返回DataSet对象，其表名传递进来，可供后续检索使用
    public static DataSet ExecuteFill1(CommandType cmdType, string cmdText, String tabName, params SqlParameter[] commandParameters)
    {
        DataSet ds = new DataSet();
        using (SqlConnection conn = new SqlConnection(_SQLConnString))
        {
            SqlCommand cmd = new SqlCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            try
            {
                cmd.Parameters.Clear();
                if (commandParameters != null)
                {
                    foreach (SqlParameter p in commandParameters)
                    {
                        cmd.Parameters.Add(p);
                    }
                }
                // A null tabName falls back to the default naming. A given name is used for the
                // first table and numbered after it, for example Result, Result1.
                if (tabName != null)
                    da.Fill(ds, tabName);
                else
                    da.Fill(ds);

            }

            catch (SqlException)
            {
                throw;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }
        return ds;
    }
    //ExecuteScalar方法，返回第一行的第一列
    public static object ExecuteScalar(CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
    {
        // The using block closes the connection even if ExecuteScalar throws.
        using (SqlConnection conn = new SqlConnection(_SQLConnString))
        {
            SqlCommand cmd = new SqlCommand();
            PrepareCommand(cmd, conn, null, cmdType, cmdText, commandParameters);
            object val = cmd.ExecuteScalar();
            cmd.Parameters.Clear();
            return val;
        }
    }
    /// <summary>
    /// 存储过程参数
    /// </summary>
    /// <param name="cacheKey"></param>
    /// <param name="commandParameters"></param>
    public static void CacheParameters(string cacheKey, params SqlParameter[] commandParameters)
    {
        // Stores the array reference itself and replaces any earlier array under the same key.
        parmCache[cacheKey] = commandParameters;
    }
    /// <summary>
    /// 取得缓存参数的副本
    /// </summary>
    /// <param name="cacheKey"></param>
    /// <returns></returns>
    public static SqlParameter[] GetCachedParameters(string cacheKey)
    {
        // An unknown key returns null.
        SqlParameter[] cachedParms = (SqlParameter[])parmCache[cacheKey];
        if (cachedParms == null)
        {
            return null;
        }
        SqlParameter[] clonedParms = new SqlParameter[cachedParms.Length];
        for (int i = 0, j = cachedParms.Length; i < j; i++)
        {
            // Each caller gets new parameter objects copied from the cached ones, so the copies
            // can be added to a command while the cached originals stay unattached.
            clonedParms[i] = (SqlParameter)((ICloneable)cachedParms[i]).Clone();
        }
        return clonedParms;
    }

    /// <summary>
    /// 初始化Command对象
    /// </summary>
    /// <param name="cmd"></param>
    /// <param name="conn"></param>
    /// <param name="trans"></param>
    /// <param name="cmdType"></param>
    /// <param name="cmdText"></param>
    /// <param name="cmdParms"></param>
    private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, CommandType cmdType, string cmdText, SqlParameter[] cmdParms)
    {
        // Opens the connection only when needed, attaches the transaction only when one is given,
        // and skips a null parameter array. The parameters are added in array order.
        if (conn.State != ConnectionState.Open)
            conn.Open();
        cmd.Connection = conn;
        cmd.CommandText = cmdText;
        if (trans != null)
            cmd.Transaction = trans;
        cmd.CommandType = cmdType;
        if (cmdParms != null)
        {

            foreach (SqlParameter parm in cmdParms)
            {
                cmd.Parameters.Add(parm);
            }
        }

    }
    #endregion
    #region 执行特定功能的存储过程
    /// <summary>
    /// 执行通用的DELETE查询 该存储过程必须为PR_DELETE
    /// </summary>
    /// <returns></returns>
    public static int ExecuteDelete(string TableName, string ColumnName, string ColumnValue, bool isIntValue)
    {
        int val = -1;

        SqlParameter A_TableName = new SqlParameter("@TableName", TableName);
        SqlParameter A_ColumnName = new SqlParameter("@ColumnName", ColumnName);
        SqlParameter A_ColumnValue = new SqlParameter("@ColumnValue", ColumnValue);

        // The (string, object) constructor first gives this parameter the value "int". The next
        // line replaces it with 1 for an integer value or 0 otherwise, so "int" is never sent.
        SqlParameter A_ColumnType = new SqlParameter("@ColumnType", "int");
        A_ColumnType.Value = ((isIntValue) ? 1 : 0);

        SqlParameter[] param = new SqlParameter[] { A_TableName, A_ColumnName, A_ColumnValue, A_ColumnType };
        try
        {
            // Runs PR_DELETE through the transactional ExecuteNonQuery and returns the
            // affected-row count it reports. The catch below only rethrows.
            val = YXSQL.ExecuteNonQuery(CommandType.StoredProcedure, "PR_DELETE", param);
        }
        catch
        {
            throw;
        }
        return val;
    }

    /// <summary>
    /// 通用Select查询
    /// </summary>
    /// <returns></returns>
    public static DataView ExecuteSelect(string TableName, string ColumnName, string ColumnValue, bool isIntValue)
    {
        // Calls PR_SELECT with the same four parameters as ExecuteDelete and returns the default
        // view of the first result table. If the procedure returns no result set, Tables[0] throws
        // IndexOutOfRangeException.
        DataSet ds = new DataSet();
        DataView resultDV = new DataView();

        SqlParameter A_TableName = new SqlParameter("@TableName", TableName);
        SqlParameter A_ColumnName = new SqlParameter("@ColumnName", ColumnName);
        SqlParameter A_ColumnValue = new SqlParameter("@ColumnValue", ColumnValue);

        SqlParameter A_ColumnType = new SqlParameter("@ColumnType", "int");
        A_ColumnType.Value = ((isIntValue) ? 1 : 0);

        SqlParameter[] param = new SqlParameter[] { A_TableName, A_ColumnName, A_ColumnValue, A_ColumnType };
        try
        {
            ds = YXSQL.ExecuteFill(CommandType.StoredProcedure, "PR_SELECT", param);
            resultDV = ds.Tables[0].DefaultView;
        }
        catch
        {
            throw;
        }
        finally
        {
            ds.Dispose();
        }
        return resultDV;
    }
    #endregion

    #region 数据操作函数
    /// <summary>
    /// 绑定数据
    /// </summary>
    /// <param name="cmdText">存储过程名</param>
    /// <returns></returns>
    public static DataSet bindDS(string cmdText)
    {
        // The using block disposes the connection, returning it to the pool.
        using (SqlConnection conn = new SqlConnection(SQLConnString))
        {
        // Opening before Fill means Fill leaves the connection open until the using block disposes
        // it. The procedure is called with no parameters.
        conn.Open();
        SqlDataAdapter adapter = new SqlDataAdapter();
        adapter.SelectCommand = new SqlCommand(cmdText, conn);
        adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
        DataSet ds = new DataSet();
        adapter.Fill(ds);
        return ds;
        }
    }
    public static string bindddlandText(string smallarea_name)
    {
        using (SqlConnection conn = new SqlConnection(SQLConnString))
        {
        conn.Open();
        SqlCommand cmd = new SqlCommand("YX_SelectAreaID", conn);
        cmd.CommandType = CommandType.StoredProcedure;
        SqlParameter spar = new SqlParameter("@smallarea_name", SqlDbType.VarChar, 50);
        spar.Value = smallarea_name;
        cmd.Parameters.Add(spar);
        SqlCommand cmd2 = new SqlCommand("YX_SelectAreaName", conn);
        cmd2.CommandType = CommandType.StoredProcedure;
        SqlParameter spar2 = new SqlParameter("@Area_id", SqlDbType.Int);
        // The first procedure's scalar becomes the integer id for the second procedure. A null
        // result, when no row matches, converts to 0.
        spar2.Value = Convert.ToInt32(cmd.ExecuteScalar());
        cmd2.Parameters.Add(spar2);
        // Both commands share one open connection that the using block disposes, and a null
        // result comes back as an empty string.
        return Convert.ToString(cmd2.ExecuteScalar());
        }
    }
    #endregion
 

    /// <summary>
    /// 执行存储过程中使用的参数结构
    /// </summary>

    public struct YX_ProceducreParameter //结构体
    {
        /// <summary>
        /// Each field feeds one SqlParameter argument or property in the YX_PROCEDURE_ methods.
        /// L_iPSize is passed as the parameter size.
        /// </summary>
        public string L_strPName;		//参数名字
        public SqlDbType L_dbtPType;	//参数数据类型
        public int L_iPSize;			//参数类型宽度
        public ParameterDirection L_pdDirection;		//参数方向 输入型/输出型
        public object L_obPValue;		//参数值
    }
}
