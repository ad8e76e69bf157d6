/*
 * Turns the search toolbar's posted form fields into a query string and passes it to
 * WebUtility.ShopSearch. One handler builds the old-house search and the other builds the rental
 * search. Each handler reads raw Request values, URL-encodes them and adds a SearchType tag.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using cylaRex.Web;

public partial class Controls_SearchToolBarl : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Submit1_ServerClick(object sender, EventArgs e)
    {
        // Only shopName is read from the query string; the other values come from Request. The
        // fourth field's name is taken from selectCond itself. If selectCond is House_InputPrice,
        // its value is the price field, otherwise the area field. For example,
        // selectCond=House_InputPrice and price=100 gives
        // ...&House_InputPrice=100&SearchType=oldHouse.
        WebUtility.ShopSearch("shopName=" + System.Web.HttpContext.Current.Server.UrlEncode(Request.QueryString["shopName"])+"&"+"House_HouseType" + "=" + Server.UrlEncode(Request["selectType"]) + "&" +
                                    "Area_id=" + Server.UrlEncode(Request["selectArea"]) + "&" + Server.UrlEncode(Request["selectCond"]) + "="
                                    + Server.UrlEncode(Request["selectCond"] == "House_InputPrice" ? Request["price"] : Request["area"]) + "&SearchType=" + "oldHouse");
    }
    protected void Submit2_ServerClick(object sender, EventArgs e)
    {
        // Both stay empty when selectWay matches neither option, which leaves a bare "&=" pair in
        // the query string.
        string condField = "";
        string condValue = "";
        if (Request["selectWay"].Equals("zf_rent"))
        {
            condField = "HR_HouseHirePrice";
            condValue = Request["zf_rent"];
        }
        else if (Request["selectWay"].Equals("zf_hm"))
        {
            condField = "HR_Household";
            condValue = Request["zf_hm"];
        }
        string urlParm = "shopName={0}&HR_USE={1}&Area_ID={2}&{3}={4}&SearchType={5}";
        // The area id is passed through AreaIdtoCityName before it is encoded. The field name
        // condField is inserted without encoding.
        WebUtility.ShopSearch(string.Format(urlParm, System.Web.HttpContext.Current.Server.UrlEncode(Request["shopName"]),
                                                        Server.UrlEncode(Request["Type"]), Server.UrlEncode(WebUtility.AreaIdtoCityName(Request["selectArea1"])), condField, Server.UrlEncode(condValue), "Zent"));
    }
}
