/*
 * Shows and edits the site-wide settings held in one database row. Page_Load turns away anyone not
 * logged in as "YX_Admin". On the first request it selects RadioButtonList1 from
 * OpeatorXML.ReadXml() and fills the rest of the form from row 0 of the "sysinfo" table.
 * modibtn_Click turns each checkbox list into a comma-terminated string and sends every field to
 * SysInfo.Update_SysInfo.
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
using cylaRex.Web;

public partial class Admin_SystemInfo_YX_SystemInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // When the check fails, the script sends the parent window to the admin index.
        // Response.End stops the request so that nothing is bound or saved.
        if (DenyFunction.IsCheckedLogin("YX_Admin") == false)
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        // On postback the controls keep the values the user posted. Rebinding here would overwrite
        // those edits before modibtn_Click reads them.
        if (!this.Page.IsPostBack)
        {
            // SelectedValue throws if the value read from the XML matches no item in the list.
            RadioButtonList1.SelectedValue = OpeatorXML.ReadXml().ToString();
            BindSysInfo();
           
        }
    }

    public void BindSysInfo()
    {
       
        // Every field is read by column position from row 0, so an empty table throws here.
        // Columns 0 and 18 are not read.
        DataSet ds = SysInfo.Select_SysInfo();
        sys_name.Text = ds.Tables["sysinfo"].Rows[0][1].ToString();
        sys_url.Text = ds.Tables["sysinfo"].Rows[0][2].ToString();
        sys_keywords.Text = ds.Tables["sysinfo"].Rows[0][3].ToString();
        sys_des.Text = ds.Tables["sysinfo"].Rows[0][4].ToString();
        sys_email.Text = ds.Tables["sysinfo"].Rows[0][5].ToString();
        sys_addr.Text = ds.Tables["sysinfo"].Rows[0][6].ToString();
        sys_tel.Text = ds.Tables["sysinfo"].Rows[0][7].ToString();
        sys_fax.Text = ds.Tables["sysinfo"].Rows[0][8].ToString();
        sys_mobile.Text = ds.Tables["sysinfo"].Rows[0][9].ToString();
        sys_post.Text = ds.Tables["sysinfo"].Rows[0][10].ToString();
        sys_copyright.Text = ds.Tables["sysinfo"].Rows[0][11].ToString();

        // The stored value is used as a position in the list, so "1" selects the second item. The
        // click handler saves SelectedValue, so each item's value must equal its position.
        sys_issendemail.SelectedIndex = Convert.ToInt32(ds.Tables["sysinfo"].Rows[0][12].ToString());
        sys_isclose.SelectedIndex = Convert.ToInt32(ds.Tables["sysinfo"].Rows[0][13].ToString());
        sys_isclosedes.Text = ds.Tables["sysinfo"].Rows[0][14].ToString();
        sys_ispersonreg.SelectedIndex = Convert.ToInt32(ds.Tables["sysinfo"].Rows[0][15].ToString());
        sys_iscentercomreg.SelectedIndex = Convert.ToInt32(ds.Tables["sysinfo"].Rows[0][16].ToString());
        sys_ishousesalereg.SelectedIndex = Convert.ToInt32(ds.Tables["sysinfo"].Rows[0][17].ToString());
        TextBox1.Text = ds.Tables["sysinfo"].Rows[0][19].ToString();

        // Items are selected when their digit appears anywhere in the stored text. For example,
        // "1,3," selects items 0 and 2.
        string a1 = ds.Tables["sysinfo"].Rows[0][20].ToString();
        PerosonHouseInfo.Items[0].Selected = a1.IndexOf("1") > -1;
        PerosonHouseInfo.Items[1].Selected = a1.IndexOf("2") > -1;
        PerosonHouseInfo.Items[2].Selected = a1.IndexOf("3") > -1;
        PerosonHouseInfo.Items[3].Selected = a1.IndexOf("4") > -1;


        string a2 = ds.Tables["sysinfo"].Rows[0][21].ToString();
        AgencyHouseInfo.Items[0].Selected = a2.IndexOf("1") > -1;
        AgencyHouseInfo.Items[1].Selected = a2.IndexOf("2") > -1;
        AgencyHouseInfo.Items[2].Selected = a2.IndexOf("3") > -1;
        AgencyHouseInfo.Items[3].Selected = a2.IndexOf("4") > -1;

        string a3 = ds.Tables["sysinfo"].Rows[0][22].ToString();
        // Only the first two items of this list are set from the stored text.
        FlootHouseInfo.Items[0].Selected = a3.IndexOf("1") > -1;
        FlootHouseInfo.Items[1].Selected = a3.IndexOf("2") > -1;

        PersonalNotice.Text = ds.Tables["sysinfo"].Rows[0][23].ToString();
        AgencyNotice.Text = ds.Tables["sysinfo"].Rows[0][24].ToString();
        floorNotice.Text = ds.Tables["sysinfo"].Rows[0][25].ToString();
    }

    protected void modibtn_Click(object sender, EventArgs e)
    {
        // Each selected value is followed by a comma. Selecting values 1 and 3 gives "1,3,", and
        // selecting nothing leaves an empty string.
        string temp1 = "";
        string temp2 = "";

        foreach (ListItem li in PerosonHouseInfo.Items)
        {
            if (li.Selected == true)
            {
                temp1 += li.Value + ",";
            }
        }
        foreach (ListItem li in AgencyHouseInfo.Items)
        {
            if (li.Selected == true)
            {
                temp2 += li.Value + ",";
            }
        }
        string temp3 = "";
        foreach (ListItem li in FlootHouseInfo.Items)
        {
            if (li.Selected == true)
            {
                temp3 += li.Value + ",";
            }
        }
        // The arguments are positional and must stay in the order of Update_SysInfo's parameters.
        // The form is not rebound afterwards, so the page shows the values as posted.
        SysInfo.Update_SysInfo(sys_name.Text.ToString(), sys_url.Text.ToString(), sys_keywords.Text.ToString(), sys_des.Text.ToString(), sys_email.Text.ToString(), sys_addr.Text.ToString(), sys_tel.Text.ToString(), sys_fax.Text.ToString(), sys_mobile.Text.ToString(), sys_post.Text.ToString(), sys_copyright.Text.ToString(), sys_issendemail.SelectedValue.ToString(), sys_isclose.SelectedValue.ToString(), sys_isclosedes.Text.ToString(), sys_ispersonreg.SelectedValue.ToString(), sys_iscentercomreg.SelectedValue.ToString(), sys_ishousesalereg.SelectedValue.ToString(), RadioButtonList1.SelectedValue, TextBox1.Text, temp1, temp2, temp3, PersonalNotice.Text, AgencyNotice.Text, floorNotice.Text);
    }
}
