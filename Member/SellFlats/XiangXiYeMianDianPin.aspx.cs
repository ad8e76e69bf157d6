/*
 * Stores a visitor's review of the building whose id the detail-page settings left in
 * Session["xiangxiyemianid"], then clears the text box and shows a confirmation.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Member_SellFlats_XiangXiYeMianDianPin : System.Web.UI.Page
{
    /// <summary>
    /// 发表点评: 存入 Session["xiangxiyemianid"] 所指的楼盘 (详细页面设置)
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid) return;//点评内容必填
        string id = Convert.ToString(Session["xiangxiyemianid"]);
        cylaRex.Model.YX_Building_Commentar model = new cylaRex.Model.YX_Building_Commentar();
        // If the session key is missing, the id is an empty string and this conversion throws, so
        // nothing is saved.
        model.BU_ID = Convert.ToInt32(id);
        model.BU_Name = new cylaRex.BLL.YX_Building().GetBuildingInfo(id).BuName;
        model.Com_Content = CleanString.InputText(TextBox1.Text, 1000);
        model.Com_time = DateTime.Now;
        cylaRex.DALFactory.DataAccess.CreateYX_Building_Commentar().Add(model);
        TextBox1.Text = "";
        Label1.Text = "点评成功！";
    }
}
