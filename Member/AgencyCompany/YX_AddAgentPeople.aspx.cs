/*
 * Registers a new agent person for the logged-in user's company. Page_Load fills the area list
 * from YX_QuYu rows matching the name returned by XmlOpt.ReadXml, and fills the shop list from the
 * user's agency company. ImageButton1_Click reads the form into an AgentPeopleInof, hashes the
 * password, saves the uploaded photo and passes the record to AgentPeople.Add. The placeholder
 * values put into the lists here are what the click handler checks to store 0 IDs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using cylaRex.Model;
using cylaRex.BLL;
using cylaRex.Web;
using cylaRex.DALFactory;
using System.Text;

public partial class Member_AgencyCompany_YX_AddAgentPeople : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (DenyFunction.IsCheckedLogin("admin") == false)
        {
            Response.Write("<script language='javascript'>parent.location.href='../../../Login.aspx';</script>");
            Response.Redirect("~/logion.aspx");
         
        }

        // A null result from ReadXml becomes an empty string, so the parameter always has a value.
        SqlDataReader sdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select Area_ID,Area_Name from YX_QuYu where YX_BigName=@BigName", new SqlParameter[] { new SqlParameter("@BigName", XmlOpt.ReadXml() ?? string.Empty) });
        area.Items.Add(new ListItem("请选择区域", "请选择区域"));
        while (sdr.Read())
        {
            // Column 1 (Area_Name) is the shown text and column 0 (Area_ID) is the value.
            area.Items.Add(new ListItem(sdr.GetString(1).ToString(), sdr.GetInt32(0).ToString()));
        }

        try
        {
            // Any exception from this lookup or from reading the shops goes to the catch below.
            string  company= DataAccess.CretateAgencyCompany().GetAgencyCompanyIdByUserName(Profile.U_Name).AgencyCompanyId;
            SqlDataReader drd = cylaRex.Web.WebUtility.GetShopList(company);

            shopList.Items.Add(new ListItem("请选择店铺", ""));
            if (drd.HasRows)
            {
                while (drd.Read())
                {
                    shopList.Items.Add(new ListItem(drd.GetString(1).ToString(), drd.GetInt32(0).ToString()));
                }

            }

        }
        catch 
        {
            // Clearing drops any shops already added, so only the single placeholder is left.
            shopList.Items.Clear();
            shopList.Items.Add(new ListItem("请先开店铺", ""));
        }
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        AgentPeopleInof ageInfo = new AgentPeopleInof();
        if (string.IsNullOrEmpty(TextBox1.Text))
        {
            ShowMsg.Show_Msg("用户名不能为空");
        }
        if (string.IsNullOrEmpty(TextBox4.Text))
        {
            ShowMsg.Show_Msg("请输入真实姓名");
        }
        string savepath = Server.MapPath("../../Upload/AgentPhoto/");
        string fileOriginalName = System.IO.Path.GetFileName(fileUpload1.PostedFile.FileName);
        // The name is a timestamp, then the session ID, then the original file name, so the
        // extension stays at the end.
        string filename = DateTime.Now.ToString("yy-MM-dd-hh-mm-ss") + Session.SessionID + fileOriginalName;
        //增加检测字符串数据
        ageInfo.U_Name = cylaRex.Web.WebUtility.InputText(TextBox1.Text,30);
        // The text is limited to 100 characters by InputText, then MD5-hashed; only the hash is
        // stored.
        ageInfo.U_Pwd = FormsAuthentication.HashPasswordForStoringInConfigFile(cylaRex.Web.WebUtility.InputText(TextBox2.Text,100), "md5");
        ageInfo.U_Sex = RadioButtonList1.SelectedValue;
        ageInfo.U_TureName = cylaRex.Web.WebUtility.InputText(TextBox4.Text,30);
        ageInfo.U_Telephone = cylaRex.Web.WebUtility.InputText(TextBox5.Text,11);
        ageInfo.U_Email = cylaRex.Web.WebUtility.InputText(TextBox6.Text,50);
        // Either placeholder has an empty value and gives 0, while any other value is parsed as
        // the shop ID.
        ageInfo.ShopId = shopList.SelectedValue != "" ? int.Parse(shopList.SelectedValue) : 0;
        if (fileUpload1.PostedFile.FileName == null)
        {
            ageInfo.U_Photo = string.Empty;
        }
        // The file is saved only if both the extension check and the size check pass.
        if (UpFile.IsAllowedExtension(fileUpload1))
        {
            if (UpFile.CheckBytes(fileUpload1.PostedFile.ContentLength))
            {
                fileUpload1.SaveAs(savepath + filename);
            }
            else
            {
                ShowMsg.ShowErrMessage("图片超过系统限制大小", "YX_AddAgentPeople.aspx", 0);
            }
        }
        else
        {
            ShowMsg.ShowErrMessage("不支持的上传格式", "YX_AddAgentPeople.aspx", 0);
        }
        ageInfo.U_Photo = filename;
        ageInfo.U_CompanyName = Profile.CompanyName;
        // An area value of "7", for example, gives Area_ID 7.
        ageInfo.Area_ID = area.SelectedValue != "请选择区域" ? int.Parse(area.SelectedValue.ToString()) : 0;
        if (new AgentPeople().Add(ageInfo))
        {
            ShowMsg.ShowSucMessage("添加成功...", "YX_AddAgentPeople.aspx", 1);
        }
    }
}
