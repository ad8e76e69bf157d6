/*
 * Stores a user's property listings (rentals offered, rentals wanted, purchases wanted, sales) and
 * address-book contacts in SQL Server, and checks a name and password against YX_GeRenYH. The
 * FuZhi… factories and setFBGeRenQiuzHu only pass their arguments on to model constructors. The
 * resulting object goes to the matching YX_Insert… or YX_Update… method, which copies its
 * properties into typed stored-procedure parameters, runs the procedure, and reports through
 * script written into the HTTP response or through ShowMsg. The four listing inserts ask
 * BindGridView.publishCheck first. Besides the constants, no state is shared, and each write
 * method opens its own connection.
 */
using System;
using System.Web;
using Standny.WebControls;
using System.Data.SqlClient;
using System.Data;
using cylaRex.IDAL;
using cylaRex.Model;
using System.Configuration;
using TuPianChuLi;

namespace cylaRex.SQLServerDAL
{
    /// <summary>
    /// Implements IGeRenYH with no instance fields, so one instance can serve any number of calls
    /// and the only shared data are the constants below. The write methods follow one pattern:
    /// create a new connection, call Open inside its own try, build a StoredProcedure command with
    /// one parameter per model property, call ExecuteNonQuery, then send feedback to the browser.
    /// Parameter names and SqlDbType choices have to agree with the stored procedures, which
    /// receive them by name rather than by the order of the Add calls.
    /// </summary>
    public class GeRenFaBu : IGeRenYH
    {
        //登录登陆使用的sql代码语句
        private const string SQL_LOGIN = "select count(*) from YX_GeRenYH where U_Name=@U_Name and U_Pwd=@U_Pwd";
        //parameter name
        private const string PARA_NAME = "U_NAME";
        /// <summary>
        /// PARA_NAME and PARA_PWD are read only by getParas, which uses them to name the two login
        /// parameters when sqlHelper returns no cached array. Their order there, name first and
        /// password second, is what SiteIn relies on when it fills paras[0] and paras[1].
        /// </summary>
        private const string PARA_PWD = "U_Pwd";

        /// <summary>
        /// Inserts one rental-offer record from a GeRenCZ built by FuZhiGeRenCZ. Unlike the other
        /// listing inserts, it asks publishCheck before building the command, so a refused publish
        /// never touches the parameters. On success the browser is sent to YX_ManagerRental.aspx;
        /// on a database error it gets an alert with the exception text and stays where it is.
        /// Nothing is returned, so callers learn the outcome only through what has been written to
        /// the response.
        /// </summary>
        public void YX_InsertGeRenCZ(GeRenCZ GRCZ)
        {
            // The connection string comes from the "cylaRex" entry of the configuration file,
            // while most other methods here use YXSQL.SQLConnString. If that entry is absent, the
            // indexer returns null and reading ConnectionString throws a NullReferenceException.
            // This happens before any try block is entered, so the exception reaches the caller
            // instead of becoming an alert.
            SqlConnection sqlconn = new SqlConnection(ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);//创建连接数据库对象，使用ConfigurationManager(web.config)里面的连接字符串
            try
            {
                sqlconn.Open();
            }
            catch (System.Exception ex)
            {
                // A failed Open is only reported, and execution continues with a closed
                // connection. If publishCheck then passes, ExecuteNonQuery throws
                // InvalidOperationException and the catch below writes a second alert. Close in
                // the finally block does nothing harmful on a connection that never opened.
                HttpContext.Current.Response.Write("<script>alert('数据库连接失败！');</script>");
            }

            BindGridView bindgdrv = new BindGridView();
            // publishCheck receives the table name YX_ChuZu and decides whether this record may be
            // added; its rule is kept in BindGridView. A true result runs the insert. A false
            // result skips the database entirely and shows the error page through
            // ShowMsg.ShowErrMessage, pointing back to YX_ManagerRental.aspx with the argument 1.
            if (bindgdrv.publishCheck("YX_ChuZu"))
            {
                try
                {
                    // YX_InsertChuZu is run as a stored procedure, so the command text is only the
                    // procedure name and every value below travels as a typed parameter instead of
                    // being pasted into SQL text.
                    SqlCommand sqlcmd = new SqlCommand("YX_InsertChuZu", sqlconn);//创建一个sqleCommand对象
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    // U_ID and U_Name tie the new row to its owner. YX_UpdateGeRenCZ does not send
                    // them, so an update made through this class supplies no new owner values.
                    sqlcmd.Parameters.Add("U_ID", SqlDbType.Int).Value = GRCZ.U_ID;
                    sqlcmd.Parameters.Add("U_Name", SqlDbType.VarChar, 50).Value = GRCZ.U_Name;
                    // HR_BianHao is the listing's code string; the same field is the first one
                    // YX_UpdateGeRenCZ sends.
                    sqlcmd.Parameters.Add("@HR_BianHao", SqlDbType.VarChar, 50).Value = GRCZ.HR_BianHao;
                    sqlcmd.Parameters.Add("@HR_CityName", SqlDbType.VarChar, 50).Value = GRCZ.HR_CityName;
                    // Area_ID is spelled this way here and in the wanted-listing methods, but the
                    // sale pair spells it Area_id; each spelling has to match its own procedure's
                    // parameter.
                    sqlcmd.Parameters.Add("@Area_ID", SqlDbType.Int).Value = GRCZ.Area_ID;
                    sqlcmd.Parameters.Add("@HR_XiaoQuDZ", SqlDbType.VarChar, 50).Value = GRCZ.HR_XiaoQuDZ;
                    sqlcmd.Parameters.Add("@HR_DetailAddress", SqlDbType.VarChar, 50).Value = GRCZ.HR_DetailAddress;
                    sqlcmd.Parameters.Add("@HR_Household", SqlDbType.Int).Value = GRCZ.HR_Household;
                    sqlcmd.Parameters.Add("@HR_HouseOffice", SqlDbType.Int).Value = GRCZ.HR_HouseOffice;
                    sqlcmd.Parameters.Add("@HR_Housewash", SqlDbType.Int).Value = GRCZ.HR_Housewash;
                    sqlcmd.Parameters.Add("@HR_YangTai", SqlDbType.Int).Value = GRCZ.HR_YangTai;
                    // SqlDbType.Float is SQL Server's 8-byte float, so the C# float property is
                    // widened to double on the way. For example, 85.5f arrives exactly as 85.5,
                    // while 85.3f arrives as 85.30000305175781 because that is the closest
                    // single-precision value.
                    sqlcmd.Parameters.Add("@HR_HouseSize", SqlDbType.Float).Value = GRCZ.HR_HouseSize;
                    sqlcmd.Parameters.Add("@HR_Housefloor", SqlDbType.Int).Value = GRCZ.HR_Housefloor;
                    sqlcmd.Parameters.Add("@HR_HousefloorTotol", SqlDbType.Int).Value = GRCZ.HR_HousefloorTotol;
                    sqlcmd.Parameters.Add("@HR_RepairDegree", SqlDbType.VarChar, 50).Value = GRCZ.HR_RepairDegree;
                    sqlcmd.Parameters.Add("@HR_Forward", SqlDbType.VarChar, 50).Value = GRCZ.HR_Forward;
                    // With an explicit Size, SqlParameter cuts a longer string to that length
                    // before sending it. A 120-character HR_JiChuSS reaches the procedure as its
                    // first 100 characters, with no error raised.
                    sqlcmd.Parameters.Add("@HR_JiChuSS", SqlDbType.VarChar, 100).Value = GRCZ.HR_JiChuSS;
                    sqlcmd.Parameters.Add("@HR_HouseShortHireTime", SqlDbType.VarChar, 50).Value = GRCZ.HR_HouseShortHireTime;
                    // HR_HouseHirePrice is widened to double the same way as HR_HouseSize, and so
                    // is HR_Property further down. Their units travel separately as strings in the
                    // matching *Unit parameters.
                    sqlcmd.Parameters.Add("@HR_HouseHirePrice", SqlDbType.Float).Value = GRCZ.HR_HouseHirePrice;
                    sqlcmd.Parameters.Add("@HR_HouseHirePriceUnit", SqlDbType.VarChar, 50).Value = GRCZ.HR_HouseHirePriceUnit;
                    sqlcmd.Parameters.Add("@HR_PayWay", SqlDbType.VarChar, 50).Value = GRCZ.HR_PayWay;
                    sqlcmd.Parameters.Add("@HR_InTime", SqlDbType.VarChar, 50).Value = GRCZ.HR_InTime;
                    sqlcmd.Parameters.Add("@HR_Deposit", SqlDbType.VarChar, 100).Value = GRCZ.HR_Deposit;
                    sqlcmd.Parameters.Add("@HR_BossPay", SqlDbType.VarChar, 50).Value = GRCZ.HR_BossPay;
                    sqlcmd.Parameters.Add("@HR_Property", SqlDbType.Float).Value = GRCZ.HR_Property;
                    sqlcmd.Parameters.Add("@HR_PropertyUnit", SqlDbType.VarChar, 50).Value = GRCZ.HR_PropertyUnit;
                    sqlcmd.Parameters.Add("@HR_Education", SqlDbType.VarChar, 300).Value = GRCZ.HR_Education;
                    sqlcmd.Parameters.Add("@HR_Traffic", SqlDbType.VarChar, 300).Value = GRCZ.HR_Traffic;
                    sqlcmd.Parameters.Add("@HR_Medical", SqlDbType.VarChar, 300).Value = GRCZ.HR_Medical;
                    sqlcmd.Parameters.Add("@HR_Bussiness", SqlDbType.VarChar, 300).Value = GRCZ.HR_Bussiness;
                    sqlcmd.Parameters.Add("@HR_Features", SqlDbType.VarChar, 500).Value = GRCZ.HR_Features;
                    // Bit parameters take the bool directly: true is stored as 1 and false as 0.
                    sqlcmd.Parameters.Add("@HR_HaveKey", SqlDbType.Bit).Value = GRCZ.HR_HaveKey;
                    sqlcmd.Parameters.Add("@HR_PublishPeriod", SqlDbType.Int).Value = GRCZ.HR_PublishPeriod;
                    sqlcmd.Parameters.Add("@HR_PinYin", SqlDbType.VarChar, 50).Value = GRCZ.HR_PinYin;
                    // HR_ShortPinYin is capped at 20 characters and HR_PinYin at 50. The update
                    // uses the same caps, so an edited listing is cut the same way as a new one.
                    sqlcmd.Parameters.Add("@HR_ShortPinYin", SqlDbType.VarChar, 20).Value = GRCZ.HR_ShortPinYin;
                    // HR_PublishIP is sent only on insert; the update has no parameter for it.
                    sqlcmd.Parameters.Add("@HR_PublishIP", SqlDbType.VarChar, 20).Value = GRCZ.HR_PublishIP;
                    sqlcmd.Parameters.Add("@HR_HavePicture", SqlDbType.Bit).Value = GRCZ.HR_HavePicture;
                    sqlcmd.Parameters.Add("@HR_Type", SqlDbType.VarChar, 50).Value = GRCZ.HR_Type;
                    sqlcmd.Parameters.Add("@HR_Use", SqlDbType.VarChar, 50).Value = GRCZ.HR_Use;
                    // ExecuteNonQuery runs the procedure once and its affected-row count is
                    // discarded. A procedure that inserts nothing therefore still leads to the
                    // success alert.
                    sqlcmd.ExecuteNonQuery();
                    // The script is written straight into the HTTP response, so the alert appears
                    // when the browser parses the page and window.location then moves to
                    // YX_ManagerRental.aspx. The method itself neither ends the request nor
                    // redirects on the server.
                    HttpContext.Current.Response.Write("<script>alert('房屋出租信息发布成功！');window.location='YX_ManagerRental.aspx';</script>");
                }
                catch (System.Exception ex)
                {
                    // Any exception from building or running the command lands here, including the
                    // InvalidOperationException raised when Open failed earlier. Its Message is
                    // placed inside the alert's quoted string.
                    HttpContext.Current.Response.Write("<script>alert('对数据库的操作失败！详细信息：" + ex.Message.ToString() + "');</script>");
                }
                finally
                {
                    // Close runs after the insert attempt whether ExecuteNonQuery succeeded or
                    // threw, returning the connection to the pool when pooling is in use.
                    sqlconn.Close();
                }
            }
            else
                ShowMsg.ShowErrMessage("对不起，测试版本限制所有用户出租信息最多可以添加的数据总量为50条，如果您要想投入商业使用，请联系购买正版！联系电话：000-00000000。官方网站：http://house.example",
                    "YX_ManagerRental.aspx", 1);

        }
        /// <summary>
        /// Forwards its 39 arguments, in the same order, to the GeRenCZ constructor and returns the
        /// new object without any checks. The object carries every field that YX_InsertGeRenCZ
        /// reads.
        /// </summary>
        public GeRenCZ FuZhiGeRenCZ(int U_ID, string U_Name, string HR_BianHao, string HR_CityName, int Area_ID, string HR_XiaoQuDZ, string HR_DetailAddress, int HR_Household, int HR_HouseOffice, int HR_Housewash, int HR_YangTai, float HR_HouseSize, int HR_Housefloor, int HR_HousefloorTotol, string HR_RepairDegree, string HR_Forward, string HR_JiChuSS, string HR_HouseShortHireTime, float HR_HouseHirePrice, string HR_HouseHirePriceUnit, string HR_PayWay, string HR_InTime, string HR_Deposit, string HR_BossPay, float HR_Property, string HR_PropertyUnit, string HR_Education, string HR_Traffic, string HR_Medical, string HR_Bussiness, string HR_Features, bool HR_HaveKey, int HR_PublishPeriod, string HR_PinYin, string HR_ShortPinYin, string HR_PublishIP, bool HR_HavePicture, string HR_Type, string HR_Use)
        {
            GeRenCZ GRCZ = null;
            GRCZ = new GeRenCZ(U_ID, U_Name, HR_BianHao, HR_CityName, Area_ID, HR_XiaoQuDZ, HR_DetailAddress, HR_Household, HR_HouseOffice, HR_Housewash, HR_YangTai, HR_HouseSize, HR_Housefloor, HR_HousefloorTotol, HR_RepairDegree, HR_Forward, HR_JiChuSS, HR_HouseShortHireTime, HR_HouseHirePrice, HR_HouseHirePriceUnit, HR_PayWay, HR_InTime, HR_Deposit, HR_BossPay, HR_Property, HR_PropertyUnit, HR_Education, HR_Traffic, HR_Medical, HR_Bussiness, HR_Features, HR_HaveKey, HR_PublishPeriod, HR_PinYin, HR_ShortPinYin, HR_PublishIP, HR_HavePicture, HR_Type, HR_Use);
            return GRCZ;
        }


