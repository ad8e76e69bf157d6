/*
 * Holds the site-wide settings row as static strings, read through the YX_SelectSysInfo stored
 * procedure and exposed by read-only static properties. The type initializer fills each cached
 * field from the first row of the "sysinfo" table that Select_SysInfo returns, so later reads do
 * no database work. Update_SysInfo writes one argument through OpeatorXML and sends the rest to
 * YX_UpdateSysInfo. It then calls Reload_SysInfo so the cache matches the database. System_Http
 * works apart from the cache: it queries YX_SysInfo on every call and returns only sys_url.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using cylaRex.Web;
using System.Security.Cryptography;


/// <summary>
/// SysInfo 的摘要说明
/// </summary>
public class SysInfo
{

    /// <summary>
    /// All members are static, so an instance carries no state; creating one still runs the type
    /// initializer first, which runs the settings queries and can throw if they fail.
    /// </summary>
    public SysInfo()
    {

    }

    /// <summary>
    /// Each static field runs the stored procedure again, so loading this type makes one database
    /// round trip per field, nineteen in all. The values are then kept until Update_SysInfo
    /// reloads them after a successful update. If the table is empty or the query fails,
    /// the type initializer throws TypeInitializationException and every member of SysInfo becomes
    /// unusable.
    /// </summary>
    private static string webname = Select_SysInfo().Tables["sysinfo"].Rows[0][1].ToString();
    /// <summary>
    /// Column indexes follow declaration order, from 1 for webname to 18 for gonggao, and column 0
    /// is not read. Reload_SysInfo repeats this mapping, so a moved or added column has to be
    /// changed in both places.
    /// </summary>
    private static string weburl = Select_SysInfo().Tables["sysinfo"].Rows[0][2].ToString();
    private static string webkeywords = Select_SysInfo().Tables["sysinfo"].Rows[0][3].ToString();
    private static string webkeydes = Select_SysInfo().Tables["sysinfo"].Rows[0][4].ToString();
    private static string webemail = Select_SysInfo().Tables["sysinfo"].Rows[0][5].ToString();
    private static string webaddr = Select_SysInfo().Tables["sysinfo"].Rows[0][6].ToString();
    private static string webtel = Select_SysInfo().Tables["sysinfo"].Rows[0][7].ToString();
    private static string webfax = Select_SysInfo().Tables["sysinfo"].Rows[0][8].ToString();
    private static string webmobile = Select_SysInfo().Tables["sysinfo"].Rows[0][9].ToString();
    private static string webpost = Select_SysInfo().Tables["sysinfo"].Rows[0][10].ToString();
    private static string webcopyright = Select_SysInfo().Tables["sysinfo"].Rows[0][11].ToString();
    private static string webisemail = Select_SysInfo().Tables["sysinfo"].Rows[0][12].ToString();
    private static string webisclose = Select_SysInfo().Tables["sysinfo"].Rows[0][13].ToString();
    private static string webclosedes = Select_SysInfo().Tables["sysinfo"].Rows[0][14].ToString();
    private static string webispersonreg = Select_SysInfo().Tables["sysinfo"].Rows[0][15].ToString();
    private static string webiscentercomreg = Select_SysInfo().Tables["sysinfo"].Rows[0][16].ToString();
    private static string webishousesalereg = Select_SysInfo().Tables["sysinfo"].Rows[0][17].ToString();
    private static string gonggao = Select_SysInfo().Tables["sysinfo"].Rows[0][18].ToString();
    //公告
    public static string Gonggao
    {
        // The properties have getters only; outside code changes these values only through
        // Update_SysInfo, whose reload replaces the fields.
        get { return SysInfo.gonggao; }

    }
    public static string Webname
    {
        get { return SysInfo.webname; }

    }
    public static string Weburl
    {
        get { return SysInfo.weburl; }

    }
    public static string Webkeywords
    {
        get { return SysInfo.webkeywords; }

    }
    public static string Webkeydes
    {
        get { return SysInfo.webkeydes; }

    }
    public static string Webemail
    {
        get { return SysInfo.webemail; }

    }
    public static string Webaddr
    {
        get { return SysInfo.webaddr; }

    }
    public static string Webtel
    {
        get { return SysInfo.webtel; }

    }
    public static string Webfax
    {
        get { return SysInfo.webfax; }

    }
    public static string Webmobile
    {
        get { return SysInfo.webmobile; }

    }
    public static string Webisclose
    {
        get { return SysInfo.webisclose; }

    }
    public static string Webclosedes
    {
        get { return SysInfo.webclosedes; }

    }
    public static string Webispersonreg
    {
        get { return SysInfo.webispersonreg; }

    }
    public static string Webpost
    {
        get { return SysInfo.webpost; }

    }
    public static string Webcopyright
    {
        get { return SysInfo.webcopyright; }

    }
    //系统是否提示邮件
    public static string Webisemail
    {
        // Flags like this one hold the column's ToString text, not an int, so a caller gets a
        // string. Update_SysInfo sends the matching argument as an Int parameter.
        get { return SysInfo.webisemail; }

    }
    //系统是否允许物业普通会员注册
    public static string Webiscentercomreg
    {
        get { return SysInfo.webiscentercomreg; }
    }
    //系统是否允许个人推广楼盘
    public static string Webishousesalereg
    {
        get { return SysInfo.webishousesalereg; }
    }
    //查询站点配置信息的公共方法
    public static DataSet Select_SysInfo()
    {
        // Each call opens a new connection and returns a new DataSet whose one table is named
        // "sysinfo", the name every reader in this class indexes. Failures in Open and in Fill are
        // both rethrown as MyException with code "1001"; they differ by message and by the inner
        // exception.
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        SqlDataAdapter sda = new SqlDataAdapter("YX_SelectSysInfo", conn);
        DataSet dss = new DataSet();
        sda.SelectCommand.CommandType = CommandType.StoredProcedure;
        try
        {
            conn.Open();
        }
        catch (Exception ex)
        {
            throw new MyException("1001", "数据库连接失败！", ex);
        }
        try
        {
            sda.Fill(dss, "sysinfo");
        }
        catch (Exception ex)
        {
            throw new MyException("1001", "操作：查询系统配置信息时出错！", ex);
        }
        // Fill leaves a connection open if it was open before the call, so the connection opened
        // above is closed here.
        if (conn.State == ConnectionState.Open)
        {
            conn.Close();
        }
        return dss;

    }
    //公共方法 更新站点配置信息
    public static void Update_SysInfo(string sys_name, string sys_url, string sys_keywords, string sys_des, string sys_email, string sys_addr, string sys_tel, string sys_fax, string sys_mobile, string sys_post, string sys_copyright, string sys_issendemail, string sys_isclose, string sys_isclosedes, string sys_ispersonreg, string sys_iscentercomreg, string sys_ishousesalereg, string value, string gonggao)
    {
        // The value argument goes only to OpeatorXML.WriteXml and never to the database. Because
        // this runs before the connection is opened, it takes effect even when the stored
        // procedure later throws.
        OpeatorXML.WriteXml(value);
        SqlConnection conn = new SqlConnection(YXSQL.SQLConnString);
        SqlCommand comd = new SqlCommand("YX_UpdateSysInfo", conn);
        comd.CommandType = CommandType.StoredProcedure;
        //参数部分
        SqlParameter[] parm = {
                                    new SqlParameter("@_sys_name",SqlDbType.VarChar,50),
                                    new SqlParameter("@_sys_url",SqlDbType.VarChar,50),
                                    new SqlParameter("@_sys_keywords",SqlDbType.VarChar,50),
                                    new SqlParameter("@_sys_des",SqlDbType.VarChar,50),
                                    new SqlParameter("@_sys_email",SqlDbType.VarChar,50),
                                    new SqlParameter("@_sys_addr",SqlDbType.VarChar,50),
                                    new SqlParameter("@_sys_tel",SqlDbType.VarChar,30),
                                    new SqlParameter("@_sys_fax",SqlDbType.VarChar,30),
                                    new SqlParameter("@_sys_mobile",SqlDbType.VarChar,30),
                                    new SqlParameter("@_sys_post",SqlDbType.VarChar,30),
                                    new SqlParameter("@_sys_copyright",SqlDbType.VarChar,50),
                                    new SqlParameter("@_sys_issendemail",SqlDbType.Int,4),
                                    new SqlParameter("@_sys_isclose",SqlDbType.Int,4),
                                    new SqlParameter("@_sys_isclosedes",SqlDbType.Text),
                                    new SqlParameter("@_sys_ispersonreg",SqlDbType.Int,4),
                                      new SqlParameter("@_sys_iscentercomreg",SqlDbType.Int,4),
                                      new SqlParameter("@_sys_ishousesalereg",SqlDbType.Int,4),
                                         new SqlParameter("@_sys_gonggao",SqlDbType.VarChar,500)
                                      

                                    };
        YXSQL.AddMyCommandParams(comd, parm);
        //赋值
        parm[0].Value = CleanString.InputText(sys_name, sys_name.Length);
        parm[1].Value = CleanString.InputText(sys_url, sys_url.Length);
        parm[2].Value = CleanString.InputText(sys_keywords, sys_keywords.Length);
        parm[3].Value = CleanString.InputText(sys_des, sys_des.Length);
        parm[4].Value = CleanString.InputText(sys_email, sys_email.Length);
        parm[5].Value = CleanString.InputText(sys_addr, sys_addr.Length);
        parm[6].Value = CleanString.InputText(sys_tel, sys_tel.Length);
        parm[7].Value = CleanString.InputText(sys_fax, sys_fax.Length);
        parm[8].Value = CleanString.InputText(sys_mobile, sys_mobile.Length);

        parm[9].Value = CleanString.InputText(sys_post, sys_post.Length);
        parm[10].Value = CleanString.InputText(sys_copyright, sys_copyright.Length);
        // Indexes 11, 12, 14, 15 and 16 are Int parameters whose values come from string
        // arguments. Their text must convert to an integer when the command runs, or
        // ExecuteNonQuery throws and the MyException below is raised.
        parm[11].Value = CleanString.InputText(sys_issendemail, sys_issendemail.Length);
        parm[12].Value = CleanString.InputText(sys_isclose, sys_isclose.Length);
        // sys_isclosedes is the only argument assigned as given, without CleanString.InputText, to
        // a Text parameter that has no length limit.
        parm[13].Value = sys_isclosedes;
        parm[14].Value = CleanString.InputText(sys_ispersonreg, sys_ispersonreg.Length);
        parm[15].Value = CleanString.InputText(sys_iscentercomreg, sys_iscentercomreg.Length);
        parm[16].Value = CleanString.InputText(sys_ishousesalereg, sys_ishousesalereg.Length);
        parm[17].Value = CleanString.InputText(gonggao, gonggao.Length);
        try
        {
            conn.Open();
        }
        catch (Exception ex)
        {
            throw new MyException("1001", "数据库连接失败！", ex);
        }
        try
        {
            comd.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            throw new MyException("1001", "操作：更新系统配置信息时出错！", ex);
        }
        if (conn.State == ConnectionState.Open)
        {
            conn.Close();
        }
        // This runs only when ExecuteNonQuery returned without throwing. It queries again rather
        // than copying the arguments, so the cache holds what the stored procedure actually
        // stored.
        Reload_SysInfo();
    }
    //重新读取站点配置信息到静态字段
    private static void Reload_SysInfo()
    {
        // One query serves all the fields here, unlike the type initializer. If the table has no
        // row, Rows[0] throws IndexOutOfRangeException, and Update_SysInfo passes it on after the
        // update has already run.
        DataRow row = Select_SysInfo().Tables["sysinfo"].Rows[0];
        webname = row[1].ToString();
        weburl = row[2].ToString();
        webkeywords = row[3].ToString();
        webkeydes = row[4].ToString();
        webemail = row[5].ToString();
        webaddr = row[6].ToString();
        webtel = row[7].ToString();
        webfax = row[8].ToString();
        webmobile = row[9].ToString();
        webpost = row[10].ToString();
        webcopyright = row[11].ToString();
        webisemail = row[12].ToString();
        webisclose = row[13].ToString();
        webclosedes = row[14].ToString();
        webispersonreg = row[15].ToString();
        webiscentercomreg = row[16].ToString();
        webishousesalereg = row[17].ToString();
        gonggao = row[18].ToString();
    }
    //网站Http地址
    public static string System_Http()
    {
        // This uses a YXSQL instance and plain SQL text instead of the stored procedure, so each
        // call reads the table afresh rather than using the cached Weburl.
        YXSQL dac = new YXSQL();
        dac.Open();

        string web = "";
        string s_siteurl = "select * from YX_SysInfo";
        System.Data.SqlClient.SqlDataReader _select_sys = dac.Re_dr(@s_siteurl);
        try
        {
            // Only the first row is read. With no rows, or if reading sys_url throws (the empty
            // catch swallows it), the method returns the empty string set above.
            if (_select_sys.Read())
            {
                web = _select_sys["sys_url"].ToString();  //网址


            }

        }
        catch
        {
        }
        finally
        {
            _select_sys.Close();
            dac.Close();
        }
        return web;
    }
}
