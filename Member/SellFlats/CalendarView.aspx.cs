/*
 * Shows one diary entry chosen by the "id" query-string value, with its title, address, content,
 * start date and start time, and offers delete and edit buttons. On first load the id is stored in
 * view state, so the buttons, which run on postback, act on the same entry through DiaryId.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Member_SellFlats_CalendarView : System.Web.UI.Page
{
    public static int id;
    public string DiaryContent;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["admin"] == null || Session["adminid"].ToString() == null)
        {
            Response.Redirect("../../logion.aspx");
        }
        if (!IsPostBack)
        {

            // Convert.ToInt32 turns a missing id into 0 and throws FormatException on non-numeric
            // text.
            int diaryId = Convert.ToInt32(Request.QueryString["id"]);
            id = diaryId;
            ViewState["id"] = diaryId;
            cylaRex.BLL.YX_Building bll = new cylaRex.BLL.YX_Building();
            Label1.Text = bll.ShouDiary(diaryId).DiaryTitle.ToString();
            Label2.Text = bll.ShouDiary(diaryId).DiaryAddress.ToString();
            DiaryContent = bll.ShouDiary(diaryId).DiaryContent.ToString();
            Label4.Text = Convert.ToDateTime(bll.ShouDiary(diaryId).DiaryStartdate).ToShortDateString();
           Label5.Text = Convert.ToDateTime(bll.ShouDiary(diaryId).DiaryStartstime).ToShortTimeString();
        }
    }

    private int DiaryId()
    {
        object value = ViewState["id"];
        // Prefers the id that first load saved in view state and falls back to the query string,
        // so id=7 in the URL gives 7 either way.
        return value != null ? (int)value : Convert.ToInt32(Request.QueryString["id"]);
    }

    protected void del_Click(object sender, EventArgs e)
    {
      cylaRex.BLL.YX_Building bll = new cylaRex.BLL.YX_Building();
        bll.DelteDiary(DiaryId());
}
    protected void update_Click(object sender, EventArgs e)
    {
        Response.Redirect("UpdateCalendar.aspx?id=" + DiaryId());
    }
}
