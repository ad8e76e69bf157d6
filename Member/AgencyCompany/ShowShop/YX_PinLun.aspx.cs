/*
 * Saves one comment and returns the newest comments as HTML. On each load, it finds the
 * House_BianHao for the query-string id in yx_chushou and inserts a YX_PingLun row from
 * query-string values plus that code. It then reads the three newest comments for the same code
 * and writes them to the response as HTML tables. The three database calls share only the local
 * bian and must run in this order, so the read-back can include the new row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Data.Sql;
using System.Data.SqlClient;

public partial class Member_AgencyCompany_ShowShop_YX_PinLun : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("<div>");
        // If no row matches, bian stays empty, including when id is missing and defaults to "0".
        // The comment is then stored under an empty code, and the list shows other empty-code
        // comments.
        string bian = "";
        SqlDataReader reads = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select House_BianHao from yx_chushou where house_id=@id", new SqlParameter[] { new SqlParameter("@id", Request.QueryString["id"] ?? "0") });
        // If several rows match, each read overwrites bian, so the last row returned wins.
        while (reads.Read())
        {
            bian = reads.GetString(0);

        }
        reads.Close();
        // PL_PublishDate is not in the column list, so its value comes from the table. Missing
        // query-string keys are stored as empty strings rather than NULL.
        string Insertype = @"insert into YX_PingLun(PL_JiaoTong,PL_WuYe,PL_DiDuan,PL_PeiTao,PL_ShouJia,PL_Content,PL_HuanJing,PL_BianHao)values(@JiaoTong,@WuYe,@DiDuan,@PeiTao,@ShouJia,@Content,@HuanJing,@BianHao)   ";
        SqlParameter[] insertParams = new SqlParameter[]
        {
            new SqlParameter("@JiaoTong", Request.QueryString["traffic"] ?? ""),
            new SqlParameter("@WuYe", Request.QueryString["wuye"] ?? ""),
            new SqlParameter("@DiDuan", Request.QueryString["diduan"] ?? ""),
            new SqlParameter("@PeiTao", Request.QueryString["peitao"] ?? ""),
            new SqlParameter("@ShouJia", Request.QueryString["price"] ?? ""),
            new SqlParameter("@Content", Request.QueryString["content"] ?? ""),
            new SqlParameter("@HuanJing", Request.QueryString["PL_HuanJing"] ?? ""),
            new SqlParameter("@BianHao", bian ?? "")
        };
        //插入评论
        sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, Insertype, insertParams);
        // The top 3 with descending PL_PublishDate keeps only the latest three comments for this
        // code.
        SqlDataReader myread = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select top 3 PL_JiaoTong,PL_WuYe,PL_DiDuan,PL_PeiTao,PL_ShouJia,PL_Content,PL_HuanJing,PL_BianHao,PL_PublishDate from YX_PingLun where PL_BianHao=@BianHao order by PL_PublishDate desc ", new SqlParameter[] { new SqlParameter("@BianHao", bian ?? "") });

        while (myread.Read())
        {

            // Each comment gets its own table: a photo cell spanning four rows, a header row, six
            // rating cells, then a content row.
            sb.Append("<table width=\"95%\" height=\"116\" style='border:solid 1px #C8E0EE;background-color:white'>");
            sb.Append(@"<tr><td width=""103"" height=""100"" rowspan=""4""><img src='../../../Upload/AgentPhoto/user_photo_default.gif'/></td>");
            sb.Append(@"<td height=""19"" colspan=""6"" align='left'><b>网民</br></td></tr>");

            // Each stored value is HTML-encoded before it is appended, because it came straight
            // from the query string.
            sb.Append(@"<tr> <td height=""22"" align='left'>交通：" + HttpUtility.HtmlEncode(myread["PL_JiaoTong"].ToString()) + "</td>");
            sb.Append(@" <td  align='left'>物业:" + HttpUtility.HtmlEncode(myread["PL_WuYe"].ToString()) + "</td>");
            sb.Append(@" <td  align='left'>地段:" + HttpUtility.HtmlEncode(myread["PL_DiDuan"].ToString()) + "</td>");
            sb.Append(@" <td  align='left'>环境：" + HttpUtility.HtmlEncode(myread["PL_HuanJing"].ToString()) + "</td>");
            sb.Append(@" <td align='left'>配套:" + HttpUtility.HtmlEncode(myread["PL_PeiTao"].ToString()) + "</td>");
            sb.Append(@" <td  align='left'>售价:" + HttpUtility.HtmlEncode(myread["PL_ShouJia"].ToString()) + "</td></tr>");
            sb.Append(@"<tr> <td height=""67"" colspan=""6"" align='left'><p>" + HttpUtility.HtmlEncode(myread["PL_Content"].ToString()) + "</p>    </td>");
            sb.Append(@"</tr></table>");
            sb.Append(@"<div style='width:100%;'></div>");
        }
        myread.Close();
        sb.Append("</div>");
        Response.Write(sb.ToString());
    }
}
