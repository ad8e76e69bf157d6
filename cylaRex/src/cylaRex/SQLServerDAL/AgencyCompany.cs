/*
 * Reads and writes agency company registrations in the YX_AgencyCompanyRegInfo table through
 * sqlHelper, turning rows into AgencyCompanyInfo objects and turning those objects back into
 * insert parameters. Each query fills a SqlParameter array by index and runs it against
 * sqlHelper.ConnectionStringLocalTransaction; some of these arrays are fetched from or stored in
 * sqlHelper's parameter cache, keyed by the SQL text. Insert and the two id lookups can end the
 * request with Response.Redirect, and Insert and SiteIn can show a message through ShowMsg, so
 * those calls need a live HttpContext. SiteIn decides a login by combining a username/password
 * match, the grade's review setting in PerGradeManage and the company's own check flag.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using cylaRex.Model;
using cylaRex.IDAL;
using System.Collections.Generic;
using TuPianChuLi;

namespace cylaRex.SQLServerDAL
{
    /// <summary>
    ///AgencyCompany 中介公司数据层操作
    /// </summary>
    public class AgencyCompany : IAgencyCompany
    {
        #region 构造函数
        public AgencyCompany()
        { }
        #endregion
        #region sql 语句

        /// <summary>
        /// Counts the rows whose user name and password both equal the given values; SiteIn treats
        /// any count above zero as a credential match.
        /// </summary>
        private const string SQL_CHECK_LOGIN
            = @"select count(*) from YX_AgencyCompanyRegInfo where AC_UserName=@AC_UserName and AC_Password=@AC_Password";
        //查询数据库中所有中介公司的表。
        private const string SQL_DISPLAY_ALLCOMPANY
            = "select AC_ACID,AC_AreaID,AC_ShopName,AC_ShopAddress,AC_CompanyDesc,AC_LinkMan,AC_Mobile,AC_Email,AC_CheckFlag from YX_AgencyCompanyRegInfo";
        //查询中介公司的基本信息的sql语句。
        private const string SQL_QUERY_AGENCYINFO
            = @"select AC_AreaID,AC_ShopName,AC_ShopAddress ,AC_LinkMan,AC_Mobile,AC_CompanyDesc,AC_Email,AC_Phone,AC_CheckFlag,AC_Password,AC_ZongJi,AC_ShopCount,AC_BuiltTime from YX_AgencyCompanyRegInfo where AC_ACID=@accountId";
        //查询数据库中的插入中介公司的语句。
        private const string SQL_INSERT_AGENCYCOMPANY
            = @"insert into YX_AgencyCompanyRegInfo(AC_AREAID,AC_SHOPNAME,AC_SHOPAddress,AC_CompanyDesc,AC_LinkMan,AC_Mobile,AC_Phone,AC_Email,AC_Password,AC_ZongJi,AC_ShopCount,AC_BuiltTime,AC_Type,AC_UserName,AC_RegTime)values(@AC_AREAID,@AC_SHOPNAME,@AC_SHOPAddress,@AC_CompanyDesc,@AC_LinkMan,@AC_Mobile,@AC_Phone,@AC_Email,@AC_Password,@AC_ZongJi,@AC_ShopCount,@AC_BuiltTime,@AC_Type,@AC_UserName,getdate())";
        //查询ID的根据名字的语句
        private const string SQL_SELECTINFOBYNAME
            = @"select AC_ACID from YX_AgencyCompanyRegInfo where AC_ShopName=@AC_ShopName";

        /// <summary>
        /// Looks up the company id by login user name, whereas SQL_SELECTINFOBYNAME looks it up by
        /// shop name.
        /// </summary>
        private const string SQL_SELECTINFOBYUserName
            = @"select AC_ACID from YX_AgencyCompanyRegInfo where AC_UserName=@AC_UserName";
        #endregion

        #region 参数定义变量
        //中介公司地区的参数.
        private const string cylaRex_PARM_COMPANYAREAID
            = "@AC_AREAID";
        //中介公司名称的参数
        private const string cylaRex_PARM_COMPANYNAME
            = "@AC_SHOPNAME";
        //中介公司的地址的参数
        private const string cylaRex_PARM_COMPANYADDRESS
            = "@AC_SHOPADDRESS";
        //中介公司经理人的参数。
        private const string cylaRex_PARM_COMPANYLINKMAN
            = "@AC_LINKMAN";
        //中介公司的手机的参数
        private const string cylaRex_PARM_COMPANYMOBILE
            = "@AC_MOBILE";
        //中介公司的全称的参数
        private const string cylaRex_PARM_COMPANYFULLNAME
            = "@AC_CompanyDesc";
        //中介公司的电子邮件的参数
        private const string cylaRex_PARM_COMPANYEMAIL
            = "@AC_EMAIL";
        //中介公司的电话的参数
        private const string cylaRex_PARM_COMPANYPHONE
            = "@AC_PHONE";
        //中介公司的用户的密码的参数
        private const string cylaRex_PARM_COMPANYACPASWORD
            = "@AC_Password";
        //中介公司的资金认证的参数
        private const string cylaRex_PARM_COMPANYZONGJI
            = "@AC_ZONGJI";
        //中介公司的门店情况的参数
        private const string cylaRex_PARM_COMPANYSHOPCOUNT
            = "@AC_ShopCount";
        //中介公司的建立时间的参数
        private const string cylaRex_PARM_COMPANYBUILTTIME
            = "@AC_BuiltTime";

        /// <summary>
        /// Parameter name used by the shop-name lookup, bound through getPara.
        /// </summary>
        private const string cylaRex_PARM_SHONAEM = "@AC_ShopName";

        /// <summary>
        /// Parameter name shared by the insert, the login check, the grade and check-flag queries
        /// in SiteIn, and the user-name lookup.
        /// </summary>
        private const string cylaRex_PARM_USERNAME = "@AC_UserName";

        /// <summary>
        /// Binds the company's type, which SiteIn later joins against PerGradeManage.gradename.
        /// </summary>
        private const string cylaRex_PARM_Type = "@AC_Type";
    #endregion

        #region  方法群
        /// <summary>
        /// 获得中介公司的信息。
        /// </summary>
        public AgencyCompanyInfo GetAgencyCompanyAccountInfo(string accountId)
        {
            // Stays null when no row matches accountId, so callers must handle a null result.
            AgencyCompanyInfo AgencyCompanyInfo = null;

            SqlParameter[] sParams = new SqlParameter[]
            {
                new SqlParameter("@accountId",SqlDbType.VarChar,50)
            };
            // accountId is sent as VarChar(50) and compared against AC_ACID in the WHERE clause.
            sParams[0].Value = accountId;
            using (SqlDataReader rdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction,
                CommandType.Text, SQL_QUERY_AGENCYINFO, sParams))
            {
                // If several rows were returned, each pass replaces the object and only the last
                // row is kept.
                while (rdr.Read())
                {
                    // Reader indexes follow the SELECT list: 0 AreaID, 1 ShopName, 2 ShopAddress,
                    // 3 LinkMan, 4 Mobile, 5 CompanyDesc, 6 Email, 7 Phone, 8 CheckFlag, 9
                    // Password, 10 ZongJi, 11 ShopCount, 12 BuiltTime.
                    string _AgencyCompanyAppendDescription = string.Empty;
                    string _AgencyCompanyEmail = string.Empty;
                    string _AgencyCompanyPhone = string.Empty;
                    string _AgencyCompanyArea = string.Empty;
                    string _AgencyCompanyZongJi = string.Empty;
                    string _AgencyCompanyShopCount = string.Empty;
                    // When AC_BuiltTime is NULL, today's short date string is used in its place.
                    string _AgencyCompanyBuiltTime = DateTime.Now.ToShortDateString();
                    if (!rdr.IsDBNull(5))
                    {
                        _AgencyCompanyAppendDescription = rdr.GetString(5);
                    }
                    if (!rdr.IsDBNull(6))
                    {
                        _AgencyCompanyEmail = rdr.GetString(6);
                    }
                    if (!rdr.IsDBNull(7))
                    {
                        _AgencyCompanyPhone = rdr.GetString(7);
                    }
                    // Index 1 in the SELECT list is AC_ShopName, so this variable holds the shop
                    // name, and rdr[0] (AC_AreaID) is passed separately below.
                    if (!rdr.IsDBNull(1))
                    {
                        _AgencyCompanyArea = rdr.GetString(1);
                    }
                    // Indexes 10 to 12 go through the indexer and ToString, so they work whatever
                    // the column's SQL type is, not only text.
                    if (!rdr.IsDBNull(10))
                    {
                        _AgencyCompanyZongJi = rdr[10].ToString();
                    }
                    if (!rdr.IsDBNull(11))
                    {
                        _AgencyCompanyShopCount = rdr[11].ToString();
                    }
                    if (!rdr.IsDBNull(12))
                    {
                        _AgencyCompanyBuiltTime = rdr[12].ToString();
                    }
                    // Indexes 3, 4 and 9 are read with GetString and no null check, so a NULL link
                    // man, mobile or password makes the read throw; indexes 0, 2 and 8 go through
                    // ToString, which turns a NULL into an empty string.
                    AgencyCompanyInfo = new AgencyCompanyInfo(_AgencyCompanyArea, rdr[0].ToString(), rdr[2].ToString(), _AgencyCompanyAppendDescription, rdr.GetString(3),
                                                               _AgencyCompanyEmail, rdr.GetString(4), _AgencyCompanyPhone, rdr.GetString(9),
                                                               rdr[8].ToString(), _AgencyCompanyZongJi, _AgencyCompanyShopCount, _AgencyCompanyBuiltTime);
                }
            }
            return AgencyCompanyInfo;
        }

        /// <summary>
        /// 向数据库中插入中介公司注册的信息。
        /// </summary>
        public void Insert(AgencyCompanyInfo info)
        {

            // Slot positions in the array returned here must match the indexes assigned below; SQL
            // Server binds the values by parameter name, not by position.
            SqlParameter[] parameter = GetAgencyCompanyRegInfoParameters();
            {
                // Slot 3 holds AgencyCompanyFullName and is bound to @AC_CompanyDesc; slot 7 holds
                // the email.
                parameter[0].Value = info.AgencyCompanyArea;
                parameter[1].Value = info.AgencyCompanyName;
                parameter[2].Value = info.AgencyCompanyAddress;
                parameter[3].Value = info.AgencyCompanyFullName;
                parameter[4].Value = info.AgencyCompanyLinkMan;
                parameter[5].Value = info.AgencyCompanyMobile;
                parameter[6].Value = info.AgencyCompanyPhone;
                parameter[7].Value = info.AgencyCompanyEamil;
                parameter[8].Value = info.AgencyCompanyPassword;
                parameter[9].Value = info.AgencyCompanyZongJi;
                parameter[10].Value = info.AgencyCompanyShopCount;
                parameter[11].Value = info.AgencyCompanyBuildeDate;

                // Slots 12 and 13 hold the type and login user name; SiteIn later reads both back.
                parameter[12].Value = info.AgencyCompanyType;
                parameter[13].Value = info.AgencyCompanyUserName;
            }
            // The insert runs only when publishCheck on the registration table name returns true;
            // otherwise no row is written and ShowMsg displays a notice.
            BindGridView BindGridView = new BindGridView();
            if (BindGridView.publishCheck("YX_AgencyCompanyRegInfo"))
            {
                // AC_RegTime takes no parameter because the SQL sets it with the server's
                // getdate().
                int result = sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, 
                    CommandType.Text, SQL_INSERT_AGENCYCOMPANY, parameter);

                // One or more affected rows sends the user to the waiting-for-validation page;
                // zero sends them to no.html. Either redirect ends this request.
                if (result > 0)
                {
                    System.Web.HttpContext.Current.Response.Redirect(string.Format("~/waitValidate/{0}", "WatiValidate.html"));
                }
                else
                {
                    System.Web.HttpContext.Current.Response.Redirect(string.Format("~/{0}", "no.html"));
                }
            }
            else
            {
                ShowMsg.Show_Msg("对不起，测试版本限制中介公司的注册数量最多为50家，如果您要想投入商业使用，请联系购买正版！联系电话：000-00000000。官方网站：http://software.example");
            }



        }

        //获得注册的中介公司的具体的参数。
        private static SqlParameter[] GetAgencyCompanyRegInfoParameters()
        {
            // Fetches the set cached under the insert statement's text, and builds all fourteen
            // parameters only when that cache has none.
            SqlParameter[] parameters =
                sqlHelper.GetCachedParameters(SQL_INSERT_AGENCYCOMPANY);
            if (parameters == null)
            {
                // Each Size also caps the string that is sent. For example, a 25-character shop
                // name in the NVarChar(20) slot is cut to 20 characters, not rejected.
                parameters = new SqlParameter[]
                   {     
                   new SqlParameter(cylaRex_PARM_COMPANYAREAID, SqlDbType.VarChar, 4),   
                   new SqlParameter(cylaRex_PARM_COMPANYNAME, SqlDbType.NVarChar, 20),
                   new SqlParameter(cylaRex_PARM_COMPANYADDRESS, SqlDbType.NVarChar, 30),
                   new SqlParameter(cylaRex_PARM_COMPANYFULLNAME, SqlDbType.NVarChar, 30),
                   new SqlParameter(cylaRex_PARM_COMPANYLINKMAN, SqlDbType.NVarChar, 20),
                   new SqlParameter(cylaRex_PARM_COMPANYMOBILE, SqlDbType.VarChar, 12),
                   new SqlParameter(cylaRex_PARM_COMPANYPHONE, SqlDbType.NVarChar, 11),
                   new SqlParameter(cylaRex_PARM_COMPANYEMAIL, SqlDbType.NVarChar, 50),
                   new SqlParameter(cylaRex_PARM_COMPANYACPASWORD, SqlDbType.NVarChar, 100),
                   new SqlParameter(cylaRex_PARM_COMPANYZONGJI, SqlDbType.NVarChar, 13),
                   new SqlParameter(cylaRex_PARM_COMPANYSHOPCOUNT, SqlDbType.NVarChar, 5),
                   new SqlParameter(cylaRex_PARM_COMPANYBUILTTIME, SqlDbType.NVarChar, 10),
                   new SqlParameter(cylaRex_PARM_Type, SqlDbType.NVarChar, 60),
                   new SqlParameter(cylaRex_PARM_USERNAME, SqlDbType.NVarChar, 60)
                                                                                                             };
            }
            // The array is stored on every call, not only right after it is built, so the cache
            // entry is always the array that was just returned.
            sqlHelper.CacheParameters(SQL_INSERT_AGENCYCOMPANY, parameters);
            return parameters;
        }
        /// <summary>
        /// 设置中介公司的信息。
        /// </summary>
        public AgencyCompanyInfo SetAgencyCompanyAccountInfo(string agName, string agArea, string agAddress, string agDescription, string agLinkMan, string agEmail, string agMobile, string agPhone, string zongJi, string agPassword, string BuildDate, string ShopCount)
        {
            // Builds an AgencyCompanyInfo from form values without touching the database.
            AgencyCompanyInfo info = null;
            // Each of these checks leaves the string empty when it was null or empty, so the
            // constructor never receives null for any of the twelve fields.
            if (agName == null || agName == string.Empty)
            {
                agName = string.Empty;
            }
            if (agArea == null || agArea == string.Empty)
            {
                agArea = string.Empty;
            }
            if (agAddress == null || agAddress == string.Empty)
            {
                agAddress = string.Empty;
            }
            if (agDescription == null || agDescription == string.Empty)
            {
                agDescription = string.Empty;
            }
            if (agLinkMan == null || agLinkMan == string.Empty)
            {
                agLinkMan = string.Empty;
            }
            if (agEmail == null || agEmail == string.Empty)
            {
                agEmail = string.Empty;
            }
            if (agMobile == null || agMobile == string.Empty)
            {
                agMobile = string.Empty;
            }
            if (agPhone == null || agPhone == string.Empty)
            {
                agPhone = string.Empty;
            }
            if (zongJi == null || zongJi == string.Empty)
            {
                zongJi = string.Empty;
            }
            if (agPassword == null || agPassword == string.Empty)
            {
                agPassword = string.Empty;
            }
            if (BuildDate == null || BuildDate == string.Empty)
            {
                BuildDate = string.Empty;
            }
            if (ShopCount == null || ShopCount == string.Empty)
            {
                ShopCount = string.Empty;
            }

            // Arguments reach the constructor in this exact order, with agPassword placed before
            // zongJi, which is not the order they have in this method's own parameter list.
            info = new AgencyCompanyInfo(agName,
                                            agArea,
                                            agAddress,
                                            agDescription,
                                            agLinkMan,
                                            agEmail,
                                            agMobile,
                                            agPhone, agPassword, zongJi, BuildDate, ShopCount);
            return info;
        }
        //读取数据库中的信息.
        /// <summary>
        /// 读取数据库中的信息.
        /// </summary>
        public IList<AgencyCompanyInfo> GetAllAgencyCompanyInfo()
        {
            // Returns an empty list, never null, when the table has no rows.
            List<AgencyCompanyInfo> infoList = new List<AgencyCompanyInfo>();

            AgencyCompanyInfo info;
            // The full-table query takes no parameters, so null is passed for them.
            using (SqlDataReader rdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction,
                CommandType.Text, SQL_DISPLAY_ALLCOMPANY, null))
            {
                while (rdr.Read())
                {
                    // All nine columns go through ToString, so NULL values come out as empty
                    // strings. Column 0 here is AC_ACID, which is a different mapping from the one
                    // in GetAgencyCompanyAccountInfo.
                    info = new AgencyCompanyInfo(rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString(), rdr[3].ToString(), rdr[4].ToString(),
                        rdr[5].ToString(), rdr[6].ToString(), rdr[7].ToString(), rdr[8].ToString());
                    infoList.Add(info);
                }

            }
            return infoList;
        }
        //通过名字查询得出信息;
        /// <summary>
        /// 通过名字查询得出信息;
        /// </summary>
        public AgencyCompanyInfo GetAgencyCompanyIdByName(string name)
        {
            // Null is returned when no company has this shop name.
            AgencyCompanyInfo info = null;
            SqlParameter[] parameter = getPara();
            parameter[0].Value = name;
            using (SqlDataReader rdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction,
                CommandType.Text, SQL_SELECTINFOBYNAME, parameter))
            {
                // With duplicate shop names, the id of the last row read wins.
                while (rdr.Read())
                {
                    // A NULL id redirects to no.html, which ends the request instead of returning.
                    if (rdr.IsDBNull(0))
                    {
                        System.Web.HttpContext.Current.Response.Redirect(string.Format("~/{0}", "no.html"));
                    }
                    else
                    {
                        // Only the id text is carried, through the one-argument constructor.
                        info = new AgencyCompanyInfo(rdr[0].ToString());
                    }
                }

            }
            return info;
        }


        /// <summary>
        /// The first call builds the single NVarChar(20) shop-name parameter and caches it under
        /// SQL_SELECTINFOBYNAME; later calls get that cached array back.
        /// </summary>
        public static SqlParameter[] getPara()
        {
            SqlParameter[] parameter =
                sqlHelper.GetCachedParameters(SQL_SELECTINFOBYNAME);
            if (parameter == null)
            {
                parameter = new SqlParameter[] { new SqlParameter(cylaRex_PARM_SHONAEM, SqlDbType.NVarChar, 20) };
                sqlHelper.CacheParameters(SQL_SELECTINFOBYNAME, parameter);
            }
            return parameter;
        }

        /// <summary>
        /// Returns true only when the credentials match and then either the company's grade needs
        /// no review or the company's AC_CheckFlag is set.
        /// </summary>
        public bool SiteIn(string name, string Pwd)
        {
            // Slot 0 takes the user name and slot 1 the password, matching the order GetCachePara
            // builds them in.
            SqlParameter[] parameter = GetCachePara();
            parameter[0].Value = name;
            parameter[1].Value = Pwd;
            // Step one counts the rows matching both values; a count of zero returns false at once
            // and skips the grade and flag queries.
            if (Convert.ToInt32(sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, 
                CommandType.Text, SQL_CHECK_LOGIN, parameter)) > 0)
            {
                // Joins the company's AC_Type to PerGradeManage.gradename to read whether that
                // grade requires administrator review.
                string sqlstr = "select ischeck from PerGradeManage inner join YX_AgencyCompanyRegInfo on YX_AgencyCompanyRegInfo.AC_Type=PerGradeManage.gradename where YX_AgencyCompanyRegInfo.AC_UserName=@AC_UserName";
                SqlParameter[] gradeParameter = new SqlParameter[] { new SqlParameter(cylaRex_PARM_USERNAME, SqlDbType.NVarChar, 60) };
                gradeParameter[0].Value = name;
                // ExecuteScalar yields the first column of the first row, which is cast straight
                // to bool, so the join must return a non-NULL bit value.
                bool isOpen = (bool)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction,
                    CommandType.Text, sqlstr, gradeParameter);
                // A grade that requires review falls through to the company's own approval flag;
                // any other grade lets the login pass.
                if (isOpen) //审核注册
                {
                    SqlParameter[] flagParameter = new SqlParameter[] { new SqlParameter(cylaRex_PARM_USERNAME, SqlDbType.NVarChar, 60) };
                    flagParameter[0].Value = name;

                    using (SqlDataReader Flag = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text,
                        "select  AC_CheckFlag from  YX_AgencyCompanyRegInfo where AC_UserName=@AC_UserName", flagParameter))
                    {
                        // Starts as false, so a user name with no row counts as unapproved; with
                        // several rows, the last one read decides.
                        bool IsCheck = false;
                        while (Flag.Read())
                        {
                            IsCheck = Flag.GetBoolean(0);
                        }
                        if (IsCheck)
                        {

                            return true;
                        }
                        else
                        {

                            // Unapproved companies see a wait-for-review message that points back
                            // to index.aspx, and the login is refused.
                            ShowMsg.Show_Msg("请等待管理员核实信息", "../../../index.aspx");
                            return false;
                        }
                    }

                }
                else
                {
                    return true;
                }


            }
            else
            {
                return false;

            }

        }



        /// <summary>
        /// Returns the user-name and password pair for SQL_CHECK_LOGIN, taken from the cache when
        /// one is present. A freshly built pair is returned without being stored in the cache here.
        /// </summary>
        public static SqlParameter[] GetCachePara()
        {
            SqlParameter[] sqlParameArr = sqlHelper.GetCachedParameters(SQL_CHECK_LOGIN);
            if (sqlParameArr == null)
            {
                sqlParameArr = new SqlParameter[]
                           {
                                   new SqlParameter(cylaRex_PARM_USERNAME, SqlDbType.NVarChar, 60),
                                   new SqlParameter(cylaRex_PARM_COMPANYACPASWORD, SqlDbType.NVarChar, 100)
                           };
            }
            return sqlParameArr;
        }

        //通过用户名查询得出信息;
        /// <summary>
        /// 通过名字查询得出信息;
        /// </summary>
        public AgencyCompanyInfo GetAgencyCompanyIdByUserName(string userName)
        {
            // Same flow as GetAgencyCompanyIdByName: null when no row matches, a redirect to
            // no.html on a NULL id, and the last row winning on duplicates.
            AgencyCompanyInfo info = null;
            SqlParameter[] parameter = getPara1();
            parameter[0].Value = userName;
            using (SqlDataReader rdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction,
                CommandType.Text, SQL_SELECTINFOBYUserName, parameter))
            {
                while (rdr.Read())
                {
                    if (rdr.IsDBNull(0))
                    {
                        System.Web.HttpContext.Current.Response.Redirect(string.Format("~/{0}", "no.html"));
                    }
                    else
                    {
                        info = new AgencyCompanyInfo(rdr[0].ToString());
                    }
                }

            }
            return info;
        }

        /// <summary>
        /// The first call builds the single NVarChar(60) user-name parameter and caches it under
        /// SQL_SELECTINFOBYUserName for later calls.
        /// </summary>
        public static SqlParameter[] getPara1()
        {
            SqlParameter[] parameter =
                sqlHelper.GetCachedParameters(SQL_SELECTINFOBYUserName);
            if (parameter == null)
            {
                parameter = new SqlParameter[] { new SqlParameter(cylaRex_PARM_USERNAME, SqlDbType.NVarChar, 60) };
                sqlHelper.CacheParameters(SQL_SELECTINFOBYUserName, parameter);
            }
            return parameter;
        }
        #endregion
    }
}
