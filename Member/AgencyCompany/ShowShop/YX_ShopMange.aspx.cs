/*
 * Lists the current agency company's shops in pages, after a login check. Page_Load binds on every
 * request, and the pager's PageChanged handler stores the new index before rebinding.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using cylaRex.Web;
using cylaRex.DALFactory;
using Standny.WebControls;
public partial class Member_AgencyCompany_ShowShop_YX_ShopMange : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        {

            // On a failed check, the script sends the parent frame to the login page and
            // Response.End stops the request, so bind is never reached.
            if (DenyFunction.IsCheckedLogin("admin") == false)
            {
                Response.Write("<script language='javascript'>parent.location.href='../../../logion.aspx';</script>");
                Response.End();
            }
        }
        bind();
    }

    protected void bind()
    {
        string   agencyId = DataAccess.CretateAgencyCompany().GetAgencyCompanyIdByUserName(Profile.U_Name).AgencyCompanyId;
        // The company id is concatenated into the filter text passed to Pager.Paging, together
        // with the pager's current page index.
        Pager.Paging(shopList,webpage1, "YX_AgencyCompanyShop", "ACS_ID", 1, "ACS_ID", "ACS_Agencyid=" + agencyId + "", 10, webpage1.CurrentPageIndex);
        
            shopList.DataBind();
       


    }
    protected void webpage1_PageChanged(object src, WebPager.PageChangedEventArgs e)
    {
        // The index must be set before bind, because bind reads CurrentPageIndex.
        this.webpage1.CurrentPageIndex = e.NewPageIndex;
        bind();
    }
}
