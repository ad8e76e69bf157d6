using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Web;

namespace cylaRex.Web
{
    /// <summary>
    /// 页面共用的小工具: 输入清理、区域名称、店铺检索与店铺列表。
    /// 店铺介绍页用 AjaxPro 注册本类, 供页面脚本调用。
    /// </summary>
    public class WebUtility
    {
        /// <summary>
        /// 清理输入: 去掉首尾空白与 HTML 标记, 截到 maxLength 个字符(与 CleanString.InputText 相同)
        /// </summary>
        public static string InputText(string text, int maxLength)
        {
            return CleanString.InputText(text, maxLength);
        }

        /// <summary>
        /// 去掉文本中的 HTML 标记与首尾空白
        /// </summary>
        public static string DealHtml(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            return Regex.Replace(text, "<[^>]*>", string.Empty).Trim();
        }

        /// <summary>
        /// 区域编号(YX_QuYu.Area_ID)对应的区域名称; 找不到时为空字符串。页面脚本也可调用。
        /// </summary>
        [AjaxPro.AjaxMethod]
        public static string AreaIdtoCityName(string areaId)
        {
            int id;
            if (!int.TryParse(areaId, out id))
                return string.Empty;
            object name = sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text,
                "select Area_Name from YX_QuYu where Area_ID=@Area_ID", new SqlParameter("@Area_ID", id));
            return name == null || name == DBNull.Value ? string.Empty : name.ToString();
        }

        /// <summary>
        /// 店铺内检索: 带着检索条件(query 为 URL 参数串)重新打开当前页
        /// </summary>
        public static void ShopSearch(string query)
        {
            HttpContext.Current.Response.Redirect(HttpContext.Current.Request.Path + "?" + query);
        }

        /// <summary>
        /// 经纪公司的店铺列表: 第 0 列店铺编号(ACS_ID), 第 1 列店铺名称
        /// </summary>
        public static SqlDataReader GetShopList(string agencyCompanyId)
        {
            return sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text,
                "select ACS_ID,ACS_SHOPNAME from YX_AgencyCompanyShop where ACS_Agencyid=@ACS_Agencyid order by ACS_ID",
                new SqlParameter("@ACS_Agencyid", Convert.ToInt32(agencyCompanyId)));
        }
    }
}
