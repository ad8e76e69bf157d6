/*
 * Reads, inserts and updates rows of the YX_AgencyCompanyShop table through the sqlHelper class
 * and maps them to and from Model.AgencyShopInfo objects. Shops are looked up either by ACS_ID or
 * by the shop name ACS_SHOPNAME, and GetAllInfoByName runs a second query through GetShopIdByName
 * to fill in the id. The insert and update build their SqlParameter arrays through GetPararmeter
 * and GetPararmeterT, which keep one array per SQL text in sqlHelper's parameter cache. The
 * callers then fill those arrays by index, so the slot order in each builder has to stay in step
 * with the matching Add or Update method.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

///<summary>
///SQLHELPER ADDAGENCYSHOP
///</summary>
namespace cylaRex.SQLServerDAL
{
    /// <summary>
    /// 将经纪公司店面信息加入到公司店面表中
    /// </summary>
    public class AgencyShop : cylaRex.IDAL.IAgencyShop
    {
        #region SQL命令
        //用于查询店面信息的SQL命令            
        private const string SQL_SELECT_ACCOUNT =
            @"select ACS_ShopName,ACS_ShopFax,ACS_ShopAddress,
            ACS_ShopPhone,ACS_ShopLocality from YX_AgencyCompanyShop where ACS_ID=@ACS_ID";
        //用于插入信息到AgencyCompanyShop表中的SQL命令 插入店面基本信息
        private const string SQL_INSERT_SHOP =
            @"Insert into 
            YX_AgencyCompanyShop
            (ACS_ShopLogo,
            ACS_ShopLocality,ACS_ShopAdmin,ACS_ShopPhone,ACS_ShopFax,
            ACS_ShopAddress,ACS_ShopEmail,ACS_ShopZipCode,
            ACS_ShopIntegral,ACS_Agencyid,ACS_ShopDesc,
            ACS_SHOPNAME,ACS_ShopShow,ACS_ShopJob,ac_areaId,ACS_SHOPSTYLE)
            values(@ACS_ShopLogo,@ACS_ShopLocality, @ACS_ShopAdmin,    
            @ACS_ShopPhone,@ACS_ShopFax,@ACS_ShopAddress,
            @ACS_ShopEmail,@ACS_ShopZipCode,@ACS_ShopIntegral,
            @ACS_Agencyid,@ACS_ShopDesc,@ACS_SHOPNAME,@ACS_ShopShow,@ACS_ShopJob,@ac_areaId,@ACS_SHOPSTYLE)";
        //更新公司店面信息的SQ命令
        private const string SQL_Update_SHOP =
            @"Update YX_AgencyCompanyShop set
            ACS_ShopLogo=@ACS_ShopLogo,ACS_ShopLocality=@ACS_ShopLocality,ACS_ShopAdmin=@ACS_ShopAdmin,
            ACS_ShopPhone=@ACS_ShopPhone,ACS_ShopFax=@ACS_ShopFax,ACS_ShopAddress=@ACS_ShopAddress,
            ACS_ShopEmail=@ACS_ShopEmail,ACS_ShopZipCode=@ACS_ShopZipCode,
            ACS_ShopDesc=@ACS_ShopDesc,ACS_ShopShow=@ACS_ShopShow,ACS_ShopJob=@ACS_ShopJob,ACS_SHOPSTYLE=@ACS_SHOPSTYLE 
            where ACS_SHOPNAME={0}";

        //用于查询公司店面的SQL语句
        private const string SQL_SELECT_SHOP =
            @"select ACS_SHOPNAME,ACS_ShopLogo,ACS_ShopLocality,ACS_ShopAdmin,ACS_ShopShow,
            ACS_ShopPhone,ACS_ShopFax,ACS_ShopAddress,ACS_ShopEmail,ACS_ShopZipCode,ACS_ShopIntegral,ACS_SHOPSTYLE,
            ACS_ShopDesc,ACS_Agencyid,ACS_ShopJob  from YX_AgencyCompanyShop where ACS_SHOPNAME=@ACS_SHOPNAME";
        #region
        //用于插入信息到YX_AgencyCompanyShop表中的SQL命令            
        private const string PARA_SHOPLOGO = "@ACS_ShopLogo";
        private const string PARA_SHOPPOSIMG = "@ACS_ShopLocality";
        private const string PARA_SHOPADMIN = "@ACS_ShopAdmin";
        private const string PARA_SHOPPHONE = "@ACS_ShopPhone";
        private const string PARA_SHOPFAX = "@ACS_ShopFax";
        private const string PARA_SHOPADDRESS = "@ACS_ShopAddress";
        private const string PARA_SHOPEMAIL = "@ACS_ShopEmail";
        private const string PARA_SHOPZIP = "@ACS_ShopZipCode";
        private const string PARA_SHOPCREDIT = "@ACS_ShopIntegral";
        private const string PARA_SHOPAREAID = "@ACS_Agencyid";
        private const string PARA_SHOPDESC = "@ACS_ShopDesc";
        private const string PARA_SHOPSTYLE = "@ACS_SHOPSTYLE";
        private const string PARA_SHOPNAME = "@ACS_SHOPNAME";
        private const string PARA_SHOPSHOW = "@ACS_ShopShow";
        private const string PARA_SHOPJOB = "@ACS_ShopJob";
        private const string PARa_Acasdf = "@ac_areaId";
        #endregion
        #endregion
        #region 用于获得店面信息
        /// <summary>
        /// 构件房产商店面信息
        /// </summary>
        /// <param name="AccountId">店铺ID</param>
        public Model.AgencyShopInfo GetShopInformation(string AccountId)
        {
            // Each local is assigned on both branches of its null check before it is used, so the
            // declarations need no initial value.
            string compname, comptel, compfax, complinkman, newtel;
            // Stays null when no row matches, and that null is what the caller gets back.
            Model.AgencyShopInfo accountInfo = null;
            // Reads the shop whose ACS_ID is AccountId; null when there is none.
            using (SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_SELECT_ACCOUNT, new SqlParameter("@ACS_ID", AccountId)))
            {
                // If several rows share the id, each row overwrites accountInfo and the last row
                // read wins.
                while (dr.Read())
                {
                    // Columns are read in the order SQL_SELECT_ACCOUNT lists them: 0 name, 1 fax,
                    // 2 address, 3 phone, 4 locality. The local names do not follow the column
                    // names, so go by index when changing the query.
                    if (!dr.IsDBNull(0))
                    {
                        compname = dr.GetString(0);
                    }
                    else
                    {
                        compname = string.Empty;
                    }
                    if (!dr.IsDBNull(1))
                    {
                        comptel = dr.GetString(1);
                    }
                    else
                    {
                        comptel = string.Empty;
                    }
                    if (!dr.IsDBNull(2))
                    {
                        compfax = dr.GetString(2);
                    }
                    else
                    {
                        compfax = string.Empty;
                    }
                    if (!dr.IsDBNull(3))
                    {
                        complinkman = dr.GetString(3);
                    }
                    else
                    {
                        complinkman = string.Empty;
                    }
                    if (!dr.IsDBNull(4))
                    {
                        newtel = dr.GetString(4);
                    }
                    else
                    {
                        newtel = string.Empty;
                    }
                    // The values go into the five-argument constructor in column order, with every
                    // NULL column already turned into string.Empty.
                    accountInfo = new Model.AgencyShopInfo(compname, comptel, compfax, complinkman, newtel);
                }
            }
            return accountInfo;
        }
        #endregion
        #region 用经纪公司和商店的基本信息构造店面信息对象
        /// <summary>
        /// 根据参数构造店面信息对象
        /// </summary>
        /// <param name="shopName">店面名称</param>
        /// <param name="shopLogo">店面LOGO图</param>
        /// <param name="shopPositionImg">店面位置图</param>
        /// <param name="shopAdminPhoto">店面管理员图片</param>
        /// <param name="shopPhone">店面电话</param>
        /// <param name="shopFax">店面传真</param>
        /// <param name="shopAddress">店面地址</param>
        /// <param name="shopEmail">店面邮箱</param>
        /// <param name="shopZip">店面邮编</param>
        /// <param name="shopCredit">店面诚信度</param>
        /// <param name="shopStyle">店面文体风格</param>
        /// <param name="shopDesc">店面首页介绍</param>
        /// <param name="shopAgencyID">店面所属公司的ID</param>
        /// <returns>Model.AgencyShopInfo </returns>
        public Model.AgencyShopInfo SetShopInfo(string shopName, string shopLogo, string shopPositionImg, string shopAdminPhoto, 
            string shopShow, string shopPhone, string shopFax, string shopAddress, string shopEmail, string shopZip, 
            int shopCredit, string shopStyle, string shopDesc, string shopAgencyID)
        {
            // Builds a model object in memory only, with no database access. Every null or empty
            // string argument is replaced by string.Empty, so the model never gets a null string
            // from here.
            Model.AgencyShopInfo info = null;
            //判断参数
            if (string.IsNullOrEmpty(shopName))
            {
                shopName = string.Empty;
            }
            if (string.IsNullOrEmpty(shopLogo))
            {
                shopLogo = string.Empty;
            }
            if (string.IsNullOrEmpty(shopPositionImg))
            {
                shopPositionImg = string.Empty;
            }
            if (string.IsNullOrEmpty(shopAdminPhoto))
            {
                shopAdminPhoto = string.Empty;
            }
            if (string.IsNullOrEmpty(shopPhone))
            {
                shopPhone = string.Empty;
            }
            if (string.IsNullOrEmpty(shopFax))
            {
                shopFax = string.Empty;
            }
            if (string.IsNullOrEmpty(shopAddress))
            {
                shopAddress = string.Empty;
            }
            if (string.IsNullOrEmpty(shopEmail))
            {
                shopEmail = string.Empty;
            }
            if (string.IsNullOrEmpty(shopZip))
            {
                shopZip = string.Empty;
            }
            if (string.IsNullOrEmpty(shopCredit.ToString()))
            {
                shopCredit = int.MinValue;
            }
            if (string.IsNullOrEmpty(shopStyle))
            {
                shopStyle = string.Empty;
            }
            if (string.IsNullOrEmpty(shopDesc))
            {
                shopDesc = string.Empty;
            }
            if (string.IsNullOrEmpty(shopAgencyID))
            {
                shopAgencyID = string.Empty;
            }
            if (string.IsNullOrEmpty(shopShow))
            {
                shopShow = string.Empty;
            }
            // The argument order is name, logo, position image, admin, show, phone, fax, address,
            // email, zip, credit, style, desc, agency id. This is the same order GetAllInfoByName
            // uses when it maps SQL_SELECT_SHOP.
            info = new Model.AgencyShopInfo(shopName, shopLogo, shopPositionImg, shopAdminPhoto, shopShow, shopPhone, shopFax, shopAddress, 
                shopEmail, shopZip, shopCredit, shopStyle, shopDesc, shopAgencyID);
            return info;
        }
        #endregion
        #region 将店面的相关信息加入到指定的经纪公司表中
        /// <summary>
        ///用该方法将新店面的信息添加到数据库中
        /// </summary>
        /// <param name="info">店面信息</param>
        public void AddShops(Model.AgencyShopInfo info)
        {
            // The array comes from the cache keyed by SQL_INSERT_SHOP, and indexes 0 to 15 are
            // filled in the same order GetPararmeter declares them. If a slot is moved in one
            // place it has to be moved in the other.
            SqlParameter[] parameters = GetPararmeter();
            // The string slots have fixed sizes, so SqlClient sends at most that many characters.
            // For example, a 12-character phone is cut to 11 for slot 3, and a 7-character zip is
            // cut to 6.
            parameters[0].Value = info.ShopLogo;
            parameters[1].Value = info.ShopPostionImg;
            parameters[2].Value = info.ShopAdminPhoto;
            parameters[3].Value = info.ShopPhone;
            parameters[4].Value = info.ShopFax;
            parameters[5].Value = info.ShopAddress;
            parameters[6].Value = info.ShopEmail;
            parameters[7].Value = info.ShopZip;
            parameters[8].Value = info.ShopCredit;
            // AgencyCompanyId goes into an Int parameter, so its value has to be convertible to an
            // integer when the command runs.
            parameters[9].Value = info.AgencyCompanyId;
            parameters[10].Value = info.ShopDesc;
            parameters[11].Value =info.ShopName;
            parameters[12].Value = info.ShopShow;
            parameters[13].Value = info.ShopJob;
            parameters[14].Value = info.AreaID;
            // Only the style is defaulted here. A parameter whose Value stays null is treated by
            // SqlClient as not supplied, and the insert then fails.
            parameters[15].Value = info.ShopStyle ?? string.Empty;
            // Runs the insert on sqlHelper's connection string with no returned id. Callers that
            // need ACS_ID look it up afterwards by name through GetShopIdByName.
            sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_INSERT_SHOP, parameters);
        }

        /// <summary>
        /// 获得SQL语句的参数对象
        /// </summary>
        public static SqlParameter[] GetPararmeter() {
            // The SQL text is the cache key, so every call after the first gets back the array
            // stored on the first call.
            SqlParameter[] parameter = sqlHelper.GetCachedParameters(SQL_INSERT_SHOP);
            if (parameter == null) {
                // There are sixteen parameters in the column order of SQL_INSERT_SHOP. Desc and
                // job use the Text type with no size, and the three Int slots hold integral,
                // agency id and area id.
                parameter = new SqlParameter[] 
                {
                    new SqlParameter(PARA_SHOPLOGO,SqlDbType.NVarChar,100),
                    new SqlParameter(PARA_SHOPPOSIMG,SqlDbType.NVarChar,100),
                    new SqlParameter(PARA_SHOPADMIN,SqlDbType.NVarChar,100),
                    new SqlParameter(PARA_SHOPPHONE,SqlDbType.NVarChar,11),
                    new SqlParameter(PARA_SHOPFAX,SqlDbType.NVarChar,11),
                    new SqlParameter(PARA_SHOPADDRESS,SqlDbType.NVarChar,80),
                    new SqlParameter(PARA_SHOPEMAIL,SqlDbType.NVarChar,80),
                    new SqlParameter(PARA_SHOPZIP,SqlDbType.NVarChar,6),
                    new SqlParameter(PARA_SHOPCREDIT,SqlDbType.Int),
                    new SqlParameter(PARA_SHOPAREAID,SqlDbType.Int),
                    new SqlParameter(PARA_SHOPDESC,SqlDbType.Text),
                    new SqlParameter(PARA_SHOPNAME,SqlDbType.NVarChar,60),
                    new SqlParameter(PARA_SHOPSHOW,SqlDbType.NVarChar,60),
                    new SqlParameter(PARA_SHOPJOB,SqlDbType.Text),
                    new SqlParameter(PARa_Acasdf,SqlDbType.Int),
                    new SqlParameter(PARA_SHOPSTYLE,SqlDbType.NVarChar,60)
                };
                // Stores the new array under the insert text so later calls skip this
                // construction.
                sqlHelper.CacheParameters(SQL_INSERT_SHOP, parameter);
            }
            return parameter;
        }
        #endregion
        #region 获取店面
        /// <summary>
        /// 根据店面名称获取店面信息
        /// </summary>
        /// <param name="shopName">店面名称</param>
        /// <returns>Model.AgencyShopInfo </returns>
        public Model.AgencyShopInfo GetAllInfoByName(string shopName)
        {
            // Stays null when the name matches no row, and then the id lookup below is skipped.
            Model.AgencyShopInfo info = null;
            // Gets the one-slot array holding @ACS_SHOPNAME, sized at 60 characters, so a longer
            // name is cut before the comparison.
            SqlParameter[] parameter = getPrePrePara();
            parameter[0].Value = shopName;
            using (SqlDataReader sdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_SELECT_SHOP, parameter))
            {
                // If duplicate names exist, the last row read fills info.
                while (sdr.Read())
                {
                    // Every column is turned into a string with ToString, so a NULL text column
                    // becomes an empty string instead of throwing.
                    info = new Model.AgencyShopInfo(
                        sdr[0].ToString(),//ACS_SHOPNAME
                        sdr[1].ToString(), //ACS_ShopLogo
                        sdr[2].ToString(),//ACS_ShopLocality
                        sdr[3].ToString(), //ACS_ShopAdmin
                        sdr[4].ToString(), //ACS_ShopShow
                        sdr[5].ToString(),//ACS_ShopPhone
                        sdr[6].ToString(),//ACS_ShopFax
                        sdr[7].ToString(),//ACS_ShopAddress
                        sdr[8].ToString(),//ACS_ShopEmail
                        sdr[9].ToString(), //ACS_ShopZipCode
                        int.Parse(sdr[10].ToString()),//ACS_ShopIntegral
                        sdr[11].ToString(),//ACS_SHOPSTYLE
                        sdr[12].ToString(),//ACS_ShopDesc
                        sdr[13].ToString());//ACS_Agencyid
                    info.ShopJob = sdr[14].ToString();//ACS_ShopJob (招聘信息)
                }
            }
            // Runs a second query by the same name to set SHOPID, because SQL_SELECT_SHOP does not
            // return ACS_ID.
            if (info != null) info.SHOPID = GetShopIdByName(shopName).SHOPID;
            return info;
        }
        public static SqlParameter[] getPrePrePara()
        {
            // Looks up an array cached under SQL_SELECT_SHOP, and falls back to a fresh one-slot
            // array when nothing is stored.
            SqlParameter[] parameters = sqlHelper.GetCachedParameters(SQL_SELECT_SHOP);
            if (parameters == null)
            {
                parameters = new SqlParameter[] 
                { 
                    new SqlParameter(PARA_SHOPNAME,SqlDbType.NVarChar,60)
                };
            }
            return parameters;
        }
        #endregion
        #region 获取店面ByID和ShopName
        /// <summary>
        /// 获得ID
        /// </summary>
        /// <returns>Model.AgencyShopInfo </returns>
        public Model.AgencyShopInfo GetShopIdByName(string shopName)
        {
            // Always returns a non-null object, so when no row matches, SHOPID keeps whatever the
            // parameterless constructor left.
            Model.AgencyShopInfo info = new Model.AgencyShopInfo();
            SqlParameter[] parameter = new SqlParameter[] 
                { 
                    new SqlParameter(PARA_SHOPNAME,SqlDbType.NVarChar,60)
                };
            parameter[0].Value = shopName;
            using (SqlDataReader sqdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select ACS_ID from YX_AgencyCompanyShop where ACS_SHOPNAME=@ACS_SHOPNAME", parameter))
            {
                // With duplicate names, the id of the last row read is returned. For example, rows
                // with ids 4 and 9 give 9 if 9 is read last.
                while (sqdr.Read())
                {
                    // GetInt32 needs ACS_ID to be a non-NULL int column.
                    info.SHOPID = sqdr.GetInt32(0);
                }
            }
            return info;
        }
        #endregion

        #region//获取
        /// <summary>
        /// 获取机构信息
        /// </summary>
        /// 构件房产商店面信息 全部
        public System.Collections.Generic.IList<Model.AgencyShopInfo> GetShopsInformation()
        {
            // Returns an empty list, not null, when the table has no rows.
            System.Collections.Generic.List<Model.AgencyShopInfo> list = new System.Collections.Generic.List<Model.AgencyShopInfo>();
            Model.AgencyShopInfo acsinfo = new Model.AgencyShopInfo();
                // Reads every column of every row with no filter, and passes null as the parameter
                // argument because the text has no placeholders.
                using (SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction,
                CommandType.Text, "select * from YX_AgencyCompanyShop", null))
            {
                while (dr.Read())
                {
                    // A new object is made for each row so the list items do not share one
                    // instance. The object made before the loop is only a placeholder.
                    acsinfo = new Model.AgencyShopInfo();
                    // ACS_ID and ACS_ShopIntegral are parsed from their string forms, so a NULL in
                    // either stops the whole read with a FormatException.
                    acsinfo.SHOPID =int.Parse(dr["ACS_ID"].ToString());
                    acsinfo.ShopAddress = dr["ACS_ShopAddress"].ToString();
                    acsinfo.ShopAdminPhoto = dr["ACS_ShopAdmin"].ToString();
                    acsinfo.ShopCredit = int.Parse(dr["ACS_ShopIntegral"].ToString());
                    acsinfo.ShopDesc = dr["ACS_ShopDesc"].ToString();
                    acsinfo.ShopEmail = dr["ACS_ShopEmail"].ToString();
                    acsinfo.ShopFax = dr["ACS_ShopFax"].ToString();
                    acsinfo.ShopLogo = dr["ACS_ShopLogo"].ToString();
                    // Zip, style, job and agency id are not copied, so those properties keep their
                    // constructor defaults on every list item.
                    acsinfo.ShopName = dr["ACS_SHOPNAME"].ToString();
                    acsinfo.ShopPhone = dr["ACS_ShopPhone"].ToString();
                    acsinfo.ShopPostionImg = dr["ACS_ShopLocality"].ToString();
                    acsinfo.ShopShow = dr["ACS_ShopShow"].ToString();
                    list.Add(acsinfo);
                }
            }
            return list;
        }
        /// <summary>
        /// Adds one to the integral of every row with this name. For example, a shop at 5 goes to
        /// 6, and two rows sharing the name are both raised.
        /// </summary>
        public void Update(string shopName)
        {
            // No size is given, so SqlClient sizes the parameter from the value.
            SqlParameter[] parameter = new SqlParameter[] 
                { 
                    new SqlParameter(PARA_SHOPNAME,SqlDbType.NVarChar)
                };
            // A null name becomes an empty string, which matches only rows whose name is empty.
            parameter[0].Value = shopName ?? string.Empty;
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "Update YX_AgencyCompanyShop set ACS_ShopIntegral=ACS_ShopIntegral+1 where ACS_SHOPNAME=@ACS_SHOPNAME", parameter);
        }
        #endregion
        #region 获取黄页店面详细信息不包括机构
        /// <summary>
        /// 获取机构信息
        /// </summary>
        /// <param name="shopName">店面名称</param>
        /// 构件房产商店面信息  黄页
        public Model.AgencyShopInfo GetAllShopInfoByName(string shopName)
        {
            // Unlike GetAllInfoByName, this returns a non-null object even when nothing matches.
            // Callers cannot tell a missing shop by checking for null.
            Model.AgencyShopInfo acsinfo = new Model.AgencyShopInfo();
            SqlParameter[] parameter = new SqlParameter[] 
                { 
                    new SqlParameter(PARA_SHOPNAME,SqlDbType.NVarChar)
                };
            parameter[0].Value = shopName ?? string.Empty;
            // Selects every column but copies only the text fields below. SHOPID, credit and style
            // are not set.
            using (SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction,
                CommandType.Text, @"select * from YX_AgencyCompanyShop where ACS_SHOPNAME=@ACS_SHOPNAME", parameter))
            {
                // A second row with the same name overwrites every field filled from the first.
                while (dr.Read())
                {
                    acsinfo.ShopName = dr["ACS_SHOPNAME"].ToString();
                    acsinfo.ShopLogo = dr["ACS_ShopLogo"].ToString();
                    acsinfo.ShopPhone = dr["ACS_ShopPhone"].ToString();
                    acsinfo.ShopPostionImg = dr["ACS_ShopLocality"].ToString();
                    acsinfo.ShopShow = dr["ACS_ShopShow"].ToString();
                    acsinfo.ShopZip = dr["ACS_ShopZipCode"].ToString();
                    acsinfo.ShopFax = dr["ACS_ShopFax"].ToString();
                    acsinfo.ShopEmail = dr["ACS_ShopEmail"].ToString();
                    acsinfo.ShopDesc = dr["ACS_ShopDesc"].ToString();
                    acsinfo.ShopAddress = dr["ACS_ShopAddress"].ToString();
                    acsinfo.ShopJob = dr["ACS_ShopJob"].ToString();
                    acsinfo.ShopAdminPhoto = dr["ACS_ShopAdmin"].ToString();
                }
            }
            return acsinfo;
        }
        #region 修改机构退信息
        /// <summary>
        /// Takes the new field values from info and uses name to find the row to update.
        /// </summary>
        public void UpdateShopInfo(Model.AgencyShopInfo info, string name) 
        {
            // Same cached-array pattern as the insert, but with thirteen slots. Integral, agency id
            // and area id are left out, so an update never changes them.
            SqlParameter[] parameters = GetPararmeterT();
            // Indexes 0 to 12 follow the order GetPararmeterT declares. The desc slot comes right
            // after the zip slot here, unlike the insert array.
            parameters[0].Value = info.ShopLogo;
            parameters[1].Value = info.ShopPostionImg;
            parameters[2].Value = info.ShopAdminPhoto;
            parameters[3].Value = info.ShopPhone;
            parameters[4].Value = info.ShopFax;
            parameters[5].Value = info.ShopAddress;
            parameters[6].Value = info.ShopEmail;
            parameters[7].Value = info.ShopZip;
            parameters[8].Value = info.ShopDesc;
            parameters[9].Value = info.ShopName;
            parameters[10].Value = info.ShopShow;
            parameters[11].Value = info.ShopJob;
            parameters[12].Value = info.ShopStyle ?? string.Empty;
            // Arrays cannot grow, so a new array one slot longer is made. The cached
            // thirteen-element array is copied into it and keeps its own length.
            SqlParameter[] commandParameters = new SqlParameter[parameters.Length + 1];
            parameters.CopyTo(commandParameters, 0);
            // The shop is found by its name (ACS_SHOPNAME), which comes in through name. The SqlParameter(string, object)
            // constructor infers the parameter type from that string value.
            commandParameters[parameters.Length] = new SqlParameter("@ACS_ID", name);
            // string.Format puts "@ACS_ID" into the {0} slot, so the command text ends with "where
            // ACS_SHOPNAME=@ACS_ID".
            sqlHelper.EexecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction,
                CommandType.Text, string.Format(SQL_Update_SHOP, "@ACS_ID"), commandParameters);
        }
        public static SqlParameter[] GetPararmeterT()
        {
            // Uses the update text as its cache key, so this array is cached apart from the one
            // GetPararmeter builds.
            SqlParameter[] parameter = sqlHelper.GetCachedParameters(SQL_Update_SHOP);
            if (parameter == null)
            {
                // Thirteen slots with the same types and sizes as the insert array, minus
                // integral, agency id and area id. The desc slot moves up to index 8.
                parameter = new SqlParameter[] 
                {
                    new SqlParameter(PARA_SHOPLOGO,SqlDbType.NVarChar,100),
                    new SqlParameter(PARA_SHOPPOSIMG,SqlDbType.NVarChar,100),
                    new SqlParameter(PARA_SHOPADMIN,SqlDbType.NVarChar,100),
                    new SqlParameter(PARA_SHOPPHONE,SqlDbType.NVarChar,11),
                    new SqlParameter(PARA_SHOPFAX,SqlDbType.NVarChar,11),
                    new SqlParameter(PARA_SHOPADDRESS,SqlDbType.NVarChar,80),
                    new SqlParameter(PARA_SHOPEMAIL,SqlDbType.NVarChar,80),
                    new SqlParameter(PARA_SHOPZIP,SqlDbType.NVarChar,6),
                    new SqlParameter(PARA_SHOPDESC,SqlDbType.Text),
                    new SqlParameter(PARA_SHOPNAME,SqlDbType.NVarChar,60),
                    new SqlParameter(PARA_SHOPSHOW,SqlDbType.NVarChar,60),
                    new SqlParameter(PARA_SHOPJOB,SqlDbType.Text),
                    new SqlParameter(PARA_SHOPSTYLE,SqlDbType.NVarChar,60)
                };
                // Stores the array so every later update reuses it.
                sqlHelper.CacheParameters(SQL_Update_SHOP, parameter);
            }
            return parameter;
        }
        #endregion
        #endregion
    }
}
