/*
 * Creates a new shop for the signed-in agency company, or edits an existing one when an id is in
 * the query string. On first load it fills the area list from YX_QuYu and, in edit mode, prefills
 * the form from the stored shop and relabels the button. The click handler updates the shop in
 * edit mode. Otherwise it uploads the four pictures into the Upload folder with thumbnails, then
 * adds the shop with the chosen area. Both paths store only file names and redirect to the shop
 * page by the posted name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using cylaRex.BLL;
using cylaRex.Model;
using cylaRex.DALFactory;
using System.Data.OleDb;
using System.Data.SqlClient;
using cylaRex.Web;

public partial class Member_AgencyCompany_YX_AgencyShopSet1 : System.Web.UI.Page
{
    AgencyShop information = new AgencyShop();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("admin"))
        {
            // Response.Redirect ends the response here, so nothing below runs for a visitor who
            // fails the check.
            Response.Redirect("~/logion.aspx");
        }
        if (!IsPostBack)
        {

            SqlDataReader sdr = sqlHelper.ExecuteReader(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select Area_ID,Area_Name from YX_QuYu where YX_BigName=@BigName", new SqlParameter[] { new SqlParameter("@BigName", XmlOpt.ReadXml() ?? string.Empty) });
            // The placeholder's value is text, not an area id, so Convert.ToInt32 in the add path
            // needs a real area to be chosen.
            DropDownList1.Items.Add(new ListItem("请选择区域", "请选择区域"));
            while (sdr.Read())
            {
                // Column 1 is the area name that is displayed; column 0 is the integer id used as
                // the item value.
                DropDownList1.Items.Add(new ListItem(sdr.GetString(1).ToString(), sdr.GetInt32(0).ToString()));
            }
        }
        if (!IsPostBack && !string.IsNullOrEmpty(Request.QueryString["id"]))
        {
            AgencyShop ass = new AgencyShop();
            AgencyShopInfo AssInfo = ass.GetAllShopInfoByName(Request.QueryString["id"]);
            this.TextBox1.Text = AssInfo.ShopName;
            // The stored picture fields are bare file names, and this relative Upload path matches
            // the folder where the add path saves them.
            img1.ImageUrl = "../../Upload/" + AssInfo.ShopLogo;
            img2.ImageUrl = "../../Upload/" + AssInfo.ShopPostionImg;
            Image1.ImageUrl = "../../Upload/" + AssInfo.ShopShow;
            Image2.ImageUrl = "../../Upload/" + AssInfo.ShopAdminPhoto;
            content.Value = AssInfo.ShopDesc;
            employment.Text = AssInfo.ShopJob;
            txtName.Value = AssInfo.ShopPhone;
            Text1.Value = AssInfo.ShopFax;
            Text2.Value =AssInfo.ShopAddress;
            Text3.Value = AssInfo.ShopZip;
            Text4.Value = AssInfo.ShopEmail;
            // On postback the id is still in the query string, so this same button runs the update
            // branch.
            Button1.Text = "修改";

        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The edit branch takes file names from the upload controls without saving any files, and
        // it does not set AreaID.
        if (!string.IsNullOrEmpty(Request.QueryString["id"]))
        {
            AgencyShop ass = new AgencyShop();
            AgencyShopInfo AssInfo = new AgencyShopInfo();
            AssInfo.ShopDesc = Request["content"];
            AssInfo.ShopName = TextBox1.Text;
            AssInfo.ShopLogo = file.FileName;
            AssInfo.ShopPhone = txtName.Value;
            AssInfo.ShopPostionImg = fileUpload1.FileName;
            AssInfo.ShopEmail = Text4.Value;
            AssInfo.ShopZip = Text3.Value;
            AssInfo.ShopAddress = Text2.Value;
            AssInfo.ShopAdminPhoto = shopkeeperPhoto.FileName;
            AssInfo.ShopShow = fileUpload2.FileName;
            AssInfo.ShopCredit = 0;
            AssInfo.ShopFax = Text1.Value;
            AssInfo.ShopJob = employment.Text;
            AssInfo.AgencyCompanyId = DataAccess.CretateAgencyCompany().GetAgencyCompanyIdByUserName(Profile.U_Name).AgencyCompanyId;
            AssInfo.ShopStyle = Request["shopStyle"];
            new AgencyShop().UpdateShopInfo(AssInfo, Request.QueryString["id"]);
            Response.Redirect(string.Format("~/Member/AgencyCompany/ShowShop/ShowShop.aspx?shopName={0}", cylaRex.Web.WebUtility.InputText(Request["TextBox1"], 60)));
        }
        else
        {
            // Only the add path requires a name. Request["TextBox1"] reads the posted form value
            // rather than the control.
            if (string.IsNullOrEmpty(Request["TextBox1"]))
            {
                ShowMsg.Show_Msg("请添写店铺名称", "YX_AgencyShopSet1.aspx");
                return;
            }
            #region 上传并生成缩略图
            UpFile upImg = new UpFile();
            string upPath = Server.MapPath("../../Upload/");
            string imgName = null;
            // imgName is still null at this point, so newName is a 12-hour timestamp with a
            // two-digit year plus the session id. It is built once for the whole loop.
            string newName = DateTime.Now.ToString("yy-MM-dd-hh-mm-ss") + Session.SessionID + imgName;
            FileUpload[] FileUploadControls = {file,fileUpload1,fileUpload2,shopkeeperPhoto};
            if (file.PostedFile.FileName == null || fileUpload1.PostedFile.FileName == null || fileUpload2.PostedFile.FileName == null || shopkeeperPhoto.PostedFile.FileName == null)
            {
                ShowMsg.Show_Msg("请输入正确的图片路径...", "YX_AgencyShopSet1.aspx");
            }
            else
            {
                for (int i = 0; i < FileUploadControls.Length; i++)
                {
                    // Each of the four controls must pass the extension check, and then the size
                    // check on its ContentLength, before it is saved.
                    if(UpFile.IsAllowedExtension(FileUploadControls[i]))
                    {
                        if (UpFile.CheckBytes(FileUploadControls[i].PostedFile.ContentLength))
                      {
                       
                          
                        // Path.GetFileName drops any client directory part, so the file lands
                        // directly in Upload under its own name.
                        imgName = System.IO.Path.GetFileName(FileUploadControls[i].PostedFile.FileName);//截取客户端上传的图片的名字     
                        try
                        {
                            // If SaveAs throws, a message is shown, and the thumbnail steps below
                            // still run on that path.
                            FileUploadControls[i].SaveAs(upPath + imgName);//上传
                        }
                        catch
                        {
                            ShowMsg.Show_Msg("请选择两张不同的图");
                        }
                 
                        // ThumbnailImage works on the saved file, and ReducedImage is called with
                        // 200 and 70 and writes to newName.
                        upImg.ThumbnailImage(upPath + imgName);//生成列表缩略图
                        upImg.ReducedImage(200, 70, upPath + newName);
                       }
                      else
                      {
                          ShowMsg.Show_Msg("很抱歉，图片超过预定大小，请选择小于2M的图片上传，谢谢...", "YX_AgencyShopSet1.aspx");
                      }
                    }
                    else
                    {
                        ShowMsg.Show_Msg("请予谅解，目前只支持*.jpg||*.gif||*.png||*.bmp...", "YX_AgencyShopSet1.aspx"); 
                    }
                }
            }
            #endregion

            AgencyShop ass = new AgencyShop();
            AgencyShopInfo AssInfo = new AgencyShopInfo();
            AssInfo.ShopDesc = Request["content"];
            AssInfo.ShopName = TextBox1.Text;
            AssInfo.ShopLogo = file.FileName;
            AssInfo.ShopPhone = txtName.Value;
            AssInfo.ShopPostionImg = fileUpload1.FileName;
            AssInfo.ShopEmail = Text4.Value;
            AssInfo.ShopZip = Text3.Value;
            AssInfo.ShopAddress = Text2.Value;
            AssInfo.ShopAdminPhoto = shopkeeperPhoto.FileName;
            AssInfo.ShopShow = fileUpload2.FileName;
            AssInfo.ShopCredit = 0;
            AssInfo.ShopFax = Text1.Value;
            AssInfo.ShopJob = employment.Text;
            AssInfo.AreaID = Convert.ToInt32(DropDownList1.SelectedValue);
            AssInfo.ShopStyle = Request["shopStyle"];
            AssInfo.AgencyCompanyId = DataAccess.CretateAgencyCompany().GetAgencyCompanyIdByUserName(Profile.U_Name).AgencyCompanyId;
            // Shop credit starts at 0, and the company id comes from the signed-in user name, as
            // in the edit path.
            ass.AddShops(AssInfo);
            Response.Redirect(string.Format("~/Member/AgencyCompany/ShowShop/ShowShop.aspx?shopName={0}", cylaRex.Web.WebUtility.InputText(Request["TextBox1"], 60)));
        }
    }
}
