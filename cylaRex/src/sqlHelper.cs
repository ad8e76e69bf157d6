/*
 * Runs SQL text or stored procedures on SQL Server through ADO.NET. ExecuteNonQuery, ExecuteReader
 * and ExecuteScalar build their command with PrepareCommand, which opens the connection if needed
 * and sends null input values as DBNull. Overloads given a connection string open and dispose a
 * connection of their own, and those given a SqlConnection leave it open for the caller.
 * ExecuteReader hands its connection to the returned reader, and parameter caching only forwards
 * to YXSQL.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// 数据库访问帮助类: 执行 SQL 语句或存储过程, 缓存参数组。
/// 连接字符串取自 Web.config 中名为 "cylaRex" 的连接字符串。
/// </summary>
public abstract class sqlHelper
{
    /// <summary>
    /// Web.config 中 connectionStrings 的 "cylaRex"
    /// </summary>
    public static readonly string ConnectionStringLocalTransaction =
        ConfigurationManager.ConnectionStrings["cylaRex"] == null ? null : ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;

    /// <summary>
    /// 打开一个新连接执行命令, 返回受影响的行数。
    /// </summary>
    public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
    {
        using (SqlConnection conn = new SqlConnection(connectionString))
        {
            return ExecuteNonQuery(conn, cmdType, cmdText, commandParameters);
        }
    }

    /// <summary>
    /// 在给定的连接上执行命令 (连接未打开时先打开), 返回受影响的行数。
    /// </summary>
    public static int ExecuteNonQuery(SqlConnection connection, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
    {
        SqlCommand cmd = new SqlCommand();
        PrepareCommand(cmd, connection, cmdType, cmdText, commandParameters);
        int val = cmd.ExecuteNonQuery();
        // Clearing detaches the caller's SqlParameter objects, which ADO.NET lets belong to only
        // one command at a time, so the same parameters can be passed to a later call.
        cmd.Parameters.Clear();
        return val;
    }

    /// <summary>
    /// 与 ExecuteNonQuery 相同 (页面中沿用的拼写)。
    /// </summary>
    public static int EexecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
    {
        return ExecuteNonQuery(connectionString, cmdType, cmdText, commandParameters);
    }

    /// <summary>
    /// 返回一个 SqlDataReader; 关闭该 reader 时连接随之关闭。
    /// </summary>
    public static SqlDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
    {
        SqlConnection conn = new SqlConnection(connectionString);
        try
        {
            SqlCommand cmd = new SqlCommand();
            PrepareCommand(cmd, conn, cmdType, cmdText, commandParameters);
            // The caller must close or dispose the reader, because that is what closes this
            // connection.
            SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            cmd.Parameters.Clear();
            return rdr;
        }
        catch
        {
            // When the command fails, no reader owns the connection, so it is closed here before
            // the exception goes on.
            conn.Close();
            throw;
        }
    }

    /// <summary>
    /// 返回结果第一行第一列的值。
    /// </summary>
    public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
    {
        using (SqlConnection conn = new SqlConnection(connectionString))
        {
            return ExecuteScalar(conn, cmdType, cmdText, commandParameters);
        }
    }

    /// <summary>
    /// 在给定的连接上返回结果第一行第一列的值。
    /// </summary>
    public static object ExecuteScalar(SqlConnection connection, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
    {
        SqlCommand cmd = new SqlCommand();
        PrepareCommand(cmd, connection, cmdType, cmdText, commandParameters);
        // ExecuteScalar gives null when the query returns no row and DBNull.Value when the first
        // column is NULL, so callers check both, as AreaIdtoCityName does.
        object val = cmd.ExecuteScalar();
        cmd.Parameters.Clear();
        return val;
    }

    /// <summary>
    /// 执行查询, 结果放入 DataSet 中名为 tableName 的表。
    /// </summary>
    public static DataSet ExecuteDataSet(string cmdText, string tableName, string connectionString)
    {
        DataSet ds = new DataSet();
        // This overload takes no parameters, so cmdText must be complete SQL text, and the adapter
        // opens and closes its own connection. Its argument order differs from the two-string
        // overload below: text, table name, then connection string.
        using (SqlDataAdapter da = new SqlDataAdapter(cmdText, connectionString))
        {
            da.Fill(ds, tableName);
        }
        return ds;
    }

    /// <summary>
    /// 执行查询, 返回 DataSet (表名 "Table")。
    /// </summary>
    public static DataSet ExecuteDataSet(string connectionString, string cmdText)
    {
        return ExecuteDataSet(cmdText, "Table", connectionString);
    }

    /// <summary>
    /// 缓存参数组 (与 YXSQL 共用同一缓存)。
    /// </summary>
    public static void CacheParameters(string cacheKey, params SqlParameter[] commandParameters)
    {
        YXSQL.CacheParameters(cacheKey, commandParameters);
    }

    /// <summary>
    /// 取出缓存的参数组的副本; 没有缓存时返回 null。
    /// </summary>
    public static SqlParameter[] GetCachedParameters(string cacheKey)
    {
        return YXSQL.GetCachedParameters(cacheKey);
    }

    // 准备命令: 打开连接, 设置语句、类型和参数 (值为 null 的输入参数按 DBNull 传)
    private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, CommandType cmdType, string cmdText, SqlParameter[] cmdParms)
    {
        // An open connection passed by the caller is reused; a closed one is opened here and left
        // open afterwards.
        if (conn.State != ConnectionState.Open)
            conn.Open();
        cmd.Connection = conn;
        cmd.CommandText = cmdText;
        cmd.CommandType = cmdType;
        if (cmdParms != null)
        {
            foreach (SqlParameter parm in cmdParms)
            {
                if (parm == null)
                    continue;
                // A parameter whose Value is null would count as not supplied, and SQL Server
                // would reject the call, whereas DBNull sends NULL. Output and return-value
                // parameters are left as they are, and null entries of the array are skipped
                // above.
                if (parm.Value == null && (parm.Direction == ParameterDirection.Input || parm.Direction == ParameterDirection.InputOutput))
                    parm.Value = DBNull.Value;
                cmd.Parameters.Add(parm);
            }
        }
    }
}
