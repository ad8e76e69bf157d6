/*
 * Reads SQL Server tables into page output: one method turns every category row, in HT_OrderBy
 * order, into an HTML select list, and the other looks up one area name by its ID.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Data.SqlClient;
public class CommonData
{
	public CommonData()
	{
	}
    //生成户型
    public static string houseType()
    { 
        string sql = "SELECT [HT_Content] FROM [YX_LeiBie] ORDER BY [HT_OrderBy]";
        using (SqlDataReader sdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null))
        {
        StringBuilder reStr = new StringBuilder();
        reStr.Append("<Select name='houseType' id='houseType'>");
        // The empty-valued first option puts an unrestricted choice ahead of the database rows.
        reStr.Append("<option value=\"\">不限</option>");
        while (sdr.Read())
        {
            reStr.Append("<option value='" + sdr.GetString(0) + "'>" + sdr.GetString(0) + "</option>");
        }
        reStr.Append("</Select>");
        return reStr.ToString();
        }
    }
    //区域信息
    public static string AreaInfo(int id)
    {
        string sql = "SELECT Area_Name FROM [YX_QuYu] where Area_ID=" + id + "";
        using (SqlDataReader sdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, null))
        {
        while (sdr.Read())
        {
            // Only the first row is read; if no row matches, the loop is skipped and an empty
            // string comes back.
            return sdr.GetString(0);
        }
        return string.Empty;
        }
    }
}
