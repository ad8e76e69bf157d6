/*
 * Reads and writes single rows of the YX_CmsArticle table through the YXSQL helper held in a
 * field. Callers set the properties and then call AddNews to insert a row, or updatenews with a
 * row id to overwrite that row from the current fields. Calling retNews instead loads a row's
 * values into the fields for reading through the properties. Each of the three methods calls
 * Exsql.Open first and Exsql.Close when done, and all three overwrite the shared sql field, so two
 * of them running at once on one instance would share both.
 */
using System;

/// <summary>
/// CylaRex_CMSArticle 的摘要说明
/// </summary>
public class CylaRex_CMSArticle
{
    #region 私有变量
    private int _YXnewsclass;
    /// <summary>
    /// One YXSQL per instance; its con property supplies the connection the commands run on,
    /// between the Open and Close calls each method makes.
    /// </summary>
    private YXSQL Exsql = new YXSQL();
    /// <summary>
    /// Holds the text of the last statement built; each method replaces it before use, so its value
    /// between calls carries nothing.
    /// </summary>
    private string sql = "";
    /// <summary>
    /// _YXStat1 to _YXStat3, _YXShowPic and _YXNewsSH map one to one onto the int columns YX_Stat1
    /// to YX_Stat3, YX_ShowPic and YX_NewsSH in both the insert and the update.
    /// </summary>
    private int _YXStat1;
    private int _YXStat2;
    private int _YXStat3;
    private int _YXShowPic;
    private int _YXNewsSH;
    private string _YXnestitle;
    private string _YXPicUrl;
    private string _YXContent1;
    /// <summary>
    /// Never set by the class itself, so an unset value goes to AddNews as DateTime.MinValue, which
    /// the SqlDbType.DateTime parameter cannot carry, and the insert fails.
    /// </summary>
    private DateTime _YXAddtime;
    /// <summary>
    /// Sent only by AddNews; updatenews leaves YX_ViewNum untouched and retNews does not load it,
    /// so after retNews this keeps whatever value it had before.
    /// </summary>
    private int _YXViewNum;
    /// <summary>
    /// Sent as a parameter by AddNews and written straight into the statement text by updatenews;
    /// retNews does not read it back.
    /// </summary>
    private int _YXChannelID;
    #endregion
    public CylaRex_CMSArticle()
	{ 
	}
    public int YXChannelID
    {
        set
        {
            _YXChannelID = value;
        }
        get
        {
            return _YXChannelID;
        }
    }
    public DateTime YXAddtime
    {
        set
        {
            _YXAddtime = value;
        }
        get
        {
            return _YXAddtime;
        }
    }

    public string YXContent1
    {
        set
        {
            _YXContent1 = value;
        }
        get
        {
            return _YXContent1;
        }
    }

    public string YXPicUrl
    {
        set { _YXPicUrl = value; }
        get { return _YXPicUrl; }
    }

    public string YXnestitle
    {
        set { _YXnestitle = value; }
        get { return _YXnestitle; }
    }

    public int YXViewNum
    {
        set { _YXViewNum = value; }
        get { return _YXViewNum; }
    }

    public int YXnewsclass
    {
        set
        {
            _YXnewsclass = value;
        }
        get
        {
            return _YXnewsclass;
        }
    }

    public int YXStat1
    {
        set
        {
            _YXStat1 = value;
        }

        get
        {
            return _YXStat1;
        }
    }

    public int YXStat2
    {
        set
        {
            _YXStat2 = value;
        }

        get
        {
            return _YXStat2;
        }
    }

    public int YXStat3
    {
        set
        {
            _YXStat3 = value;
        }

        get
        {
            return _YXStat3;
        }
    }

    public int YXShowPic
    {
        set
        {
            _YXShowPic = value;
        }
        get
        {
            return _YXShowPic;
        }
    }

    public int YXNewsSH
    {
        set
        {
            _YXNewsSH = value;
        }
        get
        {
            return _YXNewsSH;
        }
    }

