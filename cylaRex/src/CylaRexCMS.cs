/*
 * Loads one site-settings row from YX_sysinfo when constructed, and halts the response with the
 * stored closed-site message when the site is flagged closed and no YX_Admin session exists. The
 * other methods fill page templates. GetMob returns template markup. GetUserTag swaps
 * #cylaRex_User_...# tags for code from YX_CMS rows. GetStaticTag swaps module tags from
 * YX_ModCms, the login placeholder and the site fields read by the constructor. All of them share
 * one YXSQL object, which each method opens and closes itself.
 */
using System;
using System.Text;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient; 
using System.Data.OleDb;
using System.Text.RegularExpressions;
public partial class CylaRexCMS : CylaRex.InterfaseHtml.IHtmlTag
{

	public string cylaRex_Title;  //网站名称
	public string cylaRex_Email;  //公司Email
	public string cylaRex_SitUrl;  //网站URL
	public string cylaRex_KeysWord;  //关键字
	public string cylaRex_SiteExc;  //网站描述
	public string cylaRex_Post;  //联系邮编
	public string cylaRex_Tel;      //联系电话
	public string cylaRex_Addr;     //联系地址
	public string cylaRex_Code;     //传真号码
	public string cylaRex_Moble;   //手机号码
	public string cylaRex_Copyright; //版权信息
	public string cylaRex_OpenExc;   //网站关闭描述
	int ClassID;    //栏目ID
	/// <summary>
	/// Stays 0 when YX_sysinfo has no row, so the constructor then takes the closed-site path.
	/// </summary>
	int sitopen;  //网站是否关闭
	//数据库连接对像
	private YXSQL Exsql = new YXSQL();
	/// <summary>
	/// Only the first row is read. An exception while reading is swallowed, and any fields not
	/// reached yet stay null.
	/// </summary>
	public CylaRexCMS()
	{
		Exsql.Open();
		string sql = "select * from YX_sysinfo";
		SqlDataReader dr = Exsql.Re_dr(sql);
		try
		{
			if (dr.Read())
			{
				cylaRex_Title = dr["sys_name"].ToString();
				cylaRex_SitUrl = dr["sys_url"].ToString();
				cylaRex_KeysWord = dr["sys_keywords"].ToString();
				cylaRex_SiteExc = dr["sys_des"].ToString();
				cylaRex_Post = dr["sys_Post"].ToString();
				cylaRex_Tel = dr["sys_Tel"].ToString();
				cylaRex_Addr = dr["sys_Addr"].ToString();
				cylaRex_Email = dr["sys_Email"].ToString();
				cylaRex_Code = dr["sys_fax"].ToString();
				cylaRex_Moble = dr["sys_Mobile"].ToString();
				cylaRex_Copyright = dr["sys_Copyright"].ToString();
				sitopen = Convert.ToInt16(dr["sys_isclose"]);
				cylaRex_OpenExc = dr["sys_isclosedes"].ToString();
			}
			// A value of 0 means closed. An admin session lets the page render as normal.
			if (sitopen == 0)
			{
				//如果管理员没有登陆，那么就关闭网站。
				if (HttpContext.Current.Session["YX_Admin"] == null)
				{
					HttpContext.Current.Response.Write("<table align=center><tr><td>" + cylaRex_OpenExc + "</td></tr></table>");
					// Response.End stops the request here. The finally block still closes the
					// reader and the connection.
					HttpContext.Current.Response.End();
				}
				
			}
		}
		catch { }
		finally
		{
			dr.Close();
			Exsql.Close();
		}
	}

 
	//得到页面的模型
	public string GetMob(string sql)
	{
		// Returns YX_CMSContent from the first row of the given query, or an empty string when
		// there is no row or the read fails.
		StringBuilder s = new StringBuilder();
					Exsql.Open();
					SqlDataReader dr=Exsql.Re_dr(sql);
					try
					{
					 if(dr.Read())
					 {
					    s.Append(dr["YX_CMSContent"].ToString());
					}
					}
					catch { }
					finally
					{
					 dr.Close();
					 dr.Dispose();
					 Exsql.Close();
					}
		return s.ToString();
	}

    //得到页面的模型

