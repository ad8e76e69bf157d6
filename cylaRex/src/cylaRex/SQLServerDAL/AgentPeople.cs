/*
 * Stores and looks up agent accounts in the YX_JingJiRen table. Add first asks NameCount whether
 * the login name is taken, and only then fills the insert parameters from GetInsertParameters,
 * which keeps its array in sqlHelper's cache under the insert SQL text. SiteIn counts the rows
 * that match both name and password, and GetIdByName reads one row back into an AgentPeopleInof.
 * Every query runs as plain text through sqlHelper on the same connection string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using cylaRex.IDAL;
using cylaRex.Model;

namespace cylaRex.SQLServerDAL
{
    /// <summary>
    /// AgentPeople 经纪人数据层操作 (表 YX_JingJiRen)
    /// </summary>
    public class AgentPeople : IAgentPeople
    {
        #region 构造函数
        public AgentPeople()
        { }
        #endregion
        #region sql 语句
        //添加经纪人 (电话同时记作 U_MobilePhone, 房源详细页显示的是这一列)
        private const string SQL_INSERT_AGENT
            = @"insert into YX_JingJiRen(U_Name,U_Pwd,U_Sex,U_TureName,U_Telephone,U_MobilePhone,U_Email,U_Photo,U_CompanyName,ShopId,Area_ID,U_RegDate) values(@U_Name,@U_Pwd,@U_Sex,@U_TureName,@U_Telephone,@U_Telephone,@U_Email,@U_Photo,@U_CompanyName,@ShopId,@Area_ID,getdate())";
        //登陆名是否已被使用
        private const string SQL_NAME_COUNT
            = @"select count(*) from YX_JingJiRen where U_Name=@U_Name";
        //验证登陆
        private const string SQL_CHECK_LOGIN
            = @"select count(*) from YX_JingJiRen where U_Name=@U_Name and U_Pwd=@U_Pwd";
        //根据登陆名查询经纪人
        private const string SQL_SELECT_BYNAME
            = @"select U_ID,U_Name,U_Sex,U_TureName,U_Telephone,U_Email,U_Photo,U_CompanyName,ShopId,Area_ID from YX_JingJiRen where U_Name=@U_Name";
        #endregion

        #region 参数定义变量
        /// <summary>
        /// These names are shared by the insert, the name count, the login check and the lookup, so
        /// each placeholder and its parameter must stay spelled the same.
        /// </summary>
        private const string PARM_U_NAME = "@U_Name";
        private const string PARM_U_PWD = "@U_Pwd";
        #endregion

        #region  方法群
        /// <summary>
        /// 添加经纪人; 登陆名已被使用时不添加, 返回 false。
        /// </summary>
        public bool Add(AgentPeopleInof info)
        {
            // A null or empty name returns false before any query runs, so NameCount never
            // receives one. A name already in the table also returns false: a second Add with the
            // same U_Name inserts nothing.
            if (string.IsNullOrEmpty(info.U_Name) || NameCount(info.U_Name) > 0)
            {
                return false;
            }
            // The values are assigned by position, so they must keep the order of the array in
            // GetInsertParameters: name, password, sex, true name, telephone, email, photo,
            // company, shop, area.
            SqlParameter[] parameter = GetInsertParameters();
            parameter[0].Value = info.U_Name;
            parameter[1].Value = info.U_Pwd;
            parameter[2].Value = info.U_Sex;
            parameter[3].Value = info.U_TureName;
            parameter[4].Value = info.U_Telephone;
            parameter[5].Value = info.U_Email;
            parameter[6].Value = info.U_Photo;
            parameter[7].Value = info.U_CompanyName;
            parameter[8].Value = info.ShopId;
            parameter[9].Value = info.Area_ID;
            // The insert SQL uses @U_Telephone twice, so the one telephone value fills both
            // U_Telephone and U_MobilePhone. U_RegDate comes from getdate() on the server. The
            // method returns true when at least one row was written.
            return sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction,
                CommandType.Text, SQL_INSERT_AGENT, parameter) > 0;
        }

        //添加经纪人的参数
        private static SqlParameter[] GetInsertParameters()
        {
            SqlParameter[] parameters = sqlHelper.GetCachedParameters(SQL_INSERT_AGENT);
            // On the first call nothing is cached under this SQL text. The array is built, stored,
            // and then fetched back, so every call returns what the cache hands out.
            if (parameters == null)
            {
                parameters = new SqlParameter[]
                {
                    new SqlParameter(PARM_U_NAME, SqlDbType.NVarChar, 30),
                    new SqlParameter(PARM_U_PWD, SqlDbType.NVarChar, 100),
                    new SqlParameter("@U_Sex", SqlDbType.NVarChar, 10),
                    new SqlParameter("@U_TureName", SqlDbType.NVarChar, 30),
                    new SqlParameter("@U_Telephone", SqlDbType.NVarChar, 20),
                    new SqlParameter("@U_Email", SqlDbType.NVarChar, 50),
                    new SqlParameter("@U_Photo", SqlDbType.NVarChar, 200),
                    new SqlParameter("@U_CompanyName", SqlDbType.NVarChar, 60),
                    new SqlParameter("@ShopId", SqlDbType.Int),
                    new SqlParameter("@Area_ID", SqlDbType.Int)
                };
                sqlHelper.CacheParameters(SQL_INSERT_AGENT, parameters);
                parameters = sqlHelper.GetCachedParameters(SQL_INSERT_AGENT);
            }
            return parameters;
        }

        //有这个登陆名的经纪人数
        private static int NameCount(string name)
        {
            // The scalar count comes back as an object and is converted to int; 0 means the name
            // is free.
            return Convert.ToInt32(sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction,
                CommandType.Text, SQL_NAME_COUNT, new SqlParameter(PARM_U_NAME, SqlDbType.NVarChar, 30) { Value = name }));
        }

        /// <summary>
        /// 经纪人登陆
        /// </summary>
        public bool SiteIn(string name, string Password)
        {
            // Unlike the insert parameters, these are built fresh on each call and are not cached.
            SqlParameter[] parameter = new SqlParameter[]
            {
                new SqlParameter(PARM_U_NAME, SqlDbType.NVarChar, 30),
                new SqlParameter(PARM_U_PWD, SqlDbType.NVarChar, 100)
            };
            parameter[0].Value = name;
            parameter[1].Value = Password;
            // Name and password must match in the same row; any count above zero counts as a
            // successful login.
            return Convert.ToInt32(sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction,
                CommandType.Text, SQL_CHECK_LOGIN, parameter)) > 0;
        }

        /// <summary>
        /// 根据登陆名取得经纪人 (含 U_ID); 没有时返回 null。
        /// </summary>
        public AgentPeopleInof GetIdByName(string name)
        {
            // info stays null when the reader finds no row, and that null is how a caller learns
            // the name does not exist.
            AgentPeopleInof info = null;
            using (SqlDataReader rdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction,
                CommandType.Text, SQL_SELECT_BYNAME, new SqlParameter(PARM_U_NAME, SqlDbType.NVarChar, 30) { Value = name }))
            {
                if (rdr.Read())
                {
                    // The select list has no U_Pwd, so the returned object carries no password.
                    // Only the first row read is used.
                    info = new AgentPeopleInof();
                    // U_ID is converted with no DBNull check. ShopId and Area_ID fall back to 0
                    // when the column is NULL. NULL text columns become empty strings, because
                    // DBNull.ToString() returns an empty string.
                    info.U_ID = Convert.ToInt32(rdr["U_ID"]);
                    info.U_Name = rdr["U_Name"].ToString();
                    info.U_Sex = rdr["U_Sex"].ToString();
                    info.U_TureName = rdr["U_TureName"].ToString();
                    info.U_Telephone = rdr["U_Telephone"].ToString();
                    info.U_Email = rdr["U_Email"].ToString();
                    info.U_Photo = rdr["U_Photo"].ToString();
                    info.U_CompanyName = rdr["U_CompanyName"].ToString();
                    info.ShopId = rdr["ShopId"] == DBNull.Value ? 0 : Convert.ToInt32(rdr["ShopId"]);
                    info.Area_ID = rdr["Area_ID"] == DBNull.Value ? 0 : Convert.ToInt32(rdr["Area_ID"]);
                }
            }
            return info;
        }
        #endregion
    }
}