        /// <summary>
        /// Updates a rental-offer record from an XGGRCZ built by FuZhiXGGRCZ. There is no
        /// publishCheck here, so edits are never refused the way new listings can be.
        /// HR_LasrModifyTime and HR_ModifyNum are sent exactly as the caller supplied them; this
        /// method computes neither. Success sends the browser to YX_ManagerRental.aspx, and failure
        /// shows an alert with the exception text.
        /// </summary>
        public void YX_UpdateGeRenCZ(XGGRCZ XiuGaiGRCZ)
        {
            // Uses YXSQL.SQLConnString instead of the configuration entry read by
            // YX_InsertGeRenCZ, so these two methods reach the same database only if those two
            // sources agree.
            SqlConnection sqlconn = new SqlConnection(YXSQL.SQLConnString);//创建连接数据库对象
            try
            {
                // As in the insert, a failed Open is reported but not rethrown. The
                // ExecuteNonQuery below then throws, and its catch writes a second alert.
                sqlconn.Open();
            }
            catch (System.Exception ex)
            {
                HttpContext.Current.Response.Write("<script>alert('数据库连接失败！');</script>");
            }
            // The command is built and run inside one try, so an exception from any Add call or
            // from ExecuteNonQuery ends in the same failure alert.
            try
            {
                SqlCommand sqlcmd = new SqlCommand("YX_UpdateChuZu", sqlconn);//创建一个sqleCommand对象
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // HR_BianHao goes first, followed by the editable fields. U_ID, U_Name,
                // HR_CityName, HR_PublishIP and HR_Type are not among the parameters, so this
                // method gives the procedure no new values for them.
                sqlcmd.Parameters.Add("@HR_BianHao", SqlDbType.VarChar, 50).Value = XiuGaiGRCZ.HR_BianHao;
                sqlcmd.Parameters.Add("@Area_ID", SqlDbType.Int).Value = XiuGaiGRCZ.Area_ID;
                sqlcmd.Parameters.Add("@HR_XiaoQuDZ", SqlDbType.VarChar, 50).Value = XiuGaiGRCZ.HR_XiaoQuDZ;
                sqlcmd.Parameters.Add("@HR_DetailAddress", SqlDbType.VarChar, 50).Value = XiuGaiGRCZ.HR_DetailAddress;
                sqlcmd.Parameters.Add("@HR_Household", SqlDbType.Int).Value = XiuGaiGRCZ.HR_Household;
                sqlcmd.Parameters.Add("@HR_HouseOffice", SqlDbType.Int).Value = XiuGaiGRCZ.HR_HouseOffice;
                sqlcmd.Parameters.Add("@HR_Housewash", SqlDbType.Int).Value = XiuGaiGRCZ.HR_Housewash;
                sqlcmd.Parameters.Add("@HR_YangTai", SqlDbType.Int).Value = XiuGaiGRCZ.HR_YangTai;
                sqlcmd.Parameters.Add("@HR_HouseSize", SqlDbType.Float).Value = XiuGaiGRCZ.HR_HouseSize;
                sqlcmd.Parameters.Add("@HR_Housefloor", SqlDbType.Int).Value = XiuGaiGRCZ.HR_Housefloor;
                sqlcmd.Parameters.Add("@HR_HousefloorTotol", SqlDbType.Int).Value = XiuGaiGRCZ.HR_HousefloorTotol;
                sqlcmd.Parameters.Add("@HR_RepairDegree", SqlDbType.VarChar, 50).Value = XiuGaiGRCZ.HR_RepairDegree;
                sqlcmd.Parameters.Add("@HR_Forward", SqlDbType.VarChar, 50).Value = XiuGaiGRCZ.HR_Forward;
                sqlcmd.Parameters.Add("@HR_JiChuSS", SqlDbType.VarChar, 100).Value = XiuGaiGRCZ.HR_JiChuSS;
                sqlcmd.Parameters.Add("@HR_HouseShortHireTime", SqlDbType.VarChar, 50).Value = XiuGaiGRCZ.HR_HouseShortHireTime;
                sqlcmd.Parameters.Add("@HR_HouseHirePrice", SqlDbType.Float).Value = XiuGaiGRCZ.HR_HouseHirePrice;
                sqlcmd.Parameters.Add("@HR_HouseHirePriceUnit", SqlDbType.VarChar, 50).Value = XiuGaiGRCZ.HR_HouseHirePriceUnit;
                sqlcmd.Parameters.Add("@HR_PayWay", SqlDbType.VarChar, 50).Value = XiuGaiGRCZ.HR_PayWay;
                sqlcmd.Parameters.Add("@HR_InTime", SqlDbType.VarChar, 50).Value = XiuGaiGRCZ.HR_InTime;
                sqlcmd.Parameters.Add("@HR_Deposit", SqlDbType.VarChar, 100).Value = XiuGaiGRCZ.HR_Deposit;
                sqlcmd.Parameters.Add("@HR_BossPay", SqlDbType.VarChar, 50).Value = XiuGaiGRCZ.HR_BossPay;
                sqlcmd.Parameters.Add("@HR_Property", SqlDbType.Float).Value = XiuGaiGRCZ.HR_Property;
                sqlcmd.Parameters.Add("@HR_PropertyUnit", SqlDbType.VarChar, 50).Value = XiuGaiGRCZ.HR_PropertyUnit;
                sqlcmd.Parameters.Add("@HR_Education", SqlDbType.VarChar, 300).Value = XiuGaiGRCZ.HR_Education;
                sqlcmd.Parameters.Add("@HR_Traffic", SqlDbType.VarChar, 300).Value = XiuGaiGRCZ.HR_Traffic;
                sqlcmd.Parameters.Add("@HR_Medical", SqlDbType.VarChar, 300).Value = XiuGaiGRCZ.HR_Medical;
                sqlcmd.Parameters.Add("@HR_Bussiness", SqlDbType.VarChar, 300).Value = XiuGaiGRCZ.HR_Bussiness;
                sqlcmd.Parameters.Add("@HR_Features", SqlDbType.VarChar, 500).Value = XiuGaiGRCZ.HR_Features;
                sqlcmd.Parameters.Add("@HR_HaveKey", SqlDbType.Bit).Value = XiuGaiGRCZ.HR_HaveKey;
                sqlcmd.Parameters.Add("@HR_PublishPeriod", SqlDbType.Int).Value = XiuGaiGRCZ.HR_PublishPeriod;
                sqlcmd.Parameters.Add("@HR_PinYin", SqlDbType.VarChar, 50).Value = XiuGaiGRCZ.HR_PinYin;
                sqlcmd.Parameters.Add("@HR_ShortPinYin", SqlDbType.VarChar, 20).Value = XiuGaiGRCZ.HR_ShortPinYin;
                sqlcmd.Parameters.Add("@HR_HavePicture", SqlDbType.Bit).Value = XiuGaiGRCZ.HR_HavePicture;
                // The parameter name keeps the spelling HR_LasrModifyTime used by the model.
                // Renaming it here without also renaming the procedure's parameter breaks the
                // call.
                sqlcmd.Parameters.Add("@HR_LasrModifyTime", SqlDbType.DateTime).Value = XiuGaiGRCZ.HR_LasrModifyTime;
                sqlcmd.Parameters.Add("@HR_ModifyNum", SqlDbType.Int).Value = XiuGaiGRCZ.HR_ModifyNum;
                sqlcmd.Parameters.Add("@HR_Use", SqlDbType.VarChar, 50).Value = XiuGaiGRCZ.HR_Use;
                sqlcmd.ExecuteNonQuery();
                // On success the browser returns to YX_ManagerRental.aspx, the same page the
                // insert leads to.
                HttpContext.Current.Response.Write("<script>alert('房屋出租信息修改成功！');window.location='YX_ManagerRental.aspx';</script>");
            }
            catch (System.Exception ex)
            {
                // The exception message is joined into the alert text. No window.location is set,
                // so the browser stays on the current page.
                HttpContext.Current.Response.Write("<script>alert('对数据库的操作失败！+" + ex.Message + "');</script>");
            }
            finally
            {
                sqlconn.Close();
            }
        }
        /// <summary>
        /// Forwards its 36 arguments unchanged to the XGGRCZ constructor and returns the object for
        /// YX_UpdateGeRenCZ. HR_LasrModifyTime and HR_ModifyNum arrive as plain arguments, so the
        /// caller decides both the timestamp and the modification count.
        /// </summary>
        public XGGRCZ FuZhiXGGRCZ(string HR_BianHao, int Area_ID, string HR_XiaoQuDZ, string HR_DetailAddress, int HR_Household, int HR_HouseOffice, int HR_Housewash, int HR_YangTai, float HR_HouseSize, int HR_Housefloor, int HR_HousefloorTotol, string HR_RepairDegree, string HR_Forward, string HR_JiChuSS, string HR_HouseShortHireTime, float HR_HouseHirePrice, string HR_HouseHirePriceUnit, string HR_PayWay, string HR_InTime, string HR_Deposit, string HR_BossPay, float HR_Property, string HR_PropertyUnit, string HR_Education, string HR_Traffic, string HR_Medical, string HR_Bussiness, string HR_Features, bool HR_HaveKey, int HR_PublishPeriod, string HR_PinYin, string HR_ShortPinYin, DateTime HR_LasrModifyTime, int HR_ModifyNum, bool HR_HavePicture, string HR_Use)
        {
            XGGRCZ XiuGaiGRCZ = null;
            XiuGaiGRCZ = new XGGRCZ(HR_BianHao, Area_ID, HR_XiaoQuDZ, HR_DetailAddress, HR_Household, HR_HouseOffice, HR_Housewash, HR_YangTai, HR_HouseSize, HR_Housefloor, HR_HousefloorTotol, HR_RepairDegree, HR_Forward, HR_JiChuSS, HR_HouseShortHireTime, HR_HouseHirePrice, HR_HouseHirePriceUnit, HR_PayWay, HR_InTime, HR_Deposit, HR_BossPay, HR_Property, HR_PropertyUnit, HR_Education, HR_Traffic, HR_Medical, HR_Bussiness, HR_Features, HR_HaveKey, HR_PublishPeriod, HR_PinYin, HR_ShortPinYin, HR_LasrModifyTime, HR_ModifyNum, HR_HavePicture, HR_Use);
            return XiuGaiGRCZ;
        }
        /// <summary>
        /// Builds an FBGeRenQiuZu exactly as FuZhiFBGeRenQiuZu does, from the same 49 arguments in
        /// the same order. The two differ only in their names and in this one assigning the new
        /// object directly.
        /// </summary>
        public FBGeRenQiuZu setFBGeRenQiuzHu(int U_ID, string TE_CityName, string U_Name, string TE_BianHao, string TE_SmallArea, bool TE_SmallAreaMust, int Area_ID, bool Area_IDMust, string TE_HouseType, bool TE_IDMust, int TE_HouseHoldA, int TE_HouseOfficeA, int TE_HouseHoldB, int TE_HouseOfficeB, bool TE_HOMust, int TE_SizeMin, int TE_SizeMax, bool TE_SizeMust, int TE_FloorMin, int TE_FloorMax, bool TE_FloorMust, string TE_HouseUse, bool TE_HouseUseMust, string TE_HouseFoward, bool TE_ForwardMust, string TE_RepairDegree, bool TE_RepairDegreeMust, string TE_Infrastructure, string TE_HouseInfrastructure, bool TE_InfrastructureMust, bool TE_HouseInfrastructureMust, int TE_HireMin, int TE_HireMax, bool TE_HirePriceMust, int TE_Validity, string TE_HireMinNum, string TE_Method, string TE_HireContent, string TE_School, string TE_Park, string TE_Ground, string TE_Bus, string TE_Street, string TE_PinYin, string TE_ShortPinYin, string TE_IP, string TE_Type,string TE_IsHeZu, bool TE_IsHavePicture)
        {
            FBGeRenQiuZu FBGRQZ = new FBGeRenQiuZu(U_ID, TE_CityName, U_Name, TE_BianHao, TE_SmallArea, TE_SmallAreaMust, Area_ID, Area_IDMust, TE_HouseType, TE_IDMust, TE_HouseHoldA, TE_HouseOfficeA, TE_HouseHoldB, TE_HouseOfficeB, TE_HOMust, TE_SizeMin, TE_SizeMax, TE_SizeMust, TE_FloorMin, TE_FloorMax, TE_FloorMust, TE_HouseUse, TE_HouseUseMust, TE_HouseFoward, TE_ForwardMust, TE_RepairDegree, TE_RepairDegreeMust, TE_Infrastructure, TE_HouseInfrastructure, TE_InfrastructureMust, TE_HouseInfrastructureMust, TE_HireMin, TE_HireMax, TE_HirePriceMust, TE_Validity, TE_HireMinNum, TE_Method, TE_HireContent, TE_School, TE_Park, TE_Ground, TE_Bus, TE_Street, TE_PinYin, TE_ShortPinYin, TE_IP, TE_Type,TE_IsHeZu, TE_IsHavePicture);
            return FBGRQZ;
        }
        /// <summary>
        /// Inserts one rental-wanted record. The command and all its parameters are built first,
        /// then publishCheck is asked about table YX_QiuZu. Only a true answer runs the procedure
        /// and leads to YX_ManagerBrothel.aspx; false shows the ShowMsg error page. Many criteria
        /// come as a value or range plus a *Must flag, such as TE_SizeMin and TE_SizeMax with
        /// TE_SizeMust, and this method passes both halves through untouched.
        /// </summary>
        public void YX_InserteGeRenQiuZu(FBGeRenQiuZu FBGRQZ)
        {
            SqlConnection sqlconn = new SqlConnection(YXSQL.SQLConnString);//创建连接数据库对象
            try
            {
                sqlconn.Open();
            }
            catch (System.Exception ex)
            {
                // This alert includes the exception message, unlike the plain one in
                // YX_InsertGeRenCZ. Execution still continues after it.
                HttpContext.Current.Response.Write("<script>alert('数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            // Creating the command and adding parameters does not contact the server, so building
            // them on a closed connection does not fail; only ExecuteNonQuery needs the connection
            // open.
            SqlCommand sqlcmd = new SqlCommand("YX_InsertQiuZu", sqlconn);//创建一个sqleCommand对象
            sqlcmd.CommandType = CommandType.StoredProcedure;
            sqlcmd.Parameters.Add("@U_ID", SqlDbType.Int).Value = FBGRQZ.U_ID;
            sqlcmd.Parameters.Add("@TE_CityName", SqlDbType.VarChar, 20).Value = FBGRQZ.TE_CityName;
            sqlcmd.Parameters.Add("@U_Name", SqlDbType.VarChar, 50).Value = FBGRQZ.U_Name;
            sqlcmd.Parameters.Add("TE_BianHao", SqlDbType.VarChar, 50).Value = FBGRQZ.TE_BianHao;
            sqlcmd.Parameters.Add("@TE_SmallArea", SqlDbType.VarChar, 50).Value = FBGRQZ.TE_SmallArea;
            sqlcmd.Parameters.Add("@TE_SmallAreaMust", SqlDbType.Bit).Value = FBGRQZ.TE_SmallAreaMust;
            sqlcmd.Parameters.Add("@Area_ID", SqlDbType.Int).Value = FBGRQZ.Area_ID;
            sqlcmd.Parameters.Add("@Area_IDMust", SqlDbType.Bit).Value = FBGRQZ.Area_IDMust;
            sqlcmd.Parameters.Add("@TE_HouseType", SqlDbType.VarChar, 50).Value = FBGRQZ.TE_HouseType;
            sqlcmd.Parameters.Add("@TE_IDMust", SqlDbType.Bit).Value = FBGRQZ.TE_IDMust;
            // TE_HouseHoldA with TE_HouseOfficeA and TE_HouseHoldB with TE_HouseOfficeB are sent
            // as two separate int pairs sharing one TE_HOMust flag. No ordering between A and B is
            // checked here.
            sqlcmd.Parameters.Add("@TE_HouseHoldA", SqlDbType.Int).Value = FBGRQZ.TE_HouseHoldA;
            sqlcmd.Parameters.Add("@TE_HouseOfficeA", SqlDbType.Int).Value = FBGRQZ.TE_HouseOfficeA;
            sqlcmd.Parameters.Add("@TE_HouseHoldB", SqlDbType.Int).Value = FBGRQZ.TE_HouseHoldB;
            sqlcmd.Parameters.Add("@TE_HouseOfficeB", SqlDbType.Int).Value = FBGRQZ.TE_HouseOfficeB;
            sqlcmd.Parameters.Add("@TE_HOMust", SqlDbType.Bit).Value = FBGRQZ.TE_HOMust;
            // Min and max values are passed as given: a pair such as 120 and 80 is sent unchanged,
            // with no swap or validation in this method.
            sqlcmd.Parameters.Add("@TE_SizeMin", SqlDbType.Int).Value = FBGRQZ.TE_SizeMin;
            sqlcmd.Parameters.Add("@TE_SizeMax", SqlDbType.Int).Value = FBGRQZ.TE_SizeMax;
            sqlcmd.Parameters.Add("@TE_SizeMust", SqlDbType.Bit).Value = FBGRQZ.TE_SizeMust;
            sqlcmd.Parameters.Add("@TE_FloorMin", SqlDbType.Int).Value = FBGRQZ.TE_FloorMin;
            sqlcmd.Parameters.Add("@TE_FloorMax", SqlDbType.Int).Value = FBGRQZ.TE_FloorMax;
            sqlcmd.Parameters.Add("@TE_FloorMust", SqlDbType.Bit).Value = FBGRQZ.TE_FloorMust;
            // This VarChar has no Size, so SqlParameter takes the length from the value itself and
            // nothing is cut. The same holds for TE_HouseFoward, TE_RepairDegree and
            // TE_Infrastructure below.
            sqlcmd.Parameters.Add("@TE_HouseUse", SqlDbType.VarChar).Value = FBGRQZ.TE_HouseUse;
            sqlcmd.Parameters.Add("@TE_HouseUseMust", SqlDbType.Bit).Value = FBGRQZ.TE_HouseUseMust;
            sqlcmd.Parameters.Add("@TE_HouseFoward", SqlDbType.VarChar).Value = FBGRQZ.TE_HouseFoward;
            sqlcmd.Parameters.Add("@TE_ForwardMust", SqlDbType.Bit).Value = FBGRQZ.TE_ForwardMust;
            sqlcmd.Parameters.Add("@TE_RepairDegree", SqlDbType.VarChar).Value = FBGRQZ.TE_RepairDegree;
            sqlcmd.Parameters.Add("@TE_RepairDegreeMust", SqlDbType.Int).Value = FBGRQZ.TE_RepairDegreeMust;
            sqlcmd.Parameters.Add("@TE_Infrastructure", SqlDbType.VarChar).Value = FBGRQZ.TE_Infrastructure;
            sqlcmd.Parameters.Add("@TE_HouseInfrastructure", SqlDbType.VarChar, 100).Value = FBGRQZ.TE_HouseInfrastructure;
            sqlcmd.Parameters.Add("@TE_InfrastructureMust", SqlDbType.Bit).Value = FBGRQZ.TE_InfrastructureMust;
            sqlcmd.Parameters.Add("@TE_HouseInfrastructureMust", SqlDbType.Bit).Value = FBGRQZ.TE_HouseInfrastructureMust;
            sqlcmd.Parameters.Add("@TE_HireMin", SqlDbType.Int).Value = FBGRQZ.TE_HireMin;
            sqlcmd.Parameters.Add("@TE_HireMax", SqlDbType.Int).Value = FBGRQZ.TE_HireMax;
            sqlcmd.Parameters.Add("@TE_HirePriceMust", SqlDbType.Bit).Value = FBGRQZ.TE_HirePriceMust;
            sqlcmd.Parameters.Add("@TE_Validity", SqlDbType.Int).Value = FBGRQZ.TE_Validity;
            sqlcmd.Parameters.Add("@TE_HireMinNum", SqlDbType.VarChar, 50).Value = FBGRQZ.TE_HireMinNum;
            sqlcmd.Parameters.Add("@TE_Method", SqlDbType.VarChar, 20).Value = FBGRQZ.TE_Method;
            sqlcmd.Parameters.Add("@TE_HireContent", SqlDbType.VarChar, 500).Value = FBGRQZ.TE_HireContent;
            sqlcmd.Parameters.Add("@TE_School", SqlDbType.VarChar, 50).Value = FBGRQZ.TE_School;
            sqlcmd.Parameters.Add("@TE_Park", SqlDbType.VarChar, 50).Value = FBGRQZ.TE_Park;
            sqlcmd.Parameters.Add("@TE_Ground", SqlDbType.VarChar, 50).Value = FBGRQZ.TE_Ground;
            sqlcmd.Parameters.Add("@TE_Bus", SqlDbType.VarChar, 50).Value = FBGRQZ.TE_Bus;
            sqlcmd.Parameters.Add("@TE_Street", SqlDbType.VarChar, 50).Value = FBGRQZ.TE_Street;
            sqlcmd.Parameters.Add("@TE_PinYin", SqlDbType.VarChar, 50).Value = FBGRQZ.TE_PinYin;
            sqlcmd.Parameters.Add("@TE_ShortPinYin", SqlDbType.VarChar, 20).Value = FBGRQZ.TE_ShortPinYin;
            // TE_IP is sent only on insert; YX_UpdateGeRenQZ has no parameter for it.
            sqlcmd.Parameters.Add("@TE_IP", SqlDbType.VarChar, 50).Value = FBGRQZ.TE_IP;
            sqlcmd.Parameters.Add("@TE_Type", SqlDbType.VarChar, 50).Value = FBGRQZ.TE_Type;
            sqlcmd.Parameters.Add("@TE_IsHeZu", SqlDbType.VarChar, 50).Value = FBGRQZ.TE_IsHeZu;
            sqlcmd.Parameters.Add("@TE_IsHavePicture", SqlDbType.Bit).Value = FBGRQZ.TE_IsHavePicture;

            BindGridView bindgdrv = new BindGridView();
            // publishCheck is given YX_QiuZu. When it returns false, ExecuteNonQuery is never
            // called and the command built above is simply dropped.
            if (bindgdrv.publishCheck("YX_QiuZu"))
            {
                try
                {
                    sqlcmd.ExecuteNonQuery();
                    // On success the browser moves to YX_ManagerBrothel.aspx, the page used after
                    // both the insert and the update of this record type.
                    HttpContext.Current.Response.Write("<script>alert('房屋求租信息发布成功！');window.location='YX_ManagerBrothel.aspx';</script>");
                }
                catch (System.Exception ex)
                {
                    HttpContext.Current.Response.Write("<script>alert('对数据库的操作失败！详细信息：" + ex.Message.ToString() + "');</script>");
                }
                finally
                {
                    // Closes the connection after the attempt, whether ExecuteNonQuery succeeded
                    // or threw.
                    sqlconn.Close();
                }
            }
            else
                ShowMsg.ShowErrMessage("对不起，测试版本限制所有用户求租信息最多可以添加的数据总量为50条，如果您要想投入商业使用，请联系购买正版！联系电话：000-00000000。官方网站：http://house.example",
                     "YX_ManagerBrothel.aspx", 1);
        }
        /// <summary>
        /// This is the same forwarding factory as setFBGeRenQiuzHu: it passes 49 arguments to the
        /// FBGeRenQiuZu constructor without checks and returns the new object.
        /// </summary>
        public FBGeRenQiuZu FuZhiFBGeRenQiuZu(int U_ID, string TE_CityName, string U_Name, string TE_BianHao, string TE_SmallArea, bool TE_SmallAreaMust, int Area_ID, bool Area_IDMust, string TE_HouseType, bool TE_IDMust, int TE_HouseHoldA, int TE_HouseOfficeA, int TE_HouseHoldB, int TE_HouseOfficeB, bool TE_HOMust, int TE_SizeMin, int TE_SizeMax, bool TE_SizeMust, int TE_FloorMin, int TE_FloorMax, bool TE_FloorMust, string TE_HouseUse, bool TE_HouseUseMust, string TE_HouseFoward, bool TE_ForwardMust, string TE_RepairDegree, bool TE_RepairDegreeMust, string TE_Infrastructure, string TE_HouseInfrastructure, bool TE_InfrastructureMust, bool TE_HouseInfrastructureMust, int TE_HireMin, int TE_HireMax, bool TE_HirePriceMust, int TE_Validity, string TE_HireMinNum, string TE_Method, string TE_HireContent, string TE_School, string TE_Park, string TE_Ground, string TE_Bus, string TE_Street, string TE_PinYin, string TE_ShortPinYin, string TE_IP, string TE_Type, string TE_IsHeZu, bool TE_IsHavePicture)
        {
            FBGeRenQiuZu FBGRQZ = null;
            FBGRQZ = new FBGeRenQiuZu(U_ID, TE_CityName, U_Name, TE_BianHao, TE_SmallArea, TE_SmallAreaMust, Area_ID, Area_IDMust, TE_HouseType, TE_IDMust, TE_HouseHoldA, TE_HouseOfficeA, TE_HouseHoldB, TE_HouseOfficeB, TE_HOMust, TE_SizeMin, TE_SizeMax, TE_SizeMust, TE_FloorMin, TE_FloorMax, TE_FloorMust, TE_HouseUse, TE_HouseUseMust, TE_HouseFoward, TE_ForwardMust, TE_RepairDegree, TE_RepairDegreeMust, TE_Infrastructure, TE_HouseInfrastructure, TE_InfrastructureMust, TE_HouseInfrastructureMust, TE_HireMin, TE_HireMax, TE_HirePriceMust, TE_Validity, TE_HireMinNum, TE_Method, TE_HireContent, TE_School, TE_Park, TE_Ground, TE_Bus, TE_Street, TE_PinYin, TE_ShortPinYin, TE_IP, TE_Type, TE_IsHeZu, TE_IsHavePicture);
            return FBGRQZ;
        }
        /// <summary>
        /// Updates a rental-wanted record from an XGGeRenQiuZu. It sends the editable criteria plus
        /// TE_LastModifyTime, TE_ModifyNum and TE_BianHao, but not U_ID, U_Name, TE_CityName or
        /// TE_IP, so it supplies no new values for those. No publishCheck applies. Success goes to
        /// YX_ManagerBrothel.aspx, and failure shows the exception text in an alert.
        /// </summary>
        public void YX_UpdateGeRenQZ(XGGeRenQiuZu XGGRQZ)
        {
            SqlConnection sqlconn = new SqlConnection(YXSQL.SQLConnString);//创建连接数据库对象
            try
            {
                sqlconn.Open();
            }
            catch (System.Exception ex)
            {
                HttpContext.Current.Response.Write("<script>alert('数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            SqlCommand sqlcmd = new SqlCommand("YX_UpdateQiuZu", sqlconn);//创建一个sqleCommand对象
            sqlcmd.CommandType = CommandType.StoredProcedure;
            // Parameters are added in a different order from the insert, with TE_BianHao last. A
            // stored-procedure call passes them by name, so the order of these Add calls has no
            // effect.
            sqlcmd.Parameters.Add("@TE_SmallArea", SqlDbType.VarChar, 50).Value = XGGRQZ.TE_SmallArea;
            sqlcmd.Parameters.Add("@TE_SmallAreaMust", SqlDbType.Bit).Value = XGGRQZ.TE_SmallAreaMust;
            sqlcmd.Parameters.Add("@Area_ID", SqlDbType.Int).Value = XGGRQZ.Area_ID;
            sqlcmd.Parameters.Add("@Area_IDMust", SqlDbType.Bit).Value = XGGRQZ.Area_IDMust;
            sqlcmd.Parameters.Add("@TE_HouseType", SqlDbType.VarChar, 50).Value = XGGRQZ.TE_HouseType;
            sqlcmd.Parameters.Add("@TE_IDMust", SqlDbType.Bit).Value = XGGRQZ.TE_IDMust;
            sqlcmd.Parameters.Add("@TE_HouseHoldA", SqlDbType.Int).Value = XGGRQZ.TE_HouseHoldA;
            sqlcmd.Parameters.Add("@TE_HouseOfficeA", SqlDbType.Int).Value = XGGRQZ.TE_HouseOfficeA;
            sqlcmd.Parameters.Add("@TE_HouseHoldB", SqlDbType.Int).Value = XGGRQZ.TE_HouseHoldB;
            sqlcmd.Parameters.Add("@TE_HouseOfficeB", SqlDbType.Int).Value = XGGRQZ.TE_HouseOfficeB;
            sqlcmd.Parameters.Add("@TE_HOMust", SqlDbType.Bit).Value = XGGRQZ.TE_HOMust;
            sqlcmd.Parameters.Add("@TE_SizeMin", SqlDbType.Int).Value = XGGRQZ.TE_SizeMin;
            sqlcmd.Parameters.Add("@TE_SizeMax", SqlDbType.Int).Value = XGGRQZ.TE_SizeMax;
            sqlcmd.Parameters.Add("@TE_SizeMust", SqlDbType.Bit).Value = XGGRQZ.TE_SizeMust;
            sqlcmd.Parameters.Add("@TE_FloorMin", SqlDbType.Int).Value = XGGRQZ.TE_FloorMin;
            sqlcmd.Parameters.Add("@TE_FloorMax", SqlDbType.Int).Value = XGGRQZ.TE_FloorMax;
            sqlcmd.Parameters.Add("@TE_FloorMust", SqlDbType.Bit).Value = XGGRQZ.TE_FloorMust;
            sqlcmd.Parameters.Add("@TE_HouseUse", SqlDbType.VarChar).Value = XGGRQZ.TE_HouseUse;
            sqlcmd.Parameters.Add("@TE_HouseUseMust", SqlDbType.Bit).Value = XGGRQZ.TE_HouseUseMust;
            sqlcmd.Parameters.Add("@TE_HouseFoward", SqlDbType.VarChar).Value = XGGRQZ.TE_HouseFoward;
            sqlcmd.Parameters.Add("@TE_ForwardMust", SqlDbType.Bit).Value = XGGRQZ.TE_ForwardMust;
            sqlcmd.Parameters.Add("@TE_RepairDegree", SqlDbType.VarChar).Value = XGGRQZ.TE_RepairDegree;
            sqlcmd.Parameters.Add("@TE_RepairDegreeMust", SqlDbType.Int).Value = XGGRQZ.TE_RepairDegreeMust;
            sqlcmd.Parameters.Add("@TE_Infrastructure", SqlDbType.VarChar).Value = XGGRQZ.TE_Infrastructure;
            sqlcmd.Parameters.Add("@TE_HouseInfrastructure", SqlDbType.VarChar, 100).Value = XGGRQZ.TE_HouseInfrastructure;
            sqlcmd.Parameters.Add("@TE_InfrastructureMust", SqlDbType.Bit).Value = XGGRQZ.TE_InfrastructureMust;
            sqlcmd.Parameters.Add("@TE_HouseInfrastructureMust", SqlDbType.Bit).Value = XGGRQZ.TE_HouseInfrastructureMust;
            sqlcmd.Parameters.Add("@TE_HireMin", SqlDbType.Int).Value = XGGRQZ.TE_HireMin;
            sqlcmd.Parameters.Add("@TE_HireMax", SqlDbType.Int).Value = XGGRQZ.TE_HireMax;
            sqlcmd.Parameters.Add("@TE_HirePriceMust", SqlDbType.Bit).Value = XGGRQZ.TE_HirePriceMust;
            sqlcmd.Parameters.Add("@TE_Validity", SqlDbType.Int).Value = XGGRQZ.TE_Validity;
            sqlcmd.Parameters.Add("@TE_HireMinNum", SqlDbType.VarChar, 50).Value = XGGRQZ.TE_HireMinNum;
            sqlcmd.Parameters.Add("@TE_Method", SqlDbType.VarChar, 20).Value = XGGRQZ.TE_Method;
            sqlcmd.Parameters.Add("@TE_HireContent", SqlDbType.VarChar, 500).Value = XGGRQZ.TE_HireContent;
            sqlcmd.Parameters.Add("@TE_School", SqlDbType.VarChar, 50).Value = XGGRQZ.TE_School;
            sqlcmd.Parameters.Add("@TE_Park", SqlDbType.VarChar, 50).Value = XGGRQZ.TE_Park;
            sqlcmd.Parameters.Add("@TE_Ground", SqlDbType.VarChar, 50).Value = XGGRQZ.TE_Ground;
            sqlcmd.Parameters.Add("@TE_Bus", SqlDbType.VarChar, 50).Value = XGGRQZ.TE_Bus;
            sqlcmd.Parameters.Add("@TE_Street", SqlDbType.VarChar, 50).Value = XGGRQZ.TE_Street;
            sqlcmd.Parameters.Add("@TE_PinYin", SqlDbType.VarChar, 50).Value = XGGRQZ.TE_PinYin;
            sqlcmd.Parameters.Add("@TE_ShortPinYin", SqlDbType.VarChar, 20).Value = XGGRQZ.TE_ShortPinYin;
            sqlcmd.Parameters.Add("@TE_Type", SqlDbType.VarChar, 50).Value = XGGRQZ.TE_Type;
            sqlcmd.Parameters.Add("@TE_IsHeZu", SqlDbType.VarChar, 50).Value = XGGRQZ.TE_IsHeZu;
            sqlcmd.Parameters.Add("@TE_IsHavePicture", SqlDbType.Bit).Value = XGGRQZ.TE_IsHavePicture;
            // TE_LastModifyTime is a DateTime. A default DateTime (year 1) is below SQL Server's
            // datetime range, which would make ExecuteNonQuery throw and land in the catch below.
            sqlcmd.Parameters.Add("@TE_LastModifyTime", SqlDbType.DateTime).Value = XGGRQZ.TE_LastModifyTime;
            sqlcmd.Parameters.Add("@TE_ModifyNum", SqlDbType.Int).Value = XGGRQZ.TE_ModifyNum;
            // TE_BianHao is the only record code passed, since neither U_ID nor any numeric id is
            // sent.
            sqlcmd.Parameters.Add("@TE_BianHao", SqlDbType.VarChar, 50).Value = XGGRQZ.TE_BianHao;
            try
            {
                sqlcmd.ExecuteNonQuery();
                HttpContext.Current.Response.Write("<script>alert('房屋求租信息修改成功！');window.location='YX_ManagerBrothel.aspx';</script>");
            }
            catch (System.Exception ex)
            {
                HttpContext.Current.Response.Write("<script>alert('对数据库的操作失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            finally
            {
                sqlconn.Close();
            }
        }
        /// <summary>
        /// Forwards its 47 arguments to the XGGeRenQiuZu constructor and returns the result for
        /// YX_UpdateGeRenQZ. The timestamp arrives under the parameter name ZSTE_LastModifyTime and
        /// is passed as the constructor's 46th argument, just before TE_ModifyNum.
        /// </summary>
        public XGGeRenQiuZu FuZhiXGGeRenQiuZu(string TE_BianHao, string TE_SmallArea, bool TE_SmallAreaMust, int Area_ID, bool Area_IDMust, string TE_HouseType, bool TE_IDMust, int TE_HouseHoldA, int TE_HouseOfficeA, int TE_HouseHoldB, int TE_HouseOfficeB, bool TE_HOMust, int TE_SizeMin, int TE_SizeMax, bool TE_SizeMust, int TE_FloorMin, int TE_FloorMax, bool TE_FloorMust, string TE_HouseUse, bool TE_HouseUseMust, string TE_HouseFoward, bool TE_ForwardMust, string TE_RepairDegree, bool TE_RepairDegreeMust, string TE_Infrastructure, string TE_HouseInfrastructure, bool TE_InfrastructureMust, bool TE_HouseInfrastructureMust, int TE_HireMin, int TE_HireMax, bool TE_HirePriceMust, int TE_Validity, string TE_HireMinNum, string TE_Method, string TE_HireContent, string TE_School, string TE_Park, string TE_Ground, string TE_Bus, string TE_Street, string TE_PinYin, string TE_ShortPinYin, string TE_Type, string TE_IsHeZu, bool TE_IsHavePicture, DateTime ZSTE_LastModifyTime, int TE_ModifyNum)
        {
            XGGeRenQiuZu XGGRQZ = null;
            XGGRQZ = new XGGeRenQiuZu(TE_BianHao, TE_SmallArea, TE_SmallAreaMust, Area_ID, Area_IDMust, TE_HouseType, TE_IDMust, TE_HouseHoldA, TE_HouseOfficeA, TE_HouseHoldB, TE_HouseOfficeB, TE_HOMust, TE_SizeMin, TE_SizeMax, TE_SizeMust, TE_FloorMin, TE_FloorMax, TE_FloorMust, TE_HouseUse, TE_HouseUseMust, TE_HouseFoward, TE_ForwardMust, TE_RepairDegree, TE_RepairDegreeMust, TE_Infrastructure, TE_HouseInfrastructure, TE_InfrastructureMust, TE_HouseInfrastructureMust, TE_HireMin, TE_HireMax, TE_HirePriceMust, TE_Validity, TE_HireMinNum, TE_Method, TE_HireContent, TE_School, TE_Park, TE_Ground, TE_Bus, TE_Street, TE_PinYin, TE_ShortPinYin, TE_Type, TE_IsHeZu, TE_IsHavePicture, ZSTE_LastModifyTime, TE_ModifyNum);
            return XGGRQZ;
        }

        /// <summary>
        /// Inserts one purchase-wanted record. As with the rental-wanted insert, the full command
        /// is built before publishCheck is asked about YX_QiuGou. True runs the procedure and moves
        /// to YX_ManagerRequestSale.aspx; false shows the ShowMsg error page. Criteria again come
        /// as values or ranges followed by a *Must flag, for example CS_PriceMin, CS_PriceMax and
        /// CS_PriceMust.
        /// </summary>
        public void YX_InsertGerenQiuGou(FBGeRenQiuGou FBGRQG)
        {
            SqlConnection sqlconn = new SqlConnection(YXSQL.SQLConnString);//创建连接数据库对象
            try
            {
                sqlconn.Open();
            }
            catch (System.Exception ex)
            {
                // Open failures are reported with a fixed text and no exception details, and the
                // method goes on to build the command anyway.
                HttpContext.Current.Response.Write("<script>alert('打开数据库连接失败！');</script>");
            }
            SqlCommand sqlcmd = new SqlCommand("YX_InsertQiuGou", sqlconn);//创建一个sqleCommand对象
            sqlcmd.CommandType = CommandType.StoredProcedure;
            sqlcmd.Parameters.Add("@U_ID", SqlDbType.Int).Value = FBGRQG.U_ID;
            sqlcmd.Parameters.Add("@U_Name", SqlDbType.VarChar, 50).Value = FBGRQG.U_Name;
            sqlcmd.Parameters.Add("@CS_BianHao", SqlDbType.VarChar, 50).Value = FBGRQG.CS_BianHao;
            sqlcmd.Parameters.Add("@CS_CityName", SqlDbType.VarChar, 20).Value = FBGRQG.CS_CityName;
            sqlcmd.Parameters.Add("@CS_XiaoQuDZ", SqlDbType.VarChar, 50).Value = FBGRQG.CS_XiaoQuDZ;
            // The parameter is spelled CS_SmoallAreaMust to match the model property, and the
            // procedure's parameter must carry the same spelling.
            sqlcmd.Parameters.Add("@CS_SmoallAreaMust", SqlDbType.Bit).Value = FBGRQG.CS_SmoallAreaMust;
            sqlcmd.Parameters.Add("@Area_ID", SqlDbType.Int).Value = FBGRQG.Area_ID;
            sqlcmd.Parameters.Add("@CS_AreaMust", SqlDbType.Bit).Value = FBGRQG.CS_AreaMust;
            sqlcmd.Parameters.Add("@CS_SizeMin", SqlDbType.Int).Value = FBGRQG.CS_SizeMin;
            sqlcmd.Parameters.Add("@CS_SizeMax", SqlDbType.Int).Value = FBGRQG.CS_SizeMax;
            sqlcmd.Parameters.Add("@CS_SizeMust", SqlDbType.Bit).Value = FBGRQG.CS_SizeMust;
            // Prices are ints here, while the sale listing sends a decimal House_InputPrice. A
            // fractional price therefore cannot be expressed through this method.
            sqlcmd.Parameters.Add("@CS_PriceMin", SqlDbType.Int).Value = FBGRQG.CS_PriceMin;
            sqlcmd.Parameters.Add("@CS_PriceMax", SqlDbType.Int).Value = FBGRQG.CS_PriceMax;
            sqlcmd.Parameters.Add("@CS_PriceMust", SqlDbType.Bit).Value = FBGRQG.CS_PriceMust;
            // CS_RoomNum1 with CS_RoomOffice1 and CS_RoomNum2 with CS_RoomOffice2 form two
            // RoomNum/RoomOffice pairs sharing the single CS_ROMust flag.
            sqlcmd.Parameters.Add("@CS_RoomNum1", SqlDbType.Int).Value = FBGRQG.CS_RoomNum1;
            sqlcmd.Parameters.Add("@CS_RoomOffice1", SqlDbType.Int).Value = FBGRQG.CS_RoomOffice1;
            sqlcmd.Parameters.Add("@CS_RoomNum2", SqlDbType.Int).Value = FBGRQG.CS_RoomNum2;
            sqlcmd.Parameters.Add("@CS_RoomOffice2", SqlDbType.Int).Value = FBGRQG.CS_RoomOffice2;
            sqlcmd.Parameters.Add("@CS_ROMust", SqlDbType.Bit).Value = FBGRQG.CS_ROMust;
            sqlcmd.Parameters.Add("@CS_HouseType", SqlDbType.VarChar, 20).Value = FBGRQG.CS_HouseType;
            sqlcmd.Parameters.Add("@CS_HouseTypeMust", SqlDbType.Bit).Value = FBGRQG.CS_HouseTypeMust;
            sqlcmd.Parameters.Add("@CS_Use", SqlDbType.VarChar, 50).Value = FBGRQG.CS_Use;
            sqlcmd.Parameters.Add("@CS_HouseUseMust", SqlDbType.Bit).Value = FBGRQG.CS_HouseUseMust;
            sqlcmd.Parameters.Add("@CS_FloorMin", SqlDbType.Int).Value = FBGRQG.CS_FloorMin;
            sqlcmd.Parameters.Add("@CS_FloorMax", SqlDbType.Int).Value = FBGRQG.CS_FloorMax;
            sqlcmd.Parameters.Add("@CS_FloorMust", SqlDbType.Bit).Value = FBGRQG.CS_FloorMust;
            sqlcmd.Parameters.Add("@CS_Forward", SqlDbType.VarChar, 50).Value = FBGRQG.CS_Forward;
            sqlcmd.Parameters.Add("@CS_ForwardMust", SqlDbType.Bit).Value = FBGRQG.CS_ForwardMust;
            sqlcmd.Parameters.Add("@CS_RepairDegree", SqlDbType.VarChar, 50).Value = FBGRQG.CS_RepairDegree;
            sqlcmd.Parameters.Add("@CS_RepairDegreeMust", SqlDbType.Bit).Value = FBGRQG.CS_RepairDegreeMust;
            sqlcmd.Parameters.Add("@CS_Right", SqlDbType.VarChar, 50).Value = FBGRQG.CS_Right;
            sqlcmd.Parameters.Add("@CS_RightMust", SqlDbType.Bit).Value = FBGRQG.CS_RightMust;
            sqlcmd.Parameters.Add("@CS_NearSchool", SqlDbType.VarChar, 50).Value = FBGRQG.CS_NearSchool;
            sqlcmd.Parameters.Add("@CS_NearPark", SqlDbType.VarChar, 50).Value = FBGRQG.CS_NearPark;
            sqlcmd.Parameters.Add("@CS_NearGround", SqlDbType.VarChar, 50).Value = FBGRQG.CS_NearGround;
            sqlcmd.Parameters.Add("@CS_NearBus", SqlDbType.VarChar, 50).Value = FBGRQG.CS_NearBus;
            sqlcmd.Parameters.Add("@CS_NearStreet", SqlDbType.VarChar, 50).Value = FBGRQG.CS_NearStreet;
            sqlcmd.Parameters.Add("@CS_NearMust", SqlDbType.Bit).Value = FBGRQG.CS_NearMust;
            sqlcmd.Parameters.Add("@CS_BuildYear", SqlDbType.Int).Value = FBGRQG.CS_BuildYear;
            sqlcmd.Parameters.Add("@CS_BuildYearMust", SqlDbType.Bit).Value = FBGRQG.CS_BuildYearMust;
            sqlcmd.Parameters.Add("@CS_Other", SqlDbType.VarChar, 500).Value = FBGRQG.CS_Other;
            sqlcmd.Parameters.Add("@CS_PublishDay", SqlDbType.Int).Value = FBGRQG.CS_PublishDay;
            sqlcmd.Parameters.Add("@CS_PinYin", SqlDbType.VarChar, 50).Value = FBGRQG.CS_PinYin;
            // CS_ShortPinYin allows 50 characters, whereas the rental and sale methods cap their
            // short pinyin at 20.
            sqlcmd.Parameters.Add("@CS_ShortPinYin", SqlDbType.VarChar, 50).Value = FBGRQG.CS_ShortPinYin;
            sqlcmd.Parameters.Add("@CS_Type", SqlDbType.VarChar, 50).Value = FBGRQG.CS_Type;
            // CS_PublisIP keeps that spelling and is sent only on insert; the update has no such
            // parameter.
            sqlcmd.Parameters.Add("@CS_PublisIP", SqlDbType.VarChar, 20).Value = FBGRQG.CS_PublisIP;

            BindGridView bindgdrv = new BindGridView();
            if (bindgdrv.publishCheck("YX_QiuGou"))
            {
                try
                {
                    sqlcmd.ExecuteNonQuery();
                    HttpContext.Current.Response.Write("<script>alert('房屋求购信息发布成功！');window.location='YX_ManagerRequestSale.aspx';</script>");
                }
                catch (System.Exception ex)
                {
                    // This catch does not show ex.Message, so the user sees only a fixed text and
                    // the exception itself is discarded.
                    HttpContext.Current.Response.Write("<script>alert('向数据库中添加房屋求购信息时失败！');</script>");
                }
                finally
                {
                    sqlconn.Close();
                }
            }
            else
                ShowMsg.ShowErrMessage("对不起，测试版本限制所有用户求购信息最多可以添加的数据总量为50条，如果您要想投入商业使用，请联系购买正版！联系电话：000-00000000。官方网站：http://house.example",
                    "YX_ManagerRequestSale.aspx", 1);
            
        }
        /// <summary>
        /// Forwards 46 arguments to the FBGeRenQiuGou constructor, in the same order that
        /// YX_InsertGerenQiuGou adds its parameters, and returns the new object without validation.
        /// </summary>
        public FBGeRenQiuGou FuZhiGeRenQiuGou(int U_ID, string U_Name, string CS_BianHao, string CS_CityName, string CS_XiaoQuDZ, bool CS_SmoallAreaMust, int Area_ID, bool CS_AreaMust, int CS_SizeMin, int CS_SizeMax, bool CS_SizeMust, int CS_PriceMin, int CS_PriceMax, bool CS_PriceMust, int CS_RoomNum1, int CS_RoomOffice1, int CS_RoomNum2, int CS_RoomOffice2, bool CS_ROMust, string CS_HouseType, bool CS_HouseTypeMust, string CS_Use, bool CS_HouseUseMust, int CS_FloorMin, int CS_FloorMax, bool CS_FloorMust, string CS_Forward, bool CS_ForwardMust, string CS_RepairDegree, bool CS_RepairDegreeMust, string CS_Right, bool CS_RightMust, string CS_NearSchool, string CS_NearPark, string CS_NearGround, string CS_NearBus, string CS_NearStreet, bool CS_NearMust, int CS_BuildYear, bool CS_BuildYearMust, string CS_Other, int CS_PublishDay, string CS_PinYin, string CS_ShortPinYin, string CS_Type, string CS_PublisIP)
        {
            FBGeRenQiuGou FBGRQG = null;
            FBGRQG = new FBGeRenQiuGou(U_ID, U_Name, CS_BianHao, CS_CityName, CS_XiaoQuDZ, CS_SmoallAreaMust, Area_ID, CS_AreaMust, CS_SizeMin, CS_SizeMax, CS_SizeMust, CS_PriceMin, CS_PriceMax, CS_PriceMust, CS_RoomNum1, CS_RoomOffice1, CS_RoomNum2, CS_RoomOffice2, CS_ROMust, CS_HouseType, CS_HouseTypeMust, CS_Use, CS_HouseUseMust, CS_FloorMin, CS_FloorMax, CS_FloorMust, CS_Forward, CS_ForwardMust, CS_RepairDegree, CS_RepairDegreeMust, CS_Right, CS_RightMust, CS_NearSchool, CS_NearPark, CS_NearGround, CS_NearBus, CS_NearStreet, CS_NearMust, CS_BuildYear, CS_BuildYearMust, CS_Other, CS_PublishDay, CS_PinYin, CS_ShortPinYin, CS_Type, CS_PublisIP);
            return FBGRQG;
        }

        /// <summary>
        /// Updates a purchase-wanted record. Like YX_InsertGeRenCZ, it reads the connection string
        /// from the "cylaRex" configuration entry instead of YXSQL.SQLConnString. It sends
        /// CS_BianHao last, together with the edited criteria, CS_lastModifyTime and CS_ModifyNum.
        /// It does not send U_ID, U_Name, CS_CityName, CS_Type or CS_PublisIP. No publishCheck
        /// applies, and success moves to YX_ManagerRequestSale.aspx.
        /// </summary>
        public void YX_UpdateGerenQiuGou(XGGeRenQiuGou XGGRQG)
        {
            // ConnectionStrings["cylaRex"] is read outside any try, so a missing entry throws
            // NullReferenceException straight to the caller with no alert.
            SqlConnection sqlconn = new SqlConnection(ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);//创建连接数据库对象，使用ConfigurationManager(web.config)里面的连接字符串
            try
            {
                sqlconn.Open();
            }
            catch (System.Exception ex)
            {
                HttpContext.Current.Response.Write("<script>alert('打开数据库连接失败！');</script>");
            }
            SqlCommand sqlcmd = new SqlCommand("YX_UpdateQiuGou", sqlconn);//创建一个sqleCommand对象
            sqlcmd.CommandType = CommandType.StoredProcedure;
            sqlcmd.Parameters.Add("@CS_XiaoQuDZ", SqlDbType.VarChar, 50).Value = XGGRQG.CS_XiaoQuDZ;
            sqlcmd.Parameters.Add("@CS_SmoallAreaMust", SqlDbType.Bit).Value = XGGRQG.CS_SmoallAreaMust;
            sqlcmd.Parameters.Add("@Area_ID", SqlDbType.Int).Value = XGGRQG.Area_ID;
            sqlcmd.Parameters.Add("@CS_AreaMust", SqlDbType.Bit).Value = XGGRQG.CS_AreaMust;
            sqlcmd.Parameters.Add("@CS_SizeMin", SqlDbType.Int).Value = XGGRQG.CS_SizeMin;
            sqlcmd.Parameters.Add("@CS_SizeMax", SqlDbType.Int).Value = XGGRQG.CS_SizeMax;
            sqlcmd.Parameters.Add("@CS_SizeMust", SqlDbType.Bit).Value = XGGRQG.CS_SizeMust;
            sqlcmd.Parameters.Add("@CS_PriceMin", SqlDbType.Int).Value = XGGRQG.CS_PriceMin;
            sqlcmd.Parameters.Add("@CS_PriceMax", SqlDbType.Int).Value = XGGRQG.CS_PriceMax;
            sqlcmd.Parameters.Add("@CS_PriceMust", SqlDbType.Bit).Value = XGGRQG.CS_PriceMust;
            sqlcmd.Parameters.Add("@CS_RoomNum1", SqlDbType.Int).Value = XGGRQG.CS_RoomNum1;
            sqlcmd.Parameters.Add("@CS_RoomOffice1", SqlDbType.Int).Value = XGGRQG.CS_RoomOffice1;
            sqlcmd.Parameters.Add("@CS_RoomNum2", SqlDbType.Int).Value = XGGRQG.CS_RoomNum2;
            sqlcmd.Parameters.Add("@CS_RoomOffice2", SqlDbType.Int).Value = XGGRQG.CS_RoomOffice2;
            sqlcmd.Parameters.Add("@CS_ROMust", SqlDbType.Bit).Value = XGGRQG.CS_ROMust;
            sqlcmd.Parameters.Add("@CS_HouseType", SqlDbType.VarChar, 20).Value = XGGRQG.CS_HouseType;
            sqlcmd.Parameters.Add("@CS_HouseTypeMust", SqlDbType.Bit).Value = XGGRQG.CS_HouseTypeMust;
            sqlcmd.Parameters.Add("@CS_Use", SqlDbType.VarChar, 50).Value = XGGRQG.CS_Use;
            sqlcmd.Parameters.Add("@CS_HouseUseMust", SqlDbType.Bit).Value = XGGRQG.CS_HouseUseMust;
            sqlcmd.Parameters.Add("@CS_FloorMin", SqlDbType.Int).Value = XGGRQG.CS_FloorMin;
            sqlcmd.Parameters.Add("@CS_FloorMax", SqlDbType.Int).Value = XGGRQG.CS_FloorMax;
            sqlcmd.Parameters.Add("@CS_FloorMust", SqlDbType.Bit).Value = XGGRQG.CS_FloorMust;
            sqlcmd.Parameters.Add("@CS_Forward", SqlDbType.VarChar, 50).Value = XGGRQG.CS_Forward;
            sqlcmd.Parameters.Add("@CS_ForwardMust", SqlDbType.Bit).Value = XGGRQG.CS_ForwardMust;
            sqlcmd.Parameters.Add("@CS_RepairDegree", SqlDbType.VarChar, 50).Value = XGGRQG.CS_RepairDegree;
            sqlcmd.Parameters.Add("@CS_RepairDegreeMust", SqlDbType.Bit).Value = XGGRQG.CS_RepairDegreeMust;
            sqlcmd.Parameters.Add("@CS_Right", SqlDbType.VarChar, 50).Value = XGGRQG.CS_Right;
            sqlcmd.Parameters.Add("@CS_RightMust", SqlDbType.Bit).Value = XGGRQG.CS_RightMust;
            sqlcmd.Parameters.Add("@CS_NearSchool", SqlDbType.VarChar, 50).Value = XGGRQG.CS_NearSchool;
            sqlcmd.Parameters.Add("@CS_NearPark", SqlDbType.VarChar, 50).Value = XGGRQG.CS_NearPark;
            sqlcmd.Parameters.Add("@CS_NearGround", SqlDbType.VarChar, 50).Value = XGGRQG.CS_NearGround;
            sqlcmd.Parameters.Add("@CS_NearBus", SqlDbType.VarChar, 50).Value = XGGRQG.CS_NearBus;
            sqlcmd.Parameters.Add("@CS_NearStreet", SqlDbType.VarChar, 50).Value = XGGRQG.CS_NearStreet;
            sqlcmd.Parameters.Add("@CS_NearMust", SqlDbType.Bit).Value = XGGRQG.CS_NearMust;
            sqlcmd.Parameters.Add("@CS_BuildYear", SqlDbType.Int).Value = XGGRQG.CS_BuildYear;
            sqlcmd.Parameters.Add("@CS_BuildYearMust", SqlDbType.Bit).Value = XGGRQG.CS_BuildYearMust;
            sqlcmd.Parameters.Add("@CS_Other", SqlDbType.VarChar, 500).Value = XGGRQG.CS_Other;
            sqlcmd.Parameters.Add("@CS_PublishDay", SqlDbType.Int).Value = XGGRQG.CS_PublishDay;
            sqlcmd.Parameters.Add("@CS_PinYin", SqlDbType.VarChar, 50).Value = XGGRQG.CS_PinYin;
            sqlcmd.Parameters.Add("@CS_ShortPinYin", SqlDbType.VarChar, 50).Value = XGGRQG.CS_ShortPinYin;
            // CS_lastModifyTime keeps its lower-case l. Like the other DateTime parameters, it
            // must lie within SQL Server's datetime range or ExecuteNonQuery throws.
            sqlcmd.Parameters.Add("@CS_lastModifyTime", SqlDbType.DateTime).Value = XGGRQG.CS_lastModifyTime;
            sqlcmd.Parameters.Add("@CS_ModifyNum", SqlDbType.Int).Value = XGGRQG.CS_ModifyNum;
            sqlcmd.Parameters.Add("@CS_BianHao", SqlDbType.VarChar, 50).Value = XGGRQG.CS_BianHao;
            try
            {
                sqlcmd.ExecuteNonQuery();
                HttpContext.Current.Response.Write("<script>alert('房屋求购信息修改成功！');window.location='YX_ManagerRequestSale.aspx';</script>");
            }
            catch (System.Exception ex)
            {
                // The failure alert carries the exception message. No redirect is written, so the
                // user stays on the current page.
                HttpContext.Current.Response.Write("<script>alert('修改数据库中的房屋求购信息时失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            finally
            {
                sqlconn.Close();
            }
        }

        /// <summary>
        /// Forwards 43 arguments to the XGGeRenQiuGou constructor and returns it for
        /// YX_UpdateGerenQiuGou. The last two arguments, CS_lastModifyTime and CS_ModifyNum, are
        /// set by the caller.
        /// </summary>
        public XGGeRenQiuGou FuZhiXGGRQG(string CS_BianHao, string CS_XiaoQuDZ, bool CS_SmoallAreaMust, int Area_ID, bool CS_AreaMust, int CS_SizeMin, int CS_SizeMax, bool CS_SizeMust, int CS_PriceMin, int CS_PriceMax, bool CS_PriceMust, int CS_RoomNum1, int CS_RoomOffice1, int CS_RoomNum2, int CS_RoomOffice2, bool CS_ROMust, string CS_HouseType, bool CS_HouseTypeMust, string CS_Use, bool CS_HouseUseMust, int CS_FloorMin, int CS_FloorMax, bool CS_FloorMust, string CS_Forward, bool CS_ForwardMust, string CS_RepairDegree, bool CS_RepairDegreeMust, string CS_Right, bool CS_RightMust, string CS_NearSchool, string CS_NearPark, string CS_NearGround, string CS_NearBus, string CS_NearStreet, bool CS_NearMust, int CS_BuildYear, bool CS_BuildYearMust, string CS_Other, int CS_PublishDay, string CS_PinYin, string CS_ShortPinYin, DateTime CS_lastModifyTime, int CS_ModifyNum)
        {
            XGGeRenQiuGou XGGRQG = null;
            XGGRQG = new XGGeRenQiuGou(CS_BianHao, CS_XiaoQuDZ, CS_SmoallAreaMust, Area_ID, CS_AreaMust, CS_SizeMin, CS_SizeMax, CS_SizeMust, CS_PriceMin, CS_PriceMax, CS_PriceMust, CS_RoomNum1, CS_RoomOffice1, CS_RoomNum2, CS_RoomOffice2, CS_ROMust, CS_HouseType, CS_HouseTypeMust, CS_Use, CS_HouseUseMust, CS_FloorMin, CS_FloorMax, CS_FloorMust, CS_Forward, CS_ForwardMust, CS_RepairDegree, CS_RepairDegreeMust, CS_Right, CS_RightMust, CS_NearSchool, CS_NearPark, CS_NearGround, CS_NearBus, CS_NearStreet, CS_NearMust, CS_BuildYear, CS_BuildYearMust, CS_Other, CS_PublishDay, CS_PinYin, CS_ShortPinYin, CS_lastModifyTime, CS_ModifyNum); 
            return XGGRQG;
        }
        /// <summary>
        /// Forwards 48 arguments to the FBGeRenChuShou constructor, starting with House_BianHao,
        /// House_Type and House_CityName. That order differs from the order YX_InsertGeRenChuShou
        /// adds its parameters, but that method reads properties by name, so the difference has no
        /// effect.
        /// </summary>
        public FBGeRenChuShou FuZhiFBGeRenChuShou(string House_BianHao, string House_Type, string House_CityName, int U_ID, string U_Name, string House_Addrinfo, int Area_id, string House_Addressinfo, float House_Size1, float House_Size2, string House_HouseType, decimal House_InputPrice, string House_CountexPress, string House_RepaiDegree, int House_RoomNum, int House_OfficeNum, int House_WashNum, int House_YangTaiNum, string House_Use, int House_Floor, int House_TotalFloor, string House_Right, int House_BuildYear, string House_Forward, string House_Feature, string House_RoomSetting, string House_RoomFixing, string House_PouseOwnerMemo, string House_Structure, string House_ExternalWall, string House_StopCar, int House_CellCount, float House_ServicePrice, string House_ServiceexPress, string House_CloseArea, string House_Chamber, string House_School, string House_Garden, string House_Piazza, string House_Buslineinfo, string House_YiLiao, string House_CertID, int House_ReleaseDay, string House_PinYin, string House_ShortPinYin, bool House_IsHavePicture, int House_LeaveDay, string House_PublishIP)
        {
            FBGeRenChuShou FBGRCS = null;
            FBGRCS = new FBGeRenChuShou(House_BianHao, House_Type, House_CityName, U_ID, U_Name, House_Addrinfo, Area_id, House_Addressinfo, House_Size1, House_Size2, House_HouseType, House_InputPrice, House_CountexPress, House_RepaiDegree, House_RoomNum, House_OfficeNum, House_WashNum, House_YangTaiNum, House_Use, House_Floor, House_TotalFloor, House_Right, House_BuildYear, House_Forward, House_Feature, House_RoomSetting, House_RoomFixing, House_PouseOwnerMemo, House_Structure, House_ExternalWall, House_StopCar, House_CellCount, House_ServicePrice, House_ServiceexPress, House_CloseArea, House_Chamber, House_School, House_Garden, House_Piazza, House_Buslineinfo, House_YiLiao, House_CertID, House_ReleaseDay, House_PinYin, House_ShortPinYin, House_IsHavePicture, House_LeaveDay, House_PublishIP);
            return FBGRCS;
        }
        /// <summary>
        /// Inserts one sale listing. The command is fully built, then publishCheck is asked about
        /// YX_ChuShou. True runs YX_InsertChuShou and moves to YX_ManagerHouse.aspx; false shows
        /// the ShowMsg error page. House_Size1 and House_Size2 are two separate float sizes, and
        /// House_InputPrice is the one price in this class sent as SQL decimal.
        /// </summary>
        public void YX_InsertGeRenChuShou(FBGeRenChuShou FBGRCS)
        {
            SqlConnection sqlconn = new SqlConnection(YXSQL.SQLConnString);//创建连接数据库对象
            try
            {
                sqlconn.Open();
            }
            catch (System.Exception ex)
            {
                HttpContext.Current.Response.Write("<script>alert('数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            SqlCommand sqlcmd = new SqlCommand("YX_InsertChuShou", sqlconn);//创建一个sqleCommand对象
            sqlcmd.CommandType = CommandType.StoredProcedure;
            sqlcmd.Parameters.Add("@House_Type", SqlDbType.VarChar, 50).Value = FBGRCS.House_Type;
            // House_CityName is capped at 10 characters here, tighter than the 20 used for city
            // names in the wanted-listing methods. A longer name is cut to its first 10
            // characters.
            sqlcmd.Parameters.Add("@House_CityName", SqlDbType.VarChar, 10).Value = FBGRCS.House_CityName;
            sqlcmd.Parameters.Add("@U_ID", SqlDbType.Int).Value = FBGRCS.U_ID;
            sqlcmd.Parameters.Add("@U_Name", SqlDbType.VarChar, 50).Value = FBGRCS.U_Name;
            sqlcmd.Parameters.Add("@House_Addrinfo", SqlDbType.VarChar, 100).Value = FBGRCS.House_Addrinfo;
            sqlcmd.Parameters.Add("@Area_id", SqlDbType.Int).Value = FBGRCS.Area_id;
            sqlcmd.Parameters.Add("@House_Addressinfo", SqlDbType.VarChar, 100).Value = FBGRCS.House_Addressinfo;
            sqlcmd.Parameters.Add("@House_Size1", SqlDbType.Float).Value = FBGRCS.House_Size1;
            sqlcmd.Parameters.Add("@House_Size2", SqlDbType.Float).Value = FBGRCS.House_Size2;
            // House_HouseType allows only 9 characters, so a 12-character value arrives as its
            // first 9.
            sqlcmd.Parameters.Add("@House_HouseType", SqlDbType.VarChar, 9).Value = FBGRCS.House_HouseType;
            // SqlDbType.Decimal keeps House_InputPrice exact. No Precision or Scale is set, so
            // they are taken from the decimal value being sent.
            sqlcmd.Parameters.Add("@House_InputPrice", SqlDbType.Decimal).Value = FBGRCS.House_InputPrice;
            sqlcmd.Parameters.Add("@House_BianHao", SqlDbType.VarChar, 50).Value = FBGRCS.House_BianHao;
            sqlcmd.Parameters.Add("@House_CountexPress", SqlDbType.VarChar, 50).Value = FBGRCS.House_CountexPress;
            sqlcmd.Parameters.Add("@House_RepaiDegree", SqlDbType.VarChar, 50).Value = FBGRCS.House_RepaiDegree;
            sqlcmd.Parameters.Add("@House_RoomNum", SqlDbType.Int).Value = FBGRCS.House_RoomNum;
            sqlcmd.Parameters.Add("@House_OfficeNum", SqlDbType.Int).Value = FBGRCS.House_OfficeNum;
            sqlcmd.Parameters.Add("@House_WashNum", SqlDbType.Int).Value = FBGRCS.House_WashNum;
            sqlcmd.Parameters.Add("@House_YangTaiNum", SqlDbType.Int).Value = FBGRCS.House_YangTaiNum;
            // House_Use has no Size, so its full length is sent whatever it is.
            sqlcmd.Parameters.Add("@House_Use", SqlDbType.VarChar).Value = FBGRCS.House_Use;
            sqlcmd.Parameters.Add("@House_Floor", SqlDbType.Int).Value = FBGRCS.House_Floor;
            sqlcmd.Parameters.Add("@House_TotalFloor", SqlDbType.Int).Value = FBGRCS.House_TotalFloor;
            sqlcmd.Parameters.Add("@House_Right", SqlDbType.VarChar, 20).Value = FBGRCS.House_Right;
            sqlcmd.Parameters.Add("@House_BuildYear", SqlDbType.Int).Value = FBGRCS.House_BuildYear;
            sqlcmd.Parameters.Add("@House_Forward", SqlDbType.VarChar, 50).Value = FBGRCS.House_Forward;
            sqlcmd.Parameters.Add("@House_Feature", SqlDbType.VarChar, 1000).Value = FBGRCS.House_Feature;
            sqlcmd.Parameters.Add("@House_RoomSetting", SqlDbType.VarChar, 100).Value = FBGRCS.House_RoomSetting;
            sqlcmd.Parameters.Add("@House_RoomFixing", SqlDbType.VarChar, 100).Value = FBGRCS.House_RoomFixing;
            sqlcmd.Parameters.Add("@House_PouseOwnerMemo", SqlDbType.VarChar, 1000).Value = FBGRCS.House_PouseOwnerMemo;
            sqlcmd.Parameters.Add("@House_Structure", SqlDbType.VarChar, 10).Value = FBGRCS.House_Structure;
            sqlcmd.Parameters.Add("@House_ExternalWall", SqlDbType.VarChar, 10).Value = FBGRCS.House_ExternalWall;
            sqlcmd.Parameters.Add("@House_StopCar", SqlDbType.VarChar, 50).Value = FBGRCS.House_StopCar;
            // House_CellCount and the other int counts are sent as given; zero or negative values
            // are not filtered here.
            sqlcmd.Parameters.Add("@House_CellCount", SqlDbType.Int).Value = FBGRCS.House_CellCount;
            sqlcmd.Parameters.Add("@House_ServicePrice", SqlDbType.Float).Value = FBGRCS.House_ServicePrice;
            sqlcmd.Parameters.Add("@House_ServiceexPress", SqlDbType.VarChar, 50).Value = FBGRCS.House_ServiceexPress;
            sqlcmd.Parameters.Add("@House_CloseArea", SqlDbType.VarChar, 50).Value = FBGRCS.House_CloseArea;
            sqlcmd.Parameters.Add("@House_Chamber", SqlDbType.VarChar, 50).Value = FBGRCS.House_Chamber;
            sqlcmd.Parameters.Add("@House_School", SqlDbType.VarChar, 100).Value = FBGRCS.House_School;
            sqlcmd.Parameters.Add("@House_Garden", SqlDbType.VarChar, 100).Value = FBGRCS.House_Garden;
            sqlcmd.Parameters.Add("@House_Piazza", SqlDbType.VarChar, 100).Value = FBGRCS.House_Piazza;
            sqlcmd.Parameters.Add("@House_Buslineinfo", SqlDbType.VarChar, 100).Value = FBGRCS.House_Buslineinfo;
            sqlcmd.Parameters.Add("@House_YiLiao", SqlDbType.VarChar, 100).Value = FBGRCS.House_YiLiao;
            sqlcmd.Parameters.Add("@House_CertID", SqlDbType.VarChar, 50).Value = FBGRCS.House_CertID;
            // House_ReleaseDay and House_LeaveDay are plain ints. This method does not relate them
            // to each other or to any date.
            sqlcmd.Parameters.Add("@House_ReleaseDay", SqlDbType.Int).Value = FBGRCS.House_ReleaseDay;
            sqlcmd.Parameters.Add("@House_PinYin", SqlDbType.VarChar, 50).Value = FBGRCS.House_PinYin;
            sqlcmd.Parameters.Add("@House_ShortPinYin", SqlDbType.VarChar, 20).Value = FBGRCS.House_ShortPinYin;
            sqlcmd.Parameters.Add("@House_IsHavePicture", SqlDbType.Bit).Value = FBGRCS.House_IsHavePicture;
            sqlcmd.Parameters.Add("@House_LeaveDay", SqlDbType.Int).Value = FBGRCS.House_LeaveDay;
            sqlcmd.Parameters.Add("@House_PublishIP", SqlDbType.VarChar, 50).Value = FBGRCS.House_PublishIP;

            BindGridView bindgdrv = new BindGridView();
            if (bindgdrv.publishCheck("YX_ChuShou"))
            {
                try
                {
                    sqlcmd.ExecuteNonQuery();
                    // The success script moves to YX_ManagerHouse.aspx, the same page that
                    // YX_UpdateGeRenChuShou returns to.
                    HttpContext.Current.Response.Write("<script>alert('房屋出售信息发布成功！');window.location='YX_ManagerHouse.aspx';</script>");
                }
                catch (System.Exception ex)
                {
                    HttpContext.Current.Response.Write("<script>alert('对数据库的操作失败！详细信息：" + ex.Message.ToString() + "');</script>");
                }
                finally
                {
                    sqlconn.Close();
                }
            }
            else
                ShowMsg.ShowErrMessage("对不起，测试版本限制所有用户出售信息最多可以添加的数据总量为50条，如果您要想投入商业使用，请联系购买正版！联系电话：000-00000000。官方网站：http://house.example",
                    "YX_ManagerHouse.aspx", 1);
        }
        /// <summary>
        /// Forwards 44 arguments to the XGGeRenChuShou constructor. House_LastModifyTime and
        /// House_ModifyNum come last and are passed in unchanged, so the caller sets both.
        /// </summary>
        public XGGeRenChuShou FuZhiXGGeRenChuShou(string House_BianHao, string House_Addrinfo, int Area_id, string House_Addressinfo, float House_Size1, float House_Size2, string House_HouseType, decimal House_InputPrice, string House_CountexPress, string House_RepaiDegree, int House_RoomNum, int House_OfficeNum, int House_WashNum, int House_YangTaiNum, string House_Use, int House_Floor, int House_TotalFloor, string House_Right, int House_BuildYear, string House_Forward, string House_Feature, string House_RoomSetting, string House_RoomFixing, string House_PouseOwnerMemo, string House_Structure, string House_ExternalWall, string House_StopCar, int House_CellCount, float House_ServicePrice, string House_ServiceexPress, string House_CloseArea, string House_Chamber, string House_School, string House_Garden, string House_Piazza, string House_Buslineinfo, string House_YiLiao, string House_CertID, int House_ReleaseDay, string House_PinYin, string House_ShortPinYin, bool House_IsHavePicture, DateTime House_LastModifyTime, int House_ModifyNum)
        {
            XGGeRenChuShou XGGRCS = null;
            XGGRCS = new XGGeRenChuShou(House_BianHao, House_Addrinfo, Area_id, House_Addressinfo, House_Size1, House_Size2, House_HouseType, House_InputPrice, House_CountexPress, House_RepaiDegree, House_RoomNum, House_OfficeNum, House_WashNum, House_YangTaiNum, House_Use, House_Floor, House_TotalFloor, House_Right, House_BuildYear, House_Forward, House_Feature, House_RoomSetting, House_RoomFixing, House_PouseOwnerMemo, House_Structure, House_ExternalWall, House_StopCar, House_CellCount, House_ServicePrice, House_ServiceexPress, House_CloseArea, House_Chamber, House_School, House_Garden, House_Piazza, House_Buslineinfo, House_YiLiao, House_CertID, House_ReleaseDay, House_PinYin, House_ShortPinYin, House_IsHavePicture, House_LastModifyTime,  House_ModifyNum);
            return XGGRCS;
        }

        /// <summary>
        /// Updates a sale listing, sending House_BianHao first along with the editable fields.
        /// House_Type, House_CityName, U_ID, U_Name, House_LeaveDay and House_PublishIP are not
        /// sent, so this method supplies no values for them. No publishCheck applies. Success
        /// returns to YX_ManagerHouse.aspx, and failure shows the exception text.
        /// </summary>
        public void YX_UpdateGeRenChuShou(XGGeRenChuShou XGGRCS)
        {
            SqlConnection sqlconn = new SqlConnection(YXSQL.SQLConnString);//创建连接数据库对象
            try
            {
                sqlconn.Open();
            }
            catch (System.Exception ex)
            {
                HttpContext.Current.Response.Write("<script>alert('数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            SqlCommand sqlcmd = new SqlCommand("YX_UpdateChuShou", sqlconn);//创建一个sqleCommand对象
            sqlcmd.CommandType = CommandType.StoredProcedure;
            sqlcmd.Parameters.Add("@House_BianHao", SqlDbType.VarChar, 50).Value = XGGRCS.House_BianHao;
            sqlcmd.Parameters.Add("@House_Addrinfo", SqlDbType.VarChar, 100).Value = XGGRCS.House_Addrinfo;
            sqlcmd.Parameters.Add("@Area_id", SqlDbType.Int).Value = XGGRCS.Area_id;
            sqlcmd.Parameters.Add("@House_Addressinfo", SqlDbType.VarChar, 100).Value = XGGRCS.House_Addressinfo;
            sqlcmd.Parameters.Add("@House_Size1", SqlDbType.Float).Value = XGGRCS.House_Size1;
            sqlcmd.Parameters.Add("@House_Size2", SqlDbType.Float).Value = XGGRCS.House_Size2;
            sqlcmd.Parameters.Add("@House_HouseType", SqlDbType.VarChar, 9).Value = XGGRCS.House_HouseType;
            sqlcmd.Parameters.Add("@House_InputPrice", SqlDbType.Decimal).Value = XGGRCS.House_InputPrice;
            sqlcmd.Parameters.Add("@House_CountexPress", SqlDbType.VarChar, 50).Value = XGGRCS.House_CountexPress;
            sqlcmd.Parameters.Add("@House_RepaiDegree", SqlDbType.VarChar, 50).Value = XGGRCS.House_RepaiDegree;
            sqlcmd.Parameters.Add("@House_RoomNum", SqlDbType.Int).Value = XGGRCS.House_RoomNum;
            sqlcmd.Parameters.Add("@House_OfficeNum", SqlDbType.Int).Value = XGGRCS.House_OfficeNum;
            sqlcmd.Parameters.Add("@House_WashNum", SqlDbType.Int).Value = XGGRCS.House_WashNum;
            sqlcmd.Parameters.Add("@House_YangTaiNum", SqlDbType.Int).Value = XGGRCS.House_YangTaiNum;
            sqlcmd.Parameters.Add("@House_Use", SqlDbType.VarChar).Value = XGGRCS.House_Use;
            sqlcmd.Parameters.Add("@House_Floor", SqlDbType.Int).Value = XGGRCS.House_Floor;
            sqlcmd.Parameters.Add("@House_TotalFloor", SqlDbType.Int).Value = XGGRCS.House_TotalFloor;
            sqlcmd.Parameters.Add("@House_Right", SqlDbType.VarChar, 20).Value = XGGRCS.House_Right;
            sqlcmd.Parameters.Add("@House_BuildYear", SqlDbType.Int).Value = XGGRCS.House_BuildYear;
            sqlcmd.Parameters.Add("@House_Forward", SqlDbType.VarChar, 50).Value = XGGRCS.House_Forward;
            sqlcmd.Parameters.Add("@House_Feature", SqlDbType.VarChar, 1000).Value = XGGRCS.House_Feature;
            sqlcmd.Parameters.Add("@House_RoomSetting", SqlDbType.VarChar, 100).Value = XGGRCS.House_RoomSetting;
            sqlcmd.Parameters.Add("@House_RoomFixing", SqlDbType.VarChar, 100).Value = XGGRCS.House_RoomFixing;
            sqlcmd.Parameters.Add("@House_PouseOwnerMemo", SqlDbType.VarChar, 1000).Value = XGGRCS.House_PouseOwnerMemo;
            sqlcmd.Parameters.Add("@House_Structure", SqlDbType.VarChar, 10).Value = XGGRCS.House_Structure;
            sqlcmd.Parameters.Add("@House_ExternalWall", SqlDbType.VarChar, 10).Value = XGGRCS.House_ExternalWall;
            sqlcmd.Parameters.Add("@House_StopCar", SqlDbType.VarChar, 50).Value = XGGRCS.House_StopCar;
            sqlcmd.Parameters.Add("@House_CellCount", SqlDbType.Int).Value = XGGRCS.House_CellCount;
            sqlcmd.Parameters.Add("@House_ServicePrice", SqlDbType.Float).Value = XGGRCS.House_ServicePrice;
            sqlcmd.Parameters.Add("@House_ServiceexPress", SqlDbType.VarChar, 50).Value = XGGRCS.House_ServiceexPress;
            sqlcmd.Parameters.Add("@House_CloseArea", SqlDbType.VarChar, 50).Value = XGGRCS.House_CloseArea;
            sqlcmd.Parameters.Add("@House_Chamber", SqlDbType.VarChar, 50).Value = XGGRCS.House_Chamber;
            sqlcmd.Parameters.Add("@House_School", SqlDbType.VarChar, 100).Value = XGGRCS.House_School;
            sqlcmd.Parameters.Add("@House_Garden", SqlDbType.VarChar, 100).Value = XGGRCS.House_Garden;
            sqlcmd.Parameters.Add("@House_Piazza", SqlDbType.VarChar, 100).Value = XGGRCS.House_Piazza;
            sqlcmd.Parameters.Add("@House_Buslineinfo", SqlDbType.VarChar, 100).Value = XGGRCS.House_Buslineinfo;
            sqlcmd.Parameters.Add("@House_YiLiao", SqlDbType.VarChar, 100).Value = XGGRCS.House_YiLiao;
            sqlcmd.Parameters.Add("@House_CertID", SqlDbType.VarChar, 50).Value = XGGRCS.House_CertID;
            sqlcmd.Parameters.Add("@House_ReleaseDay", SqlDbType.Int).Value = XGGRCS.House_ReleaseDay;
            sqlcmd.Parameters.Add("@House_PinYin", SqlDbType.VarChar, 50).Value = XGGRCS.House_PinYin;
            sqlcmd.Parameters.Add("@House_ShortPinYin", SqlDbType.VarChar, 20).Value = XGGRCS.House_ShortPinYin;
            sqlcmd.Parameters.Add("@House_IsHavePicture", SqlDbType.Bit).Value = XGGRCS.House_IsHavePicture;
            // House_LastModifyTime must fall within SQL Server's datetime range, which starts in
            // 1753. DateTime.MinValue would make ExecuteNonQuery throw and produce the failure
            // alert.
            sqlcmd.Parameters.Add("@House_LastModifyTime", SqlDbType.DateTime).Value = XGGRCS.House_LastModifyTime;
            sqlcmd.Parameters.Add("@House_ModifyNum", SqlDbType.Int).Value = XGGRCS.House_ModifyNum;
            try
            {
                sqlcmd.ExecuteNonQuery();
                HttpContext.Current.Response.Write("<script>alert('房屋出售信息修改成功！');window.location='YX_ManagerHouse.aspx';</script>");
            }
            catch (System.Exception ex)
            {
                HttpContext.Current.Response.Write("<script>alert('对数据库的操作失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            finally
            {
                sqlconn.Close();
            }
        }

        /// <summary>
        /// Adds one address-book contact for user U_ID. There is no publishCheck, so contacts are
        /// never refused before the insert. Success writes a script that moves to
        /// YX_ManagerContract.aspx. Failure goes through ShowMsg.Show_Msg instead of a raw alert,
        /// with the exception text wrapped in single quotes.
        /// </summary>
        public void YX_InsertTongXunLu(TJGeRenTongXunLu TJGRTXL)
        {
            SqlConnection sqlconn = new SqlConnection(YXSQL.SQLConnString);//创建连接数据库对象
            try
            {
                sqlconn.Open();
            }
            catch (System.Exception ex)
            {
                HttpContext.Current.Response.Write("<script>alert('数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            SqlCommand sqlcmd = new SqlCommand("YX_InsertTongXunLu", sqlconn);//创建一个sqleCommand对象

            sqlcmd.CommandType = CommandType.StoredProcedure;
            sqlcmd.Parameters.Add("@U_ID", SqlDbType.Int).Value = TJGRTXL.U_ID;
            sqlcmd.Parameters.Add("U_Name", SqlDbType.VarChar, 50).Value = TJGRTXL.U_Name;
            sqlcmd.Parameters.Add("@U_Type", SqlDbType.VarChar, 20).Value = TJGRTXL.U_Type;
            sqlcmd.Parameters.Add("@LA_Name", SqlDbType.VarChar, 20).Value = TJGRTXL.LA_Name;
            // LA_IDCard is capped at 18 characters and LA_Sex at 2. The update sends LA_Sex with a
            // cap of 20, so the insert cuts a value that the update would keep whole.
            sqlcmd.Parameters.Add("@LA_IDCard", SqlDbType.VarChar, 18).Value = TJGRTXL.LA_IDCard;
            sqlcmd.Parameters.Add("@LA_CityName", SqlDbType.VarChar, 50).Value = TJGRTXL.LA_CityName;
            sqlcmd.Parameters.Add("@LA_Sex", SqlDbType.VarChar, 2).Value = TJGRTXL.LA_Sex;
            sqlcmd.Parameters.Add("@LA_CompanyName", SqlDbType.VarChar, 50).Value = TJGRTXL.LA_CompanyName;
            sqlcmd.Parameters.Add("@LA_CompanyPart", SqlDbType.VarChar, 50).Value = TJGRTXL.LA_CompanyPart;
            sqlcmd.Parameters.Add("@LA_Duty", SqlDbType.VarChar, 50).Value = TJGRTXL.LA_Duty;
            sqlcmd.Parameters.Add("@LA_Type", SqlDbType.VarChar, 10).Value = TJGRTXL.LA_Type;
            // All four phone and fax numbers are capped at 13 characters, so a longer string, such
            // as one with spaces and an area code, is cut to 13.
            sqlcmd.Parameters.Add("@LA_MobilePhone", SqlDbType.VarChar, 13).Value = TJGRTXL.LA_MobilePhone;
            sqlcmd.Parameters.Add("@LA_WorkPhone", SqlDbType.VarChar, 13).Value = TJGRTXL.LA_WorkPhone;
            sqlcmd.Parameters.Add("@LA_HomePhone", SqlDbType.VarChar, 13).Value = TJGRTXL.LA_HomePhone;
            sqlcmd.Parameters.Add("@LA_Fax", SqlDbType.VarChar, 13).Value = TJGRTXL.LA_Fax;
            sqlcmd.Parameters.Add("@LA_Email", SqlDbType.VarChar, 50).Value = TJGRTXL.LA_Email;
            sqlcmd.Parameters.Add("@LA_Address", SqlDbType.VarChar, 100).Value = TJGRTXL.LA_Address;
            sqlcmd.Parameters.Add("@LA_QQ", SqlDbType.VarChar, 10).Value = TJGRTXL.LA_QQ;
            sqlcmd.Parameters.Add("@LA_MSN", SqlDbType.VarChar, 50).Value = TJGRTXL.LA_MSN;
            sqlcmd.Parameters.Add("@LA_Blog", SqlDbType.VarChar, 100).Value = TJGRTXL.LA_Blog;
            sqlcmd.Parameters.Add("@LA_Content", SqlDbType.VarChar, 2000).Value = TJGRTXL.LA_Content;
            sqlcmd.Parameters.Add("@LA_IP", SqlDbType.VarChar, 20).Value = TJGRTXL.LA_IP;
            // LA_OrderBy is a plain int passed through; this method does not make it unique or
            // sequential.
            sqlcmd.Parameters.Add("@LA_OrderBy", SqlDbType.Int).Value = TJGRTXL.LA_OrderBy;
            try
            {
                sqlcmd.ExecuteNonQuery();
                // This success script sets window.location.href instead of window.location, with
                // the same effect of loading YX_ManagerContract.aspx.
                HttpContext.Current.Response.Write("<script>alert('添加联系人信息成功!');window.location.href='YX_ManagerContract.aspx'</script>");
            }
            catch (Exception ex)
            {
                // Show_Msg gets only the message text and no target page, so no redirect follows a
                // failure.
                ShowMsg.Show_Msg("对数据库的操作发生错误，请重试！详细信息：'" + ex.Message.ToString() + "'");
            }
            finally
            {
                sqlconn.Close();
            }
        }                                            
        /// <summary>
        /// Forwards 23 arguments to the TJGeRenTongXunLu constructor for YX_InsertTongXunLu, with
        /// LA_IP and LA_OrderBy last, and returns the new object unchecked.
        /// </summary>
        public TJGeRenTongXunLu FuZhiTJGeRenTongXunLu(int U_ID, string U_Name, string U_Type, string LA_Name, string LA_IDCard, string LA_CityName, string LA_Sex, string LA_CompanyName, string LA_CompanyPart, string LA_Duty, string LA_Type, string LA_MobilePhone, string LA_WorkPhone, string LA_HomePhone, string LA_Fax, string LA_Email, string LA_Address, string LA_QQ, string LA_MSN, string LA_Blog, string LA_Content, string LA_IP, int LA_OrderBy)
        {
            TJGeRenTongXunLu TJGRTXL = null;
            TJGRTXL = new TJGeRenTongXunLu(U_ID, U_Name, U_Type, LA_Name, LA_IDCard, LA_CityName, LA_Sex, LA_CompanyName, LA_CompanyPart, LA_Duty, LA_Type, LA_MobilePhone, LA_WorkPhone, LA_HomePhone, LA_Fax, LA_Email, LA_Address, LA_QQ, LA_MSN, LA_Blog, LA_Content, LA_IP, LA_OrderBy);
            return TJGRTXL;
        }
        /// <summary>
        /// Updates an address-book contact, sending LA_ID, an int, as its only id. U_ID, U_Name,
        /// U_Type and LA_IP are not sent. Both outcomes go through ShowMsg: ShowSucMessage with
        /// YX_ManagerContract.aspx on success, and Show_Msg with the exception text on failure.
        /// </summary>
        public void YX_UpdateTongXunLu(XGGeRenTongXunLu XGGRTXL)
        {
            SqlConnection sqlconn = new SqlConnection(YXSQL.SQLConnString);//创建连接数据库对象
            try
            {
                sqlconn.Open();
            }
            catch (System.Exception ex)
            {
                HttpContext.Current.Response.Write("<script>alert('数据库连接失败！详细信息：" + ex.Message.ToString() + "');</script>");
            }
            SqlCommand sqlcmd = new SqlCommand("YX_UpdateTongXunLu", sqlconn);//创建一个sqleCommand对象
            sqlcmd.CommandType = CommandType.StoredProcedure;
            sqlcmd.Parameters.Add("@LA_ID", SqlDbType.Int).Value = XGGRTXL.LA_ID;
            sqlcmd.Parameters.Add("@LA_Name", SqlDbType.VarChar, 20).Value = XGGRTXL.LA_Name;
            sqlcmd.Parameters.Add("@LA_IDCard", SqlDbType.VarChar, 18).Value = XGGRTXL.LA_IDCard;
            sqlcmd.Parameters.Add("@LA_CityName", SqlDbType.VarChar, 50).Value = XGGRTXL.LA_CityName;
            // LA_Sex is capped at 20 characters here, against 2 in the insert.
            sqlcmd.Parameters.Add("@LA_Sex", SqlDbType.VarChar, 20).Value = XGGRTXL.LA_Sex;
            sqlcmd.Parameters.Add("@LA_CompanyName", SqlDbType.VarChar, 50).Value = XGGRTXL.LA_CompanyName;
            sqlcmd.Parameters.Add("@LA_CompanyPart", SqlDbType.VarChar, 50).Value = XGGRTXL.LA_CompanyPart;
            sqlcmd.Parameters.Add("@LA_Duty", SqlDbType.VarChar, 50).Value = XGGRTXL.LA_Duty;
            sqlcmd.Parameters.Add("@LA_Type", SqlDbType.VarChar, 10).Value = XGGRTXL.LA_Type;
            sqlcmd.Parameters.Add("@LA_MobilePhone", SqlDbType.VarChar, 13).Value = XGGRTXL.LA_MobilePhone;
            sqlcmd.Parameters.Add("@LA_WorkPhone", SqlDbType.VarChar, 13).Value = XGGRTXL.LA_WorkPhone;
            sqlcmd.Parameters.Add("@LA_HomePhone", SqlDbType.VarChar, 13).Value = XGGRTXL.LA_HomePhone;
            sqlcmd.Parameters.Add("@LA_Fax", SqlDbType.VarChar, 13).Value = XGGRTXL.LA_Fax;
            sqlcmd.Parameters.Add("@LA_Email", SqlDbType.VarChar, 50).Value = XGGRTXL.LA_Email;
            sqlcmd.Parameters.Add("@LA_Address", SqlDbType.VarChar, 100).Value = XGGRTXL.LA_Address;
            sqlcmd.Parameters.Add("@LA_QQ", SqlDbType.VarChar, 10).Value = XGGRTXL.LA_QQ;
            sqlcmd.Parameters.Add("@LA_MSN", SqlDbType.VarChar, 50).Value = XGGRTXL.LA_MSN;
            sqlcmd.Parameters.Add("@LA_Blog", SqlDbType.VarChar, 100).Value = XGGRTXL.LA_Blog;
            sqlcmd.Parameters.Add("@LA_Content", SqlDbType.VarChar, 2000).Value = XGGRTXL.LA_Content;
            // LA_LastModifyTime and LA_ModifyNum come from the caller through
            // FuZhiXGGeRenTongXunLu; this method neither sets nor increments them.
            sqlcmd.Parameters.Add("@LA_LastModifyTime", SqlDbType.DateTime).Value = XGGRTXL.LA_LastModifyTime;
            sqlcmd.Parameters.Add("@LA_ModifyNum", SqlDbType.Int).Value = XGGRTXL.LA_ModifyNum;
            sqlcmd.Parameters.Add("@LA_OrderBy", SqlDbType.Int).Value = XGGRTXL.LA_OrderBy;
            try
            {
                sqlcmd.ExecuteNonQuery();
                // ShowSucMessage gets the success text, the page YX_ManagerContract.aspx and 1,
                // the same shape of arguments the listing inserts give ShowErrMessage.
                ShowMsg.ShowSucMessage("修改联系人信息成功!", "YX_ManagerContract.aspx", 1);
            }
            catch (Exception ex)
            {
                // The failure text includes the exception message, and no page is given, so no
                // redirect follows.
                ShowMsg.Show_Msg("对数据库的操作发生错误，请重试！详细信息：" + ex.Message.ToString() + "");
            }
            finally
            {
                sqlconn.Close();
            }
        }
        /// <summary>
        /// Forwards 22 arguments to the XGGeRenTongXunLu constructor, ending with LA_Content,
        /// LA_OrderBy, LA_LastModifyTime and LA_ModifyNum. That order differs from the order the
        /// update adds its parameters, which has no effect because the update reads them by
        /// property name.
        /// </summary>
        public XGGeRenTongXunLu FuZhiXGGeRenTongXunLu(int LA_ID, string LA_Name, string LA_IDCard, string LA_CityName, string LA_Sex, string LA_CompanyName, string LA_CompanyPart, string LA_Duty, string LA_Type, string LA_MobilePhone, string LA_WorkPhone, string LA_HomePhone, string LA_Fax, string LA_Email, string LA_Address, string LA_QQ, string LA_MSN, string LA_Blog, string LA_Content, int LA_OrderBy, DateTime LA_LastModifyTime, int LA_ModifyNum)
        {
            XGGeRenTongXunLu XGGRTXL = null;
            XGGRTXL = new XGGeRenTongXunLu(LA_ID, LA_Name, LA_IDCard, LA_CityName, LA_Sex, LA_CompanyName, LA_CompanyPart, LA_Duty, LA_Type, LA_MobilePhone, LA_WorkPhone, LA_HomePhone, LA_Fax, LA_Email, LA_Address, LA_QQ, LA_MSN, LA_Blog, LA_Content, LA_OrderBy, LA_LastModifyTime, LA_ModifyNum); 
            return XGGRTXL;
        }
        #region 对SQLSERVER中YX_GeRenYH的操作
        /// <summary>
        /// This method is sure the login user is allowed can login or not?
        /// </summary>
        /// <param name="name">user name for login</param>
        /// <param name="Password">user Password for login</param>
        /// <returns>true:sure allowed login ?? false: not allowed denied</returns>
        public bool SiteIn(string name, string Password)
        {
            //get  parameters
            SqlParameter[] paras = getParas();
            //parameters in the truely use
            paras[0].Value = name;
            // getParas returns an array whose first entry is the name parameter and whose second
            // is the password parameter, so these indexes depend on the order fixed there. Values
            // longer than the sizes set there, 30 for the name and 100 for the password, are cut
            // before they reach the query, which runs against
            // sqlHelper.ConnectionStringLocalTransaction.
            paras[1].Value = Password;
            //is or not allowed login?
            if ((int)sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_LOGIN, paras) > 0)
            {
                // Reaching here means count(*) was above zero. Any match counts, so two rows with
                // the same name and password give 2 and still return true. count(*) is typed int
                // by SQL Server, so the unboxing cast above matches the returned object.
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Add parameters into Connection
        /// </summary>
        /// <returns></returns>
        public static SqlParameter[] getParas()
        {
            // GetCachedParameters is asked for an array stored under the SQL_LOGIN text itself as
            // the key; when it returns null, a fresh array is built below.
            SqlParameter[] paras = sqlHelper.GetCachedParameters(SQL_LOGIN);
            if (paras == null)
            {
                // The fresh array names its parameters with PARA_NAME and PARA_PWD, typed
                // VarChar(30) and VarChar(100). Its order, name then password, is the order SiteIn
                // indexes.
                SqlParameter[] paraOld = {
                                         //对于缓存中还没有的参数，自己指定参数名及类型
                                         new SqlParameter(PARA_NAME,SqlDbType.VarChar,30),
                                         new SqlParameter(PARA_PWD, SqlDbType.VarChar,100)
                                     };
                paras = paraOld;
            }
            //下次在使用同样的数据库操作语句时，把参数加入缓存
            sqlHelper.CacheParameters(SQL_LOGIN, paras);
            // CacheParameters is called on every call, whether the array was just built or just
            // came from the cache. The caller receives that same array and fills in its values.
            return paras;
        }
        #endregion
    }
}
