/*
 * Loads one agency shop by the shopName query value and fills the page's images, contact labels
 * and listing grids from it. A request URL that contains an apostrophe after its first character
 * is first transferred to the same URL with the apostrophes removed. The shop name is passed to
 * agInfo.Update before the details are read.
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

public partial class Member_AgencyCompany_ShowShop : System.Web.UI.Page
{
    private const string url = "~/Upload/{0}";
    private AgencyShop agInfo = new AgencyShop();   
    private AgencyShopInfo detailInfo;

    public string shopName;
      
    protected void Page_Load(object sender, EventArgs e)
    {

        string url = Request.Url.ToString();
        if (url.IndexOf('\'') > 0)
        {
            url = url.Replace("'", "");
            Server.Transfer(url);
        }
        shopName = Request.QueryString["shopName"];
        agInfo.Update(shopName);
        detailInfo = agInfo.GetAllInfoByName(shopName);
        // The stored file name goes into the upload path, e.g. ShopShow "a.jpg" gives
        // "~/Upload/a.jpg".
        image1.ImageUrl = string.Format(Member_AgencyCompany_ShowShop.url,detailInfo.ShopShow);
        image2.ImageUrl = string.Format(Member_AgencyCompany_ShowShop.url ,detailInfo.ShopPostionImg);

        // The address is HTML-encoded for both the mailto link and the visible text.
        lblEmail.Text = string.Format("<a title=\"点击发送邮件\" href=\"mailto:{0}\">{1}</a>", Server.HtmlEncode(detailInfo.ShopEmail),Server.HtmlEncode(detailInfo.ShopEmail));
            
        lblAddress.Text = Server.HtmlEncode(detailInfo.ShopAddress);
        lblFax.Text = Server.HtmlEncode(detailInfo.ShopFax);
        lblTel.Text = Server.HtmlEncode(detailInfo.ShopPhone);
        lblZip.Text = Server.HtmlEncode(detailInfo.ShopZip);
        shopName = Request.QueryString["shopName"];
        // A search of one kind leaves the other list hidden, so its data source does not select.
        GridView1.Visible = Request.QueryString["SearchType"] != "Zent";
        // If SearchType is absent or has any other value, both grids stay visible.
        GridView2.Visible = Request.QueryString["SearchType"] != "oldHouse";
             
    }
}
