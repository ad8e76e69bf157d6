/*
 * Reads and writes building records, building diary entries and household images in a SQL Server
 * database for a web application. The first three methods run caller-supplied SQL text against the
 * connection string named cylaRex from configuration. They return either a filled, disconnected
 * DataSet or a live SqlDataReader. The remaining database methods pass fixed parameterised
 * statements to sqlHelper with its ConnectionStringLocalTransaction. Most write methods also write
 * a confirmation straight into the current HTTP response, so they must run inside a web request
 * where HttpContext.Current is set. SetBuildingInfo touches no database and only builds a
 * BuildingInfo from plain strings.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using cylaRex.Model;

namespace cylaRex.SQLServerDAL
{

    /// <summary>
    /// Implements the building data-access contract from cylaRex.IDAL against SQL Server; apart
    /// from the fixed select statement field it keeps no state between calls.
    /// </summary>
    public class ExecuBuilding : cylaRex.IDAL.IBuilding
    {
        /// <summary>
        /// 绑定数据DataSet用于多表格
        /// </summary>
        /// <param name="BandSql"></param>
        /// <returns></returns>
        public DataSet Bind(string BandSql)
        {
            // The connection string is looked up on every call; if no entry named cylaRex exists,
            // the indexer returns null and reading ConnectionString throws NullReferenceException.
            string values = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
            // The using block closes the connection when the method returns, and the returned
            // DataSet stays usable because Fill has already copied the rows into memory.
            using (SqlConnection conn = new SqlConnection(values))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(BandSql, conn);
                SqlDataAdapter da = new SqlDataAdapter();
                DataSet ds = new DataSet();
                //填充数据集中  
                da.SelectCommand = cmd;
                // Naming the source table "Table" makes the first result set reachable as
                // ds.Tables["Table"]; further result sets from a batch of statements are named
                // Table1, Table2 and so on.
                da.Fill(ds, "Table");
                return ds;
            }
        }

        /// <summary>
        /// 绑定数据DataSet用于单表格
        /// </summary>
        /// <param name="BandSql"></param>
        /// <returns></returns>
        public DataSet DsBind(string BandSql)
        {
            string values = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(values))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(BandSql, conn);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataSet ds = new DataSet();
                // Without a table name Fill uses the adapter's default source name "Table", so the
                // first result set ends up in Tables[0] under the same name that Bind gives it.
                da.Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// 多条件查询
        /// </summary>
        /// <param name="DrSql"></param>
        /// <returns></returns>
        public SqlDataReader Dr(string DrSql)
        {
            string values = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
            // The connection is not wrapped in using because the reader must outlive this method;
            // closing it here would leave the returned reader unusable.
            SqlConnection conn = new SqlConnection(values);
            conn.Open();
            SqlCommand cmd = new SqlCommand(DrSql, conn);
            // CommandBehavior.CloseConnection ties the connection's lifetime to the reader, so the
            // caller must close or dispose the returned reader to release the connection.
            SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            return dr;
        }

        /// <summary>
        /// Parameterised lookup of one building row by its BU_ID key, used by GetBuildingInfo.
        /// </summary>
        private string SelectBuilding = "select * from YX_Building where BU_ID=@BUID";
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="BUID"></param>
        /// <returns></returns>
        public BuildingInfo GetBuildingInfo(int BUID)
        {
            BuildingInfo buinfo = null;

            // Declaring the parameter as a 4-byte Int sends a value such as 5 to the server as an
            // int rather than leaving the type to be inferred.
            SqlParameter[] parm = { new SqlParameter("@BUID", SqlDbType.Int, 4) };
            parm[0].Value = BUID;

            // The using block disposes the reader as soon as the first row has been copied out.
            using (SqlDataReader reader = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SelectBuilding, parm))
            {
                // Only the first row is read; when no row has that BU_ID, buinfo stays null and
                // the caller receives null.
                if (reader.Read())
                {
                    // Columns are read by name and turned into text with ToString, so a DBNull
                    // column becomes an empty string; the argument order must match the
                    // BuildingInfo constructor, the same order SetBuildingInfo uses.
                    buinfo = new BuildingInfo(reader["BU_Name"].ToString(), reader["BU_Abbreviation"].ToString(), reader["BU_Region"].ToString(), reader["BU_Username"].ToString(), reader["BU_Pwd"].ToString(), reader["BU_Projectaddress"].ToString(), reader["BU_Corporatename"].ToString(), reader["BU_Contactperson"].ToString(), reader["BU_Telephone"].ToString(), reader["BU_Handset"].ToString(), reader["BU_Email"].ToString(), reader["BU_Regdate"].ToString());
                }
            }
            return buinfo;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="info"></param>
        public void InsertBuildName(BuildingInfo info)
        {
            SqlCommand cmd=new SqlCommand();
            string sqlstr = "insert into YX_Building(BU_Name,BU_Abbreviation,BU_Region,BU_Username,BU_Pwd,BU_Projectaddress,BU_Corporatename,BU_Contactperson,BU_Telephone,BU_Handset,BU_Email,BU_Regdate) values(@BU_Name,@BU_Abbreviation,@BU_Region,@BU_Username,@BU_Pwd,@BU_Projectaddress,@BU_Corporatename,@BU_Contactperson,@BU_Telephone,@BU_Handset,@BU_Email,@BU_Regdate)";
            // Each property is converted with ToString while the array is built, so a null
            // property on info throws NullReferenceException here, before any connection is
            // opened.
            SqlParameter[] parm = {
                new SqlParameter("@BU_Name", info.BuName.ToString()),
                new SqlParameter("@BU_Abbreviation", info.BuAbbreviation.ToString()),
                new SqlParameter("@BU_Region", info.BuRegion.ToString()),
                new SqlParameter("@BU_Username", info.BuUsername.ToString()),
                new SqlParameter("@BU_Pwd", info.BuPwd.ToString()),
                new SqlParameter("@BU_Projectaddress", info.BuProjectaddress.ToString()),
                new SqlParameter("@BU_Corporatename", info.BuCorporatename.ToString()),
                new SqlParameter("@BU_Contactperson", info.BuContactperson.ToString()),
                new SqlParameter("@BU_Telephone", info.BuTelephone.ToString()),
                new SqlParameter("@BU_Handset", info.BuHandset.ToString()),
                new SqlParameter("@BU_Email", info.BuEmail.ToString()),
                new SqlParameter("@BU_Regdate", info.BuRegdate.ToString())
            };
            // The connection is opened here and handed to sqlHelper; the using block closes it
            // afterwards even if the insert throws.
            using (SqlConnection conn = new SqlConnection(sqlHelper.ConnectionStringLocalTransaction))
            {
                conn.Open();
                sqlHelper.ExecuteNonQuery(conn, CommandType.Text, sqlstr, parm);
                // The success text is written only after ExecuteNonQuery returns without an
                // exception, so a failed insert sends no message.
                HttpContext.Current.Response.Write("恭喜你已注册成功！"); 
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="BUID"></param>
        public void DelteBuildingInfo(int BUID)
        {
            SqlCommand cmd=new SqlCommand();
            string strxy = "delete from YX_Building where BU_ID=@BUID";
            // SqlParameter infers SqlDbType.Int from the int value, matching how GetBuildingInfo
            // passes the same key.
            SqlParameter[] parm = { new SqlParameter("@BUID", BUID) };
            using (SqlConnection conn = new SqlConnection(sqlHelper.ConnectionStringLocalTransaction))
            {
                conn.Open();
                sqlHelper.ExecuteNonQuery(conn, CommandType.Text, strxy, parm);
                // The message is written whether or not a row with that BU_ID existed, because the
                // affected row count is not examined.
                HttpContext.Current.Response.Write("删除成功！");
            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="BUID"></param>
        /// <param name="PWD"></param>
        public void UpdateBuildName(int BUID, string PWD)
        {
            SqlCommand cmd=new SqlCommand();
            string sqlstr="";
            sqlstr = "update YX_Building set BU_Pwd=@PWD where BU_ID=@BUID";
            SqlParameter[] parm = {
                new SqlParameter("@PWD", PWD ?? String.Empty),
                new SqlParameter("@BUID", BUID)
            };
            using (SqlConnection conn = new SqlConnection(sqlHelper.ConnectionStringLocalTransaction))
            {
                conn.Open();
                sqlHelper.ExecuteNonQuery(conn, CommandType.Text, sqlstr, parm);
                HttpContext.Current.Response.Write("修改成功！");
            }
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="BU_ID"></param>
        /// <param name="Diary_Title"></param>
        /// <param name="Diary_Address"></param>
        /// <param name="Diary_Content"></param>
        /// <param name="Diary_Progress"></param>
        /// <param name="Diary_Startdate"></param>
        /// <param name="Diary_Enddate"></param>
        /// <param name="Diary_Startstime"></param>
        /// <param name="Diary_Endtime"></param>
        public void InsertDiary(string BU_ID,string Diary_Title,string Diary_Address,string Diary_Content,string Diary_Progress,string Diary_Startdate,string Diary_Enddate,string Diary_Startstime,string Diary_Endtime)
        {
            SqlCommand cmd=new SqlCommand();
            string sqlstr="";
            sqlstr="insert into YX_Building_Diary(BU_ID,Diary_Title,Diary_Address,Diary_Content,Diary_Progress,Diary_Startdate,Diary_Enddate,Diary_Startstime,Diary_Endtime) values(@BU_ID,@Diary_Title,@Diary_Address,@Diary_Content,@Diary_Progress,@Diary_Startdate,@Diary_Enddate,@Diary_Startstime,@Diary_Endtime)";
            // Every null argument is replaced by an empty string for the same reason as in
            // UpdateBuildName; BU_ID arrives as text and is converted by the server to the
            // column's type, so non-numeric text fails at execution if that column is numeric.
            SqlParameter[] parm = {
                new SqlParameter("@BU_ID", BU_ID ?? String.Empty),
                new SqlParameter("@Diary_Title", Diary_Title ?? String.Empty),
                new SqlParameter("@Diary_Address", Diary_Address ?? String.Empty),
                new SqlParameter("@Diary_Content", Diary_Content ?? String.Empty),
                new SqlParameter("@Diary_Progress", Diary_Progress ?? String.Empty),
                new SqlParameter("@Diary_Startdate", Diary_Startdate ?? String.Empty),
                new SqlParameter("@Diary_Enddate", Diary_Enddate ?? String.Empty),
                new SqlParameter("@Diary_Startstime", Diary_Startstime ?? String.Empty),
                new SqlParameter("@Diary_Endtime", Diary_Endtime ?? String.Empty)
            };
            using (SqlConnection conn = new SqlConnection(sqlHelper.ConnectionStringLocalTransaction))
            {
                conn.Open();            
                sqlHelper.ExecuteNonQuery(conn, CommandType.Text, sqlstr, parm);
                // The response carries a script that shows an alert and then sends the browser to
                // WeekDiary.aspx, so the caller's page is left as soon as the browser runs it.
                HttpContext.Current.Response.Write("<script>alert('日志添加成功');window.location.href='WeekDiary.aspx';</script>");
            }
        }

        /// <summary>
        /// 查询选中日期的Diary
        /// </summary>
        /// <param name="Diary_ID"></param>
        /// <returns></returns>
        public Diary ShouDiary(int Diary_ID)
        {
            Diary di = null;

            string sq = "select * from YX_Building_Diary where Diary_ID=@Diary_ID";
            SqlParameter[] parm = { new SqlParameter("@Diary_ID", Diary_ID) };

            // The reader is disposed by the using block once the single row, if any, has been
            // copied into a Diary.
            using (SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sq, parm))
            {
                // Returns null when no diary row has that Diary_ID; otherwise the first row's
                // columns are passed in the order the Diary constructor takes them.
                if (dr.Read())
                {                    
                    di = new Diary(dr["BU_ID"].ToString(),dr["Diary_Title"].ToString(),dr["Diary_Address"].ToString(),dr["Diary_Content"].ToString(),dr["Diary_Progress"].ToString(),dr["Diary_Startdate"].ToString(),dr["Diary_Enddate"].ToString(),dr["Diary_Startstime"].ToString(),dr["Diary_Endtime"].ToString());
                }
            }
            return di;
        }
		/// <summary>
        /// 4-30_查询选中日期的Diary
        /// </summary>
        /// <param name="rq"></param>
        /// <returns></returns>
        public Diary shouDiary(string rq)
        {
            Diary di = null;

            // Several diaries can share one start date; only the first returned row is used, and
            // with no ORDER BY which row comes first is left to the server.
            string sq = "select * from YX_Building_Diary where Diary_Startdate=@rq";
            // A null date is searched for as an empty string, so it matches only rows whose
            // Diary_Startdate compares equal to ''.
            SqlParameter[] parm = { new SqlParameter("@rq", rq ?? String.Empty) };

            using (SqlDataReader dr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sq, parm))
            {
                if (dr.Read())
                {
                    di = new Diary(dr["BU_ID"].ToString(), dr["Diary_Title"].ToString(), dr["Diary_Address"].ToString(), dr["Diary_Content"].ToString(), dr["Diary_Progress"].ToString(), dr["Diary_Startdate"].ToString(), dr["Diary_Enddate"].ToString(), dr["Diary_Startstime"].ToString(), dr["Diary_Endtime"].ToString());
                }
            }
            return di;
        }

        /// <summary>
        /// 修改选中日期的内容
        /// </summary>
        /// <param name="Diary_ID"></param>
        /// <param name="Diary_Title"></param>
        /// <param name="Diary_Address"></param>
        /// <param name="Diary_Content"></param>
        /// <param name="Diary_Startdate"></param>
        /// <param name="Diary_Startstime"></param>
        public void UpdateDiary(string Diary_ID, string Diary_Title, string Diary_Address, string Diary_Content, string Diary_Startdate, string Diary_Startstime)
        {
            SqlCommand cmd = new SqlCommand(); 
            string sqlstr = "";
            // Only title, address, content, start date and start time are changed; BU_ID,
            // progress, end date and end time keep their stored values.
            sqlstr = "update YX_Building_Diary set Diary_Title=@Diary_Title,Diary_Address=@Diary_Address,Diary_Content=@Diary_Content,Diary_Startdate=@Diary_Startdate,Diary_Startstime=@Diary_Startstime where Diary_ID=@Diary_ID";
            // Convert.ToInt32 turns a null Diary_ID into 0, which then updates the row with ID 0
            // if one exists, and throws FormatException on text such as "abc" before any
            // connection is opened.
            int diaryId = Convert.ToInt32(Diary_ID);
            SqlParameter[] parm = {
                new SqlParameter("@Diary_Title", Diary_Title ?? String.Empty),
                new SqlParameter("@Diary_Address", Diary_Address ?? String.Empty),
                new SqlParameter("@Diary_Content", Diary_Content ?? String.Empty),
                new SqlParameter("@Diary_Startdate", Diary_Startdate ?? String.Empty),
                new SqlParameter("@Diary_Startstime", Diary_Startstime ?? String.Empty),
                new SqlParameter("@Diary_ID", diaryId)
            };
            using (SqlConnection conn = new SqlConnection(sqlHelper.ConnectionStringLocalTransaction))
            {
                conn.Open();
                sqlHelper.ExecuteNonQuery(conn, CommandType.Text, sqlstr, parm);
                // The message follows a successful ExecuteNonQuery even when no row had the given
                // ID, since the affected row count is not checked.
                HttpContext.Current.Response.Write("日志修改成功！");
            }
        }

        /// <summary>
        /// 删除选中日期
        /// </summary>
        /// <param name="Diary_ID"></param>
        public void DeletDiary(int Diary_ID)
        {
            SqlCommand cmd = new SqlCommand();
            string strxy = "delete from YX_Building_Diary where Diary_ID=@Diary_ID";
            // The int value makes this an Int parameter, the same way ShouDiary passes the key.
            SqlParameter[] parm = { new SqlParameter("@Diary_ID", Diary_ID) };
            using (SqlConnection conn = new SqlConnection(sqlHelper.ConnectionStringLocalTransaction))
            {  
                sqlHelper.ExecuteNonQuery(conn, CommandType.Text, strxy, parm);
                // Written once the delete call returns without an exception, whether or not a row
                // matched.
                HttpContext.Current.Response.Write("删除成功！");
            }
        }


        /// <summary>
        /// 插入户型图片
        /// </summary>
        /// <param name="BU_ID"></param>
        /// <param name="Hou_Type"></param>
        /// <param name="Hou_Pic"></param>
        public void InImage(int BU_ID,int Hou_Type,string Hou_Pic)
        {
            // Adds one household image row that links a building ID, a type number and the picture
            // value; unlike the other write methods it writes nothing to the response.
            string sqlstr = "insert into YX_Building_Household(BU_ID,Hou_Type,Hou_Pic) values(@BU_ID,@Hou_Type,@Hou_Pic)";
            // Both integer arguments are sent as Int parameters, and a null Hou_Pic is stored as
            // an empty string so the parameter is always supplied.
            SqlParameter[] parm = {
                new SqlParameter("@BU_ID", BU_ID),
                new SqlParameter("@Hou_Type", Hou_Type),
                new SqlParameter("@Hou_Pic", Hou_Pic ?? String.Empty)
            };
            SqlCommand cmd = new SqlCommand();
            using (SqlConnection conn = new SqlConnection(sqlHelper.ConnectionStringLocalTransaction))
            {
                // The connection is opened before being handed to sqlHelper, and the using block
                // closes it even if the insert fails.
                conn.Open();
                sqlHelper.ExecuteNonQuery(conn, CommandType.Text, sqlstr, parm);
            }
        }

        /// <summary>
        /// set BuildingInfo
        /// </summary>
        /// <param name="BU_Name"></param>
        /// <param name="BU_Abbreviation"></param>
        /// <param name="BU_Region"></param>
        /// <param name="BU_Username"></param>
        /// <param name="BU_Pwd"></param>
        /// <param name="BU_Projectaddress"></param>
        /// <param name="BU_Corporatename"></param>
        /// <param name="BU_Contactperson"></param>
        /// <param name="BU_Telephone"></param>
        /// <param name="BU_Handset"></param>
        /// <param name="BU_Email"></param>
        /// <param name="BU_Regdate"></param>
        /// <returns></returns>
        public BuildingInfo SetBuildingInfo(string BU_Name, string BU_Abbreviation, string BU_Region, string BU_Username, string BU_Pwd, string BU_Projectaddress, string BU_Corporatename, string BU_Contactperson, string BU_Telephone, string BU_Handset, string BU_Email, string BU_Regdate)
        {
            BuildingInfo binfo = null;
            // Each null or empty argument is normalised to String.Empty, so the constructor below
            // never receives null from here; for example, a null BU_Email becomes "", and an
            // existing "" stays "".
            if (String.IsNullOrEmpty(BU_Name))
            {
                BU_Name = String.Empty;
            }
            if (String.IsNullOrEmpty(BU_Abbreviation))
            {
                BU_Abbreviation = String.Empty;
            }
            if (String.IsNullOrEmpty(BU_Region))
            {
                BU_Region = String.Empty;
            }
            if (String.IsNullOrEmpty(BU_Username))
            {
                BU_Username = String.Empty;
            }
            if (String.IsNullOrEmpty(BU_Pwd))
            {
                BU_Pwd = String.Empty;
            }
            if (String.IsNullOrEmpty(BU_Projectaddress))
            {
                BU_Projectaddress = String.Empty;
            }
            if (String.IsNullOrEmpty(BU_Corporatename))
            {
                BU_Corporatename = String.Empty;
            }
            if (String.IsNullOrEmpty(BU_Contactperson))
            {
                BU_Contactperson = String.Empty;
            }
            if (String.IsNullOrEmpty(BU_Telephone))
            {
                BU_Telephone = String.Empty;
            }
            if (String.IsNullOrEmpty(BU_Handset))
            {
                BU_Handset = String.Empty;
            }
            if (String.IsNullOrEmpty(BU_Email))
            {
                BU_Email = String.Empty;
            }
            if (String.IsNullOrEmpty(BU_Regdate))
            {
                BU_Regdate = String.Empty;
            }
            // Argument order matches the BuildingInfo constructor call in GetBuildingInfo; no
            // database access happens, so the result is only stored if the caller passes it on,
            // for example to InsertBuildName.
            binfo = new BuildingInfo(BU_Name ,BU_Abbreviation ,BU_Region ,BU_Username ,BU_Pwd ,BU_Projectaddress ,BU_Corporatename ,BU_Contactperson ,BU_Telephone ,BU_Handset ,BU_Email ,BU_Regdate );
            return binfo;
        }
    }
}
