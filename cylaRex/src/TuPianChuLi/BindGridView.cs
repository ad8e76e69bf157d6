/*
 * Collects helpers shared by the listing pages: a trial-version cap on how many rows some tables
 * may hold, a no-data notice for grids, photo typing and default-photo choice, hit counters, grid
 * binding from plain SQL, and saving reviews. Every query goes through sqlHelper with its local
 * connection string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace TuPianChuLi
{
    /// <summary>
    /// 房源图片处理、浏览次数、点评、表格绑定和发布数量限制
    /// </summary>
    public class BindGridView
    {
        /// <summary>
        /// 测试版本每个表最多可发布的信息条数
        /// </summary>
        private const int TrialLimit = 50;

        // 受测试版本限制的表
        private static readonly string[] LimitedTables = { "YX_ChuZu", "YX_QiuZu", "YX_QiuGou", "YX_ChuShou", "YX_AgencyCompanyRegInfo", "YX_GeRenYH" };

        /// <summary>
        /// 测试版本限制: 表中已有的记录少于 50 条时才允许发布(注册)。
        /// 不在限制名单中的表名、以及查询出错时, 一律不允许。
        /// </summary>
        public bool publishCheck(string table)
        {
            // The table name is put into the SQL text only after it matches one of the six listed
            // names.
            if (Array.IndexOf(LimitedTables, table) < 0)
                return false;
            try
            {
                object count = sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select count(*) from " + table);
                // With 49 rows publishing is allowed; at 50 it is refused.
                return Convert.ToInt32(count) < TrialLimit;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 表格没有数据时, 在 label 上提示。
        /// </summary>
        public void tishi(GridView gridView, Label label)
        {
            // The handler runs on each later DataBind, so this must be called before binding. It
            // shows the notice only while the grid has no rows.
            gridView.DataBound += delegate(object sender, EventArgs e)
            {
                label.Text = gridView.Rows.Count == 0 ? "对不起，暂时没有相关信息！" : string.Empty;
                label.Visible = gridView.Rows.Count == 0;
            };
        }

        /// <summary>
        /// 发布(或修改)房源后的图片处理: 该房源的图片记上信息类型,
        /// 没有默认图片时把最先上传的一张设为默认图片。
        /// </summary>
        public void TJFYTuPianCL(string type, string bianHao)
        {
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text,
                "update YX_TuPian set TP_Type=@TP_Type where TP_BianHao=@TP_BianHao",
                new SqlParameter("@TP_Type", type ?? string.Empty), new SqlParameter("@TP_BianHao", bianHao ?? string.Empty));
            // The type is written first, then the default-photo rule runs for the same listing.
            TJTPTuPianCL(bianHao);
        }

        /// <summary>
        /// 上传图片时的图片处理: 房源已有图片而没有默认图片时, 把最先上传的一张设为默认图片。
        /// </summary>
        public void TJTPTuPianCL(string bianHao)
        {
            // One statement does both the check and the update. With photos 7 and 9 and no
            // default, photo 7 becomes the default; if either photo is already the default, or the
            // listing has no photos, no row changes.
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text,
                "update YX_TuPian set TP_IsDefault=1 where TP_ID=(select min(TP_ID) from YX_TuPian where TP_BianHao=@TP_BianHao)"
                + " and not exists (select TP_ID from YX_TuPian where TP_BianHao=@TP_BianHao and TP_IsDefault=1)",
                new SqlParameter("@TP_BianHao", bianHao ?? string.Empty));
        }

        /// <summary>
        /// 浏览次数加一。type: 出售、出租、求购、求租。
        /// </summary>
        public void Hit(string type, string bianHao)
        {
            string sql;
            switch (type)
            {
                // isnull lets a count that was never set start from 0, so its first hit stores 1.
                case "出售": sql = "update YX_ChuShou set House_Hit=isnull(House_Hit,0)+1 where House_BianHao=@BianHao"; break;
                case "出租": sql = "update YX_ChuZu set HR_Hit=isnull(HR_Hit,0)+1 where HR_BianHao=@BianHao"; break;
                case "求购": sql = "update YX_QiuGou set CS_Hit=isnull(CS_Hit,0)+1 where CS_BianHao=@BianHao"; break;
                case "求租": sql = "update YX_QiuZu set TE_Hit=isnull(TE_Hit,0)+1 where TE_BianHao=@BianHao"; break;
                // An unknown type returns without running any query.
                default: return;
            }
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql, new SqlParameter("@BianHao", bianHao ?? string.Empty));
        }

        /// <summary>
        /// 用 SQL 语句的结果绑定表格
        /// </summary>
        public void bindGV(string sql, GridView gridView)
        {
            // The SQL is run as given, so callers must pass the complete statement.
            gridView.DataSource = sqlHelper.ExecuteDataSet(sqlHelper.ConnectionStringLocalTransaction, sql);
            gridView.DataBind();
        }

        /// <summary>
        /// 保存一条房源点评 (YX_PingLun, 待审核), 成功返回 true。
        /// </summary>
        public bool pingLun(string jiaotong, string wuye, string diduan, string huanjing, string peitao, string shoujia, string content, string type, string bianHao)
        {
            // Columns and values are listed in a different order from the method's parameters; the
            // parameter names, not their positions, pair them up.
            string sql = "insert into YX_PingLun(PL_JiaoTong,PL_WuYe,PL_DiDuan,PL_PeiTao,PL_ShouJia,PL_Content,PL_HuanJing,PL_BianHao,PL_Type)"
                + " values(@JiaoTong,@WuYe,@DiDuan,@PeiTao,@ShouJia,@Content,@HuanJing,@BianHao,@Type)";
            try
            {
                return sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql,
                    new SqlParameter("@JiaoTong", jiaotong ?? string.Empty), new SqlParameter("@WuYe", wuye ?? string.Empty),
                    new SqlParameter("@DiDuan", diduan ?? string.Empty), new SqlParameter("@PeiTao", peitao ?? string.Empty),
                    new SqlParameter("@ShouJia", shoujia ?? string.Empty), new SqlParameter("@Content", content ?? string.Empty),
                    new SqlParameter("@HuanJing", huanjing ?? string.Empty), new SqlParameter("@BianHao", bianHao ?? string.Empty),
                    new SqlParameter("@Type", type ?? string.Empty)) > 0;
            }
            catch
            {
                // Any database error is reported as false instead of being thrown.
                return false;
            }
        }

        /// <summary>
        /// 个人用户名是否已被注册
        /// </summary>
        public bool reguser(string userName)
        {
            object count = sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text,
                "select count(*) from YX_GeRenYH where U_Name=@U_Name", new SqlParameter("@U_Name", userName ?? string.Empty));
            // A null name is checked as an empty string.
            return Convert.ToInt32(count) > 0;
        }
    }
}