    /// <summary>
    /// Inserts one row built from the twelve current field values. The method returns nothing, so
    /// the new row's YX_ID is not available to the caller from here.
    /// </summary>
    public void AddNews()
    {

        try
        {
            Exsql.Open();

            sql = "Insert into YX_CmsArticle " +
                  "(YX_newsclass,YX_Stat1,YX_Stat2,YX_Stat3,YX_ShowPic,YX_NewsSH,YX_newstitle,YX_PicUrl,YX_Content,YX_Addtime,YX_ViewNum,YX_ChannelID) " +
                  "values " +
                  "(@YXnewsclass,@YXStat1,@YXStat2,@YXStat3,@YXShowPic,@YXNewsSH,@YXnestitle,@YXPicUrl,@YXContent1,@YXAddtime,@YXViewNum,@YXChannelID) ";

            // Parameters are added in the same order as the values list, and the lines that set
            // .Value by index depend on that order: index 0 is @YXnewsclass and 9 is @YXAddtime,
            // so inserting a parameter earlier would shift every later index.
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, Exsql.con);

            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXnewsclass", System.Data.SqlDbType.Int));
            cmd.Parameters[0].Value = _YXnewsclass;

            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXStat1", System.Data.SqlDbType.Int));
            cmd.Parameters[1].Value = _YXStat1;

            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXStat2", System.Data.SqlDbType.Int));
            cmd.Parameters[2].Value = _YXStat2;

            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXStat3", System.Data.SqlDbType.Int));
            cmd.Parameters[3].Value = _YXStat3;

            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXShowPic", System.Data.SqlDbType.Int));
            cmd.Parameters[4].Value = _YXShowPic;

            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXNewsSH", System.Data.SqlDbType.Int)); 
            cmd.Parameters[5].Value = _YXNewsSH;

            // With size 50, SqlClient sends at most 50 characters of the title; a plain null
            // string, as opposed to DBNull.Value, counts as a value not supplied and the command
            // fails.
            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXnestitle", System.Data.SqlDbType.VarChar, 50));
            cmd.Parameters[6].Value = _YXnestitle;

            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXPicUrl", System.Data.SqlDbType.VarChar, 50));
            cmd.Parameters[7].Value = _YXPicUrl;

            // Text parameter with no declared size; its size follows the content, so the whole
            // text goes in.
            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXContent1", System.Data.SqlDbType.Text));//内容较长，使用Text类型
            cmd.Parameters[8].Value = _YXContent1;

            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXAddtime", System.Data.SqlDbType.DateTime)); //增加时间
            cmd.Parameters[9].Value = _YXAddtime;


            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXViewNum", System.Data.SqlDbType.Int));
            // The last two are looked up by name, so they stay correct whatever their position in
            // the collection.
            cmd.Parameters["@YXViewNum"].Value = _YXViewNum;

            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXChannelID", System.Data.SqlDbType.Int));
            cmd.Parameters["@YXChannelID"].Value = _YXChannelID;
            cmd.ExecuteNonQuery();

        }
        catch (Exception ex)
        {
            // Rethrows with the same message and the original exception as InnerException; the
            // finally block still closes the helper either way.
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            // Runs on success and on failure alike, so Open and Close stay paired in this method.
            Exsql.Close();
        }
    }


    /// <summary>
    /// Overwrites row YX_ID with the current fields except YX_ViewNum, which the SET list does not
    /// name. YX_ID and YXChannelID go into the SQL text as decimal numbers, so YX_ID 42 and channel
    /// 3 give "YX_ChannelID=3 where YX_ID=42". An id with no matching row updates nothing and
    /// raises no error.
    /// </summary>
    public void updatenews(int YX_ID)
    {
        Exsql.Open();
        sql = "update YX_CmsArticle set " +
              "YX_newsclass=@YX_newsclass,YX_Stat1=@YXStat1,YX_Stat2=@YXStat2,YX_Stat3=@YXStat3,YX_ShowPic=@YXShowPic,YX_NewsSH=@YXNewsSH,YX_newstitle=@YXnestitle,YX_PicUrl=@YXPicUrl,YX_Content=@YXContent,YX_Addtime=@YXAddtime,YX_ChannelID="
              + YXChannelID+" " +
              "where YX_ID=" + YX_ID;

        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, Exsql.con);
        // Ten parameters, indexed 0 to 9 in the order added; each .Value assignment below relies
        // on that order.
        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("YX_newsclass", System.Data.SqlDbType.Int));
        cmd.Parameters[0].Value = _YXnewsclass;

        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXStat1", System.Data.SqlDbType.Int));
        cmd.Parameters[1].Value = _YXStat1;

        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXStat2", System.Data.SqlDbType.Int));
        cmd.Parameters[2].Value = _YXStat2;

        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXStat3", System.Data.SqlDbType.Int));
        cmd.Parameters[3].Value = _YXStat3;

        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXShowPic", System.Data.SqlDbType.Int));
        cmd.Parameters[4].Value = _YXShowPic;

        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXNewsSH", System.Data.SqlDbType.Int));
        cmd.Parameters[5].Value = _YXNewsSH;

        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXnestitle", System.Data.SqlDbType.VarChar, 50));
        cmd.Parameters[6].Value = _YXnestitle;

        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXPicUrl", System.Data.SqlDbType.VarChar, 50));
        cmd.Parameters[7].Value = _YXPicUrl;

        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXContent", System.Data.SqlDbType.Text));//内容较长，使用Text类型
        cmd.Parameters[8].Value = _YXContent1;

        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@YXAddtime", System.Data.SqlDbType.DateTime)); //增加时间
        cmd.Parameters[9].Value = _YXAddtime;
        // The affected-row count returned here is discarded, so zero updated rows goes unnoticed.
        cmd.ExecuteNonQuery();
        Exsql.Close();
        
    }


    /// <summary>
    /// Loads the row with the given YX_ID into the fields. Columns are read by position, so dr[1]
    /// must be YX_newsclass, dr[6] feeds _YXShowPic and dr[9] feeds _YXNewsSH; only YX_Addtime is
    /// read by name. If no row matches, every field keeps its previous value and no error is
    /// raised.
    /// </summary>
    public void retNews(int YX_ID)
    {
        sql = "Select * from YX_CmsArticle where YX_ID=" + YX_ID;
        Exsql.Open();
        System.Data.SqlClient.SqlDataReader dr = Exsql.Re_dr(sql);
        try
        {
            if (dr.Read())
            {
                // Convert.ToInt16 throws on a DBNull column or on a value outside -32768 to 32767,
                // and the catch below rethrows it wrapped.
                _YXnewsclass = Convert.ToInt16(dr[1]);
                _YXnestitle = dr[2].ToString();
                _YXNewsSH = Convert.ToInt16(dr[9]);
                _YXPicUrl = dr[7].ToString();
                _YXShowPic = Convert.ToInt16(dr[6]);
                _YXStat1 = Convert.ToInt16(dr[3]);
                _YXStat2 = Convert.ToInt16(dr[4]);
                _YXStat3 = Convert.ToInt16(dr[5]);
                _YXContent1 = dr[8].ToString();
                // Convert.ToDateTime also throws on DBNull, so a null add time fails the load
                // after the earlier fields have already been changed.
                _YXAddtime = Convert.ToDateTime(dr["YX_Addtime"]);
            }
            dr.Close();
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message, ex);
        }
        finally
        {
            // The reader is closed before Exsql.Close so it no longer holds the connection when
            // that runs.
            dr.Close();
            Exsql.Close();
        }
    }
}
