/*
 * Lets an administrator edit a single article, identified by the YX_MID query value. Page_Load
 * checks the admin login and loads the article on every request, but fills the form only on the
 * first GET. Button1_Click builds a new article object from the posted controls and saves it under
 * the same ID. It then shows a success message that links back to the channel's news list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_channel_YX_EditNews : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //验证后台管理帐号是否合法
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            // Redirects the parent window, not just this page, so the whole admin view returns to
            // the login page.
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            // Ending the response here stops the article from being loaded or shown to a caller
            // who is not logged in.
            Response.End();
        }
        string YX_MID = Request.QueryString["YX_MID"];
        CleanString.Check_num(YX_MID);//防止SQL注入
        CylaRex_CMSArticle newsclass = new CylaRex_CMSArticle();
        //获取文章信息，传入的参数为文章ID
        newsclass.retNews((Int16)System.Convert.ToInt16(YX_MID));
        // On postback the controls keep the user's edits, so refilling them here would overwrite
        // those edits before Button1_Click reads them.
        if (!IsPostBack)
        {
            FreeTextBox1.Text = newsclass.YXContent1;//内容1
            news.SelectID = newsclass.YXnewsclass;//类别
            CH2.Text = newsclass.YXnestitle;//标题
            if (newsclass.YXStat1 == 1)//推荐
            {
                CH14.Checked = true;
            }
            else
            {
                CH14.Checked = false;
            }
            if (newsclass.YXStat2 == 1)//热门
            {
                CH16.Checked = true;
            }
            else
            {
                CH16.Checked = false;
            }
            if (newsclass.YXStat3 == 1)//跳转
            {
                CH15.Checked = true;
            }
            else
            {
                CH15.Checked = false;
            }
            if (newsclass.YXShowPic == 1)//在首页产品中显示
            {
                Checkbox2.Checked = true;
            }
            else
            {
                Checkbox2.Checked = false;
            }
            imgUrl.Value = newsclass.YXPicUrl;//图片地址
            if (newsclass.YXNewsSH == 1)
            {
                CheckBox1.Checked = true;
            }
            else
            {
                CheckBox1.Checked = false;
            }
        }
    }
    //修改信息
    protected void Button1_Click(object sender, EventArgs e)
    {
        string YX_MID = Request.QueryString["YX_MID"];
        int p1 = 0;
        int p2 = 0;
        int p3 = 0;
        int p4 = 0;
        int p5 = 0;
        // The order is not one-to-one: CH14 feeds YXStat1 through p3, CH16 feeds YXStat2 through
        // p5, and CH15 feeds YXStat3 through p4.
        if (CH14.Checked)
        {
            p3 = 1;
        }
        if (CH16.Checked)
        {
            p5 = 1;
        }
        if (CH15.Checked)
        {
            p4 = 1;
        }
        if (Checkbox2.Checked)
        {
            p1 = 1;
        }
        else
        {
            p1 = 0;
        }

        if (CheckBox1.Checked)
        {
            p2 = 1;
        }
        else
        {
            p2 = 0;
        }



        CylaRex_CMSArticle newsclass = new CylaRex_CMSArticle();
        newsclass.YXnestitle = CH2.Text;
        // The category is parsed as Int16 before widening, so a posted value such as 40000 throws
        // OverflowException.
        newsclass.YXnewsclass = (Int32)Int16.Parse(Request.Form["classroot"]);
        newsclass.YXNewsSH = p2;
        newsclass.YXPicUrl = imgUrl.Value;
        newsclass.YXShowPic = p1;
        newsclass.YXStat1 = p3;
        newsclass.YXStat2 = p5;
        newsclass.YXStat3 = p4;
        newsclass.YXContent1 = FreeTextBox1.Text;
        newsclass.YXChannelID = Convert.ToInt32(Request["ChannelID"]);

        // Every save replaces the add time with the current time.
        newsclass.YXAddtime = System.DateTime.Now;

        //调用信息修改方法，传入当前文章ID
        newsclass.updatenews((Int16)System.Convert.ToInt16(YX_MID));
        ShowMsg.ShowSucMessage("操作成功！", "YX_News.aspx?YX_FS=Admin&ChannelID="+Request["ChannelID"], 1);
    }
}
