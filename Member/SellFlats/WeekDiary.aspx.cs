using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// 楼盘日志: the list-and-add page that CalendarView, UpdateCalendar and ExecuBuilding.InsertDiary
/// link to (WeekDiary.aspx) and that no file of the project held. Lists the developer's diary
/// entries and adds one through YX_Building.InserDiary.
/// </summary>
public partial class Member_SellFlats_WeekDiary : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["admin"] == null || Session["adminid"] == null)
        {
            Response.Redirect("../../logion.aspx");
        }
        if (!IsPostBack)
        {
            dataBind();
        }
    }

    public void dataBind()
    {
        string sql = "select * from YX_Building_Diary where BU_ID=" + Convert.ToInt32(Session["adminid"]) + " order by Diary_ID desc";
        cylaRex.BLL.YX_Building bll = new cylaRex.BLL.YX_Building();
        GridView1.DataSource = bll.DsBind(sql);
        GridView1.DataBind();
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid)
        {
            return;
        }
        cylaRex.BLL.YX_Building bll = new cylaRex.BLL.YX_Building();
        bll.InserDiary(Convert.ToString(Session["adminid"]), biaoti.Text, adress.Text, neirong.Text, jindu.Text, rq.Text, jsrq.Text, sj.Text, jssj.Text);
        dataBind();
    }
}
