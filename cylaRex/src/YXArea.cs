/*
 * Maintains cities and their districts through two private helpers. Fill loads a query into a
 * named table, and Execute runs one statement keyed by a numeric id and, for updates, a trimmed
 * name. Each district also stores its city's name in YX_BigName, so adding a district copies that
 * name and renaming a city rewrites it. Both inserts return 1, -1 or 0 for success, a duplicate,
 * or empty input or a database error.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// 市级区域(城市, 表 YX_AreaBig)与其下的小区域(区县, 表 YX_QuYu)的维护,
/// 与 Admin/YX_Area 下的页面用同样的表。
/// 查询结果的列名为 area_id/area_name 与 id/smallarea_name。
/// </summary>
public class YXArea
{
    public YXArea()
    {
    }

    /// <summary>
    /// 所有市级区域
    /// </summary>
    public static DataSet Select_Area()
    {
        // Cities are ordered by YX_Paixu, and ties fall back to their id.
        return Fill("select YX_ID as area_id,YX_AreaBig as area_name from YX_AreaBig order by YX_Paixu,YX_ID", "area", null);
    }

    /// <summary>
    /// 某市级区域下的小区域
    /// </summary>
    public static DataSet Select_SmallArea(string areaId)
    {
        return Fill("select Area_ID as id,Area_Name as smallarea_name from YX_QuYu where YX_AreaBig=@area_id order by YX_Paixu,Area_ID", "smallarea",
            new SqlParameter("@area_id", Convert.ToInt32(areaId)));
    }

    /// <summary>
    /// 添加市级区域
    /// </summary>
    /// <returns>1: 成功; -1: 名称已经存在; 0: 名称为空或出错</returns>
    public static int Insert_Area(string name)
    {
        name = (name ?? "").Trim();
        if (name == "")
            return 0;
        try
        {
            using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
            {
                conn.Open();
                SqlCommand exists = new SqlCommand("select count(*) from YX_AreaBig where YX_AreaBig=@name", conn);
                exists.Parameters.AddWithValue("@name", name);
                // A name that is taken returns -1 before any insert; new cities get sort value 1.
                if (Convert.ToInt32(exists.ExecuteScalar()) > 0)
                    return -1;
                SqlCommand cmd = new SqlCommand("insert into YX_AreaBig (YX_AreaBig,YX_Paixu) values (@name,1)", conn);
                cmd.Parameters.AddWithValue("@name", name);
                cmd.ExecuteNonQuery();
                return 1;
            }
        }
        catch (SqlException)
        {
            return 0;
        }
    }

    /// <summary>
    /// 在市级区域 areaId 下添加小区域; 城市名同时写入 YX_BigName(各发布页按它筛选区域)。
    /// </summary>
    /// <returns>1: 成功; -1: 该城市下已有此名称; 0: 名称为空或出错</returns>
    public static int Insert_SmallArea(string name, string areaId)
    {
        name = (name ?? "").Trim();
        if (name == "")
            return 0;
        try
        {
            using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
            {
                conn.Open();
                SqlCommand exists = new SqlCommand("select count(*) from YX_QuYu where YX_AreaBig=@area_id and Area_Name=@name", conn);
                // A non-numeric areaId throws FormatException, which the SqlException handler does
                // not catch.
                exists.Parameters.AddWithValue("@area_id", Convert.ToInt32(areaId));
                exists.Parameters.AddWithValue("@name", name);
                if (Convert.ToInt32(exists.ExecuteScalar()) > 0)
                    return -1;
                // The insert selects from the city row, copying its id and name. When areaId
                // matches no city, nothing is inserted and 0 is returned.
                SqlCommand cmd = new SqlCommand("insert into YX_QuYu (YX_AreaBig,Area_Name,YX_Paixu,YX_Key,YX_County,YX_BigName) select YX_ID,@name,1,0,'',YX_AreaBig from YX_AreaBig where YX_ID=@area_id", conn);
                cmd.Parameters.AddWithValue("@area_id", Convert.ToInt32(areaId));
                cmd.Parameters.AddWithValue("@name", name);
                return cmd.ExecuteNonQuery() > 0 ? 1 : 0;
            }
        }
        catch (SqlException)
        {
            return 0;
        }
    }

    /// <summary>
    /// 修改市级区域名称(其下小区域的 YX_BigName 随之修改)
    /// </summary>
    public static void Update_Area(string id, string name)
    {
        Execute("update YX_AreaBig set YX_AreaBig=@name where YX_ID=@id", id, name);
        // The city is renamed first, then each of its districts gets the new name in YX_BigName.
        Execute("update YX_QuYu set YX_BigName=@name where YX_AreaBig=@id", id, name);
    }

    /// <summary>
    /// 删除市级区域及其下的小区域
    /// </summary>
    public static void Delete_Area(string id)
    {
        // Districts are deleted before their city, so none is left naming a removed city.
        Execute("delete from YX_QuYu where YX_AreaBig=@id", id, null);
        Execute("delete from YX_AreaBig where YX_ID=@id", id, null);
    }

    /// <summary>
    /// 修改小区域名称
    /// </summary>
    public static void Update_SmallArea(string id, string name)
    {
        Execute("update YX_QuYu set Area_Name=@name where Area_ID=@id", id, name);
    }

    /// <summary>
    /// 删除小区域
    /// </summary>
    public static void Delete_SmallArea(string id)
    {
        Execute("delete from YX_QuYu where Area_ID=@id", id, null);
    }

    private static DataSet Fill(string sql, string table, SqlParameter parameter)
    {
        using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
        {
            SqlDataAdapter sda = new SqlDataAdapter(sql, conn);
            if (parameter != null)
                sda.SelectCommand.Parameters.Add(parameter);
            DataSet ds = new DataSet();
            sda.Fill(ds, table);
            return ds;
        }
    }

    private static void Execute(string sql, string id, string name)
    {
        using (SqlConnection conn = new SqlConnection(YXSQL.SQLConnString))
        {
            conn.Open();
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@id", Convert.ToInt32(id));
            // Deletes pass null, so no @name parameter is added.
            if (name != null)
                cmd.Parameters.AddWithValue("@name", name.Trim());
            cmd.ExecuteNonQuery();
        }
    }
}
