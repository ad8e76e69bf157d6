/*
 * Edit form for one diary entry. On first load it fills text boxes with the stored title, address,
 * content, date and time for the query-string id, and keeps that id in view state. The save button
 * passes the id and each box's text to the business layer's update call. The reset button reloads
 * the stored values over any edits.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Member_SellFlats_UpdateCalendar : System.Web.UI.Page
{
    public static int id;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["admin"] == null || Session["adminid"].ToString() == null)
        {
            Response.Redirect("../../logion.aspx");
        }
        if (!IsPostBack)
        {
            int diaryId = Convert.ToInt32(Request.QueryString["id"]);
            id = diaryId;
            ViewState["id"] = diaryId;
            cylaRex.BLL.YX_Building bll = new cylaRex.BLL.YX_Building();
            biaoti.Text = bll.ShouDiary(diaryId).DiaryTitle;
            adress.Text = bll.ShouDiary(diaryId).DiaryAddress;
            neirong.Text = bll.ShouDiary(diaryId).DiaryContent;
            // Date and time are shown as short strings in the current culture's format before
            // editing.
            rq.Text = Convert.ToDateTime(bll.ShouDiary(diaryId).DiaryStartdate).ToShortDateString();
            sj.Text = Convert.ToDateTime(bll.ShouDiary(diaryId).DiaryStartstime).ToShortTimeString();
        }
    }

    private int DiaryId()
    {
        object value = ViewState["id"];
        return value != null ? (int)value : Convert.ToInt32(Request.QueryString["id"]);
    }
 
    protected void update_Click(object sender, EventArgs e)
    {

        cylaRex.BLL.YX_Building bll = new cylaRex.BLL.YX_Building();
        // Every value, the id included, is passed as a string, and nothing here parses or checks
        // the typed date or time first.
        bll.UpdateDiary(DiaryId().ToString(), biaoti.Text.ToString(), adress.Text.ToString(),neirong.Text.ToString(),rq.Text.ToString(),sj.Text.ToString());     
        }

    protected void chong_Click(object sender, EventArgs e)
    {
        int diaryId = Convert.ToInt32(Request.QueryString["id"]);
        id = diaryId;
        cylaRex.BLL.YX_Building bll = new cylaRex.BLL.YX_Building();
        biaoti.Text = bll.ShouDiary(diaryId).DiaryTitle;
        adress.Text = bll.ShouDiary(diaryId).DiaryAddress;
        neirong.Text = bll.ShouDiary(diaryId).DiaryContent;
        // Unlike first load, reset shows the stored date and time strings as they are, with no
        // short-format conversion.
        rq.Text = bll.ShouDiary(diaryId).DiaryStartdate;
        sj.Text = bll.ShouDiary(diaryId).DiaryStartstime;
    }
}