    public string GetMob(string Modelname, int ID)
    {
        // Calls the stored procedure Pro_GetTemplate with @modename (varchar 50) and @TemplateID
        // (int) and returns YX_CMSContent from the first row.
        StringBuilder s = new StringBuilder();

        YXSQL.YX_ProceducreParameter[] par = new YXSQL.YX_ProceducreParameter[2];
        par[0].L_dbtPType = SqlDbType.VarChar;
        par[0].L_iPSize = 50;
        par[0].L_obPValue = Modelname;
        par[0].L_pdDirection = ParameterDirection.Input;
        par[0].L_strPName = "@modename";

        par[1].L_dbtPType = SqlDbType.Int;
        par[1].L_iPSize = 4;
        par[1].L_obPValue = ID;
        par[1].L_pdDirection = ParameterDirection.Input;
        par[1].L_strPName = "@TemplateID";

        SqlDataReader dr = Exsql.YX_PROCEDURE_DataReader("Pro_GetTemplate", par);
        try
        {
            if (dr.Read())
            {
                s.Append(dr["YX_CMSContent"].ToString());
            }
            dr.Close();
        }
        catch (Exception g)
        {
            // On failure the exception message is written into the page, and the result is
            // whatever was appended before the error.
            HttpContext.Current.Response.Write(g.Message);
        }
        return s.ToString();
    }
	/// <summary>
	/// 归合用户自定义标签
	/// </summary>
	/// <param name="Content1"></param>
	/// <returns></returns>
	public string GetUserTag(string Content1)
	{
		Exsql.Open();
		// The lazy (.*?) stops at the next #, so each user tag on a line comes back
		// as its own match.
		string ss = "#cylaRex_User_+(.*?)#";
		string ss1 = "";
		// Rows are filtered by the template type, so only tags defined for that type are replaced.
		int TemplateType = TemplateID();
		Exsql.Open();
		string sql = "select * from YX_CMS where YX_TemplateType=" + TemplateType;
		StringBuilder s = new StringBuilder();
		s.Append(Content1);
		// Matches are taken from the original content, so tags that appear inside the inserted
		// code are not expanded.
		MatchCollection x = Regex.Matches(s.ToString(), ss);
		try
		{
			foreach (Match NextMatch in x)
			{
				ss1 = NextMatch.ToString();
				// The query runs again for each match. A tag that appears twice gives two matches,
				// but the first Replace already swaps both copies, so the second finds nothing
				// left to change.
				SqlDataReader dr = Exsql.Re_dr(sql);
				try
				{
					while (dr.Read())
					{
						string ss3 = dr["YX_CMS_Name"].ToString().Trim();
						// The row name must equal the whole match, including both # signs, after
						// trimming.
						if (ss3 == ss1.Trim())
						{
							s = s.Replace(ss1, dr["YX_CMS_Code"].ToString());
						}
					}
				}
				catch { }
				finally { dr.Close(); }
			}
		}
		catch { }
		finally
		{
			Exsql.Close();
		}
		return (s.ToString());
	}
	/// <summary>
	/// 归合基本静态标签
	/// </summary>
	/// <param name="htmls"></param>
	/// <returns></returns>
	public string GetStaticTag(string htmls)
	{
		Exsql.Open();

		StringBuilder s = new StringBuilder();
		s.Append(htmls);
		int TemplateType =  TemplateID();
		Exsql.Open();

		SqlDataReader dr1 = Exsql.Re_dr("select * from YX_ModCms where YX_TemplateType=" + TemplateType);
		string s1 = "", ss1 = "";
		try
		{
			// Only the nine names in the switch are replaced here. Rows with other names change
			// nothing unless they are one of the login rows below.
			while (dr1.Read())
			{
				s1 = dr1["YX_ModCMSCode"].ToString();
				ss1 = dr1["YX_ModCMSName"].ToString();
				switch (ss1.Trim())
				{
					case "#cylaRex_Login#":
						s = s.Replace("#cylaRex_Login#", s1);
						break;
                    case "#cylaRex_SearchToolBar#":
						s = s.Replace("#cylaRex_SearchToolBar#", s1);
						break;
                    case "#cylaRex_Top#":
						s = s.Replace("#cylaRex_Top#", s1);
						break;
                    case "#cylaRex_AboutOur#":
						s = s.Replace("#cylaRex_AboutOur#", s1);
						break;
                    case "#cylaRex_HeZuoDaiLi#":
						s = s.Replace("#cylaRex_HeZuoDaiLi#", s1);
						break;
                    case "#KeHuZhongXin#":
						s = s.Replace("#KeHuZhongXin#", s1);
						break;
                    case "#ChengPingYinCai#":
						s = s.Replace("#ChengPingYinCai#", s1);
						break;
                    case "#cylaRex_Web_Bottom#":
						s = s.Replace("#cylaRex_Web_Bottom#", s1);
						break;
                    case "#Shop_Wen_PingDao#":
						s = s.Replace("#Shop_Wen_PingDao#", s1);
						break;
					
					default:
						s = s;
						break;
				}

				// If the userName cookie has a non-empty CH_username, {$Hope_Login$} takes the
				// code of the {$Hope_LoginOk$} row. Otherwise it takes the code of the
				// {$Hope_Login$} row. Once replaced, the placeholder is gone, so later matching
				// rows have no effect.
				if (HttpContext.Current.Request.Cookies["userName"] != null)
				{
					if (HttpContext.Current.Request.Cookies["userName"].Values["CH_username"] != "")
					{

					    if(ss1.Trim()=="{$Hope_LoginOk$}")
					    {
						s=s.Replace("{$Hope_Login$}",s1);
					}

					}else if(ss1.Trim()=="{$Hope_Login$}")
					  {
						s=s.Replace("{$Hope_Login$}",s1);
					}
				}else if(ss1.Trim()=="{$Hope_Login$}")
					    {
						s=s.Replace("{$Hope_Login$}",s1);

					}

				
			}
		}
		catch { }
		finally
		{
			dr1.Close();
			Exsql.Close();
		}
		// Site fields are filled after the module loop, so a # tag inside a module snippet, such
		// as #cylaRex_Tel#, is also replaced. A null field, left that way when no settings row was
		// read, removes its tag.
		s= s.Replace("#cylaRex_TitleURL#", cylaRex_SitUrl);
		s= s.Replace("#cylaRex_SitUrl#", cylaRex_SitUrl);
		s= s.Replace("#cylaRex_KeyWord#", cylaRex_KeysWord);
		s= s.Replace("#cylaRex_Des#", cylaRex_SiteExc);
		s= s.Replace("#cylaRex_WebTitle#", cylaRex_Title);
		s= s.Replace("#cylaRex_Post#", cylaRex_Post);
		s= s.Replace("#cylaRex_Tel#", cylaRex_Tel);
		s= s.Replace("#cylaRex_Moble#", cylaRex_Moble);
		s= s.Replace("#cylaRex_Email#", cylaRex_Email);
		s= s.Replace("#cylaRex_Copyright#", cylaRex_Copyright);
		s= s.Replace("#cylaRex_Code#", cylaRex_Code);
		s= s.Replace("#cylaRex_Addr#", cylaRex_Addr);

		return (s.ToString());
	}
	public string getVal(string id)
	{
		return "sdaf";
	}
}
