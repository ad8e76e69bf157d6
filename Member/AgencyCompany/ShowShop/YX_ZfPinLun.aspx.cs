/*
 * Records a visitor's review of one rental listing from query-string values and writes back an
 * HTML fragment with that listing's three newest reviews. It first looks up the listing's serial
 * number by id. It then inserts the review tagged with that number and a type label, and reads
 * back the reviews with the same number and label. The type label is set only when PLType is "zf";
 * any other value leaves it empty, so the review is stored and read under an empty type.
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
using System.Text;


public partial class Member_AgencyCompany_ShowShop_YX_ZfPinLun : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string HouseBianHao = "";
        StringBuilder jysj = new StringBuilder();

        string HouseType = "";

        // Equals is called on the raw query value, so a request without PLType throws before
        // anything is read or written.
        if (Request.QueryString["PLType"].Equals("zf"))
        {
            HouseType = "出租房";
        }

        #region Query

        jysj.Append("<div>");
        // A missing id is sent as "0". If no row matches, HouseBianHao stays empty and the review
        // is stored under an empty serial number.
        SqlDataReader read = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select HR_BianHao from yx_chuzu where HR_ID=@id", new SqlParameter[] { new SqlParameter("@id", Request.QueryString["id"] ?? "0") });
        // If several rows share the id, the last one read wins.
        while (read.Read())
        {
            HouseBianHao = read.GetString(0);
        }
        read.Close();
        #endregion 

        #region
        string InsertText = "insert into YX_PingLun(PL_JiaoTong,PL_WuYe,PL_DiDuan,PL_PeiTao,PL_ShouJia,PL_Content,PL_HuanJing,PL_BianHao,PL_Type)values(@JiaoTong,@WuYe,@DiDuan,@PeiTao,@ShouJia,@Content,@HuanJing,@BianHao,@Type)   ";
        // Each missing rating or text field is stored as an empty string rather than NULL.
        SqlParameter[] insertParms = new SqlParameter[] {
            new SqlParameter("@JiaoTong", Request.QueryString["traffic"] ?? ""),
            new SqlParameter("@WuYe", Request.QueryString["wuye"] ?? ""),
            new SqlParameter("@DiDuan", Request.QueryString["diduan"] ?? ""),
            new SqlParameter("@PeiTao", Request.QueryString["peitao"] ?? ""),
            new SqlParameter("@ShouJia", Request.QueryString["price"] ?? ""),
            new SqlParameter("@Content", Request.QueryString["content"] ?? ""),
            new SqlParameter("@HuanJing", Request.QueryString["PL_HuanJing"] ?? ""),
            new SqlParameter("@BianHao", HouseBianHao ?? ""),
            new SqlParameter("@Type", HouseType)
        };
        sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, InsertText, insertParms);

        SqlParameter[] selectParms = new SqlParameter[] {
            new SqlParameter("@BianHao", HouseBianHao ?? ""),
            new SqlParameter("@Type", HouseType)
        };
        // This select runs after the insert and uses the same number and type, so the review just
        // written can be among the three rows returned, which are ordered newest PL_PublishDate
        // first.
        SqlDataReader read2 = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select top 3 PL_JiaoTong,PL_WuYe,PL_DiDuan,PL_PeiTao,PL_ShouJia,PL_Content,PL_HuanJing,PL_BianHao,PL_PublishDate from YX_PingLun where PL_BianHao=@BianHao  and PL_Type=@Type order by PL_PublishDate desc ", selectParms);
        while (read2.Read())
        {
            jysj.Append("<table width=\"95%\" height=\"116\" style='border:solid 1px #C8E0EE;background-color:white'>");
            jysj.Append("<tr><td width=\"103\" height=\"100\" rowspan=\"4\"><img src='../../../Upload/AgentPhoto/user_photo_default.gif'/></td>");
            jysj.Append("<td height=\"19\" colspan=\"6\" align='left'><b>网民</br></td></tr>");
            // Every stored value is HTML-encoded before it is written into the table cells.
            jysj.Append("<tr> <td height=\"22\" align='left'>交通：" + HttpUtility.HtmlEncode(read2["PL_JiaoTong"].ToString()) + "</td>");
            jysj.Append(" <td  align='left'>物业:" + HttpUtility.HtmlEncode(read2["PL_WuYe"].ToString()) + "</td>");
            jysj.Append(" <td  align='left'>地段:" + HttpUtility.HtmlEncode(read2["PL_DiDuan"].ToString()) + "</td>");
            jysj.Append(" <td  align='left'>环境：" + HttpUtility.HtmlEncode(read2["PL_HuanJing"].ToString()) + "</td>");
            jysj.Append(" <td align='left'>配套:" + HttpUtility.HtmlEncode(read2["PL_PeiTao"].ToString()) + "</td>");
            jysj.Append(" <td  align='left'>售价:" + HttpUtility.HtmlEncode(read2["PL_ShouJia"].ToString()) + "</td></tr>");
            jysj.Append("<tr> <td height=\"67\" colspan=\"6\" align='left'><p>" + HttpUtility.HtmlEncode(read2["PL_Content"].ToString()) + "</p>    </td>");
            jysj.Append("</tr></table>");
            jysj.Append("<div style='width:100%;'></div>");
        }
        read2.Close();
        jysj.Append("</div>");
        Response.Write(jysj.ToString());
        #endregion 
    }
    
}
