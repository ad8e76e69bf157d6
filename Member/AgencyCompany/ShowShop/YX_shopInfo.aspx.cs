/*
 * Displays one agency shop's page. On each load it looks up the shop named by the "shopName" query
 * value, copies its contact details into public fields and encoded labels, points two images at
 * the upload folder and puts the job text into a container. The "Flag" query value then decides
 * which of the description, contact, job and leave-word panels is shown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using cylaRex.BLL;
using cylaRex.Model;
using AjaxPro;
using cylaRex.Web;

public partial class Member_AgencyCompany_ShowShop_YX_shopInfo : System.Web.UI.Page
{
    /// <summary>
    /// The {0} placeholder takes an image name stored on the shop; for example, "a.jpg" gives
    /// "~/Upload/a.jpg".
    /// </summary>
    private const string url = "~/Upload/{0}";
    private AgencyShopInfo detailInfo;
    public string Desc;
    public string Address;
    public string Zip;
    public string Tel;
    public string Fax;
    public string email;
    private AgencyShop agInfo = new AgencyShop();
    protected void Page_Load(object sender, EventArgs e)
    {
        AjaxPro.Utility.RegisterTypeForAjax(typeof(WebUtility));
       
       

        // Page_Load has no IsPostBack check, so this lookup and the field copies run on every
        // request, postbacks included.
        detailInfo = agInfo.GetAllInfoByName((string)Request.QueryString["shopName"]);
        
        Desc =detailInfo.ShopDesc;
        Address =detailInfo.ShopAddress;
        Zip = detailInfo.ShopZip;
        Tel = detailInfo.ShopPhone;
        Fax =detailInfo.ShopFax;
        email = detailInfo.ShopEmail;

        // Fax and Desc are kept only in the public fields and are not set on any label here.
        lblTel.Text = Server.HtmlEncode(Tel);
    
        lblZip.Text = Server.HtmlEncode(Zip);
        lblEmail.Text = Server.HtmlEncode(email);
        lblAddress.Text = Server.HtmlEncode(Address);

        image1.ImageUrl = String.Format(url, detailInfo.ShopShow);
        // ShopJob is assigned without encoding, unlike the labels, so any markup stored in it
        // renders as HTML.
        JobContent.InnerHtml = detailInfo.ShopJob;
        Image2.ImageUrl = String.Format(url, detailInfo.ShopPostionImg);

        try
        {
             // The comparisons are case-sensitive. "Intr" shows the description, "Job" shows the
             // job panel and "Con" shows the contact panel. Any other value shows the leave-word
             // panel. A missing Flag makes Equals throw, which sends control to the catch block.
             if (Request.QueryString["shopName"] != null && Request.QueryString["Flag"].Equals("Intr"))
            {
                 Description.Visible = true;
                 contant.Visible = false;
                 Job.Visible = false;
                 LeaveWord.Visible = false;
            }
            else if (Request.QueryString["shopName"] != null && Request.QueryString["Flag"].Equals("Job"))
            {
                Description.Visible = false;
                contant.Visible = false;
                Job.Visible = true;
                LeaveWord.Visible = false;
            }
            else if (Request.QueryString["shopName"] != null && Request.QueryString["Flag"].Equals("Con"))
            {
                Description.Visible = false;
                contant.Visible = true;
                Job.Visible = false;
                LeaveWord.Visible = false;
            }
            else
            {
                LeaveWord.Visible = true;
                Description.Visible = false;
                contant.Visible = false;
                Job.Visible = false;
            }
        }
        catch
        {
            // This shows the contact panel and hides the description. Job and LeaveWord keep
            // whatever visibility the markup gives them.
            Description.Visible = false;
            contant.Visible = true;
        }
    }
}
