/*
 * Lets a visitor sign up for a building by filling one shared form and ticking one or more
 * options. On every request Page_Load copies the keywords, description and title from a new
 * CylaRexCMS into public fields. The first two checkboxes show or hide their own image and label
 * when they change. For each ticked box, the image button builds one cylaRex.Model registration
 * from the same text boxes, the drop-down and the session building id, and passes it to Add on a
 * new cylaRex.BLL object.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using cylaRex.Model;
using cylaRex.BLL;
using cylaRex.SQLServerDAL;

public partial class Member_SellFlats_XiangXiLoiPanBaoMing : System.Web.UI.Page
{
    protected void CheckBox1_CheckedChanged(object sender, EventArgs e)
    {
        // Shows the image and label for this option only while it is checked.
        if (CheckBox1.Checked) {
            Image1.Visible = true;
            Label1.Visible = true;
            
        }else {
            
            Image1.Visible = false;
            Label1.Visible = false;
        }
    }
    /// <summary>
    /// Does for Image2 and Label2 what CheckBox1_CheckedChanged does for the first pair. Only
    /// visibility changes, and nothing is stored until the image button is clicked.
    /// </summary>
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        if (CheckBox2.Checked) {

            Image2.Visible = true;
            Label2.Visible = true;
        }
        else
        {
            Image2.Visible = false;
            Label2.Visible = false;
        }
    }
    /// <summary>
    /// These three fields are set in Page_Load on every request, postbacks included, so they are
    /// filled before the page renders.
    /// </summary>
    public string keyWord;
    public string Desc;
    public string Title;

    /// <summary>
    /// Keywords, description and title are copied from the site settings on every request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        CylaRexCMS yx1 = new CylaRexCMS();
        keyWord = yx1.cylaRex_KeysWord;
        Desc = yx1.cylaRex_SiteExc;
        Title = yx1.cylaRex_Title;
    }
    /// <summary>
    /// Each checked option adds its own registration row. All rows carry the same form values and
    /// Reg_Type1 "1", so checking two boxes stores two matching rows.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // The boxes are tested one by one, not as alternatives, so one click can save up to three
        // rows, in the order CheckBox1, CheckBox2, CheckBox3. If one Add throws, the rows for
        // later boxes are never attempted.
        if (CheckBox1.Checked || CheckBox2.Checked || CheckBox3.Checked)
        {
            if (CheckBox1.Checked)
            {
                // The type carries its full namespace because cylaRex.Model and cylaRex.BLL are
                // both imported and both hold a YX_Building_Registration, so the bare name would
                // be ambiguous.
                cylaRex.Model.YX_Building_Registration youxiang = new cylaRex.Model.YX_Building_Registration();
                // The building id comes from session key "xiangxiyemianid". Convert.ToInt32 turns
                // a missing (null) value into 0.
                youxiang.BU_ID = Convert.ToInt32(Session["xiangxiyemianid"]);
                youxiang.Reg_Type1 = "1";
                // Every text field is passed through CleanString.InputText with 50 as its limit.
                youxiang.Reg_Name = CleanString.InputText(TextBox1.Text.ToString(), 50);
                // The sex value is taken straight from the drop-down's SelectedValue, without the
                // InputText call and its limit of 50 that the text boxes get.
                youxiang.Reg_Sex = DropDownList1.SelectedValue.ToString();
                // Age is set only when the box holds a whole number; other text leaves it unset.
                int age;
                // If InputText returns "30", Reg_Age becomes 30. For an empty box or text such as
                // "thirty", TryParse returns false and Reg_Age keeps the model's initial value.
                if (int.TryParse(CleanString.InputText(TextBox2.Text.ToString(), 50), out age))
                {
                    youxiang.Reg_Age = age;
                }
                youxiang.Reg_Handset = CleanString.InputText(TextBox3.Text.ToString(), 50);
                youxiang.Reg_Officetele = CleanString.InputText(TextBox4.Text.ToString(), 50);
                youxiang.Reg_Householdtele = CleanString.InputText(TextBox5.Text.ToString(), 50);
                youxiang.Reg_Zip = CleanString.InputText(TextBox6.Text.ToString(), 50);
                youxiang.Reg_Email = CleanString.InputText(TextBox7.Text.ToString(), 50);
                youxiang.Reg_Adress = CleanString.InputText(TextBox8.Text.ToString(), 50);
                // What Add returns is not used, and nothing is written to the response after
                // saving, so the visitor sees a message only when no box is ticked.
                cylaRex.BLL.YX_Building_Registration youxiang1 = new cylaRex.BLL.YX_Building_Registration();
                youxiang1.Add(youxiang);
            }
            if (CheckBox2.Checked)
            {
                // This block maps the fields exactly as the CheckBox1 block does. A change to one
                // mapping has to be made in all three blocks, or the rows saved by one click will
                // differ.
                cylaRex.Model.YX_Building_Registration yanfang = new cylaRex.Model.YX_Building_Registration();
                yanfang.BU_ID = Convert.ToInt32(Session["xiangxiyemianid"]);
                yanfang.Reg_Type1 = "1";
                yanfang.Reg_Name = CleanString.InputText(TextBox1.Text.ToString(), 50);
                yanfang.Reg_Sex = DropDownList1.SelectedValue.ToString();
                int age;
                if (int.TryParse(CleanString.InputText(TextBox2.Text.ToString(), 50), out age))
                {
                    yanfang.Reg_Age = age;
                }
                yanfang.Reg_Handset = CleanString.InputText(TextBox3.Text.ToString(), 50);
                yanfang.Reg_Officetele = CleanString.InputText(TextBox4.Text.ToString(), 50);
                yanfang.Reg_Householdtele = CleanString.InputText(TextBox5.Text.ToString(), 50);
                yanfang.Reg_Zip = CleanString.InputText(TextBox6.Text.ToString(), 50);
                yanfang.Reg_Email = CleanString.InputText(TextBox7.Text.ToString(), 50);
                yanfang.Reg_Adress = CleanString.InputText(TextBox8.Text.ToString(), 50);
                cylaRex.BLL.YX_Building_Registration jieguo = new cylaRex.BLL.YX_Building_Registration();
                jieguo.Add(yanfang);
            }
            // The third option is stored with the same Reg_Type1 "1" as the other two, so the
            // saved rows do not record which box produced them.
            if (CheckBox3.Checked)
            {
                cylaRex.Model.YX_Building_Registration xinlang = new cylaRex.Model.YX_Building_Registration();
                xinlang.BU_ID = Convert.ToInt32(Session["xiangxiyemianid"]);
                xinlang.Reg_Type1 = "1";
                xinlang.Reg_Name = CleanString.InputText(TextBox1.Text.ToString(), 50);
                xinlang.Reg_Sex = DropDownList1.SelectedValue.ToString();
                int age;
                if (int.TryParse(CleanString.InputText(TextBox2.Text.ToString(), 50), out age))
                {
                    xinlang.Reg_Age = age;
                }
                xinlang.Reg_Handset = CleanString.InputText(TextBox3.Text.ToString(), 50);
                xinlang.Reg_Officetele = CleanString.InputText(TextBox4.Text.ToString(), 50);
                xinlang.Reg_Householdtele = CleanString.InputText(TextBox5.Text.ToString(), 50);
                xinlang.Reg_Zip = CleanString.InputText(TextBox6.Text.ToString(), 50);
                xinlang.Reg_Email = CleanString.InputText(TextBox7.Text.ToString(), 50);
                xinlang.Reg_Adress = CleanString.InputText(TextBox8.Text.ToString(), 50);
                cylaRex.BLL.YX_Building_Registration jieguo1 = new cylaRex.BLL.YX_Building_Registration();
                jieguo1.Add(xinlang);
            }
        }
        else
        {
            // With no option checked nothing is saved and only an alert is shown.
            Response.Write("<script>alert('请选择报名方式')</script>");
        }
    }
}
