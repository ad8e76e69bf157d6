/*
 * Shows the rows of yx_building in a DataList on the first load, after the admin login check.
 * Ret_Condition turns a status number into a label for the item template. ItemDataBound gives each
 * data row a grey background with hover colours.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

    public partial class Admin_Admin_SellFlats_YX_SellFlatsAdmin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
            {
                Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
                Response.End();
            }
            YXSQL sys = new YXSQL();

            if (IsPostBack == false)
            {
                // The reader is bound directly. The finally block closes it even if DataBind
                // throws.
                System.Data.SqlClient.SqlDataReader dr = sys.Re_dr("select * from yx_building");

                YX_Dlist.DataSource = dr;
                try
                {
                    this.DataBind();
                }
                finally
                {
                    dr.Close();
                }

            }
        }



        /// <summary>
        /// 0 maps to the unreviewed label, and every other value, negatives included, maps to the
        /// reviewed label.
        /// </summary>
        public string Ret_Condition(int i)
        {
            switch (i)
            {
                case 0:
                    return "未审核";
                default:
                    return "己审核";
            }
        }
        protected void YX_Dlist_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Header, footer and separator items have ItemIndex -1, so only data rows get the
            // styling.
            if (e.Item.ItemIndex == -1) return;
            e.Item.Attributes.Add("bgcolor", "#F6F6F6");
            e.Item.Attributes.Add("style", "cursor:hand");
            // The attribute name carries the handler text, so it renders as
            // onMouseOver=this.style.backgroundColor="#EDEBEF", which sets the colour on hover.
            e.Item.Attributes.Add("onMouseOver=this.style.backgroundColor", "#EDEBEF");
            e.Item.Attributes.Add("onMouseOut=this.style.backgroundColor", "#F6F6F6");
        }
    }
