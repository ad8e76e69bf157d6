/*
 * Lets a logged-in administrator view and edit the site settings held in the first row of the
 * "sysinfo" table. On the first load, Page_Load checks the login, sets RadioButtonList1 from
 * OpeatorXML.ReadXml and calls BindSysInfo to fill the controls. On a click, modibtn_Click sends
 * the controls' current values to SysInfo.Update_SysInfo. Binding runs only on a non-postback
 * request, so the values the user posts are not overwritten before the click handler reads them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using cylaRex.Web;
using cylaRex;

public class Admin_SystemInfo_YX_SystemInfo : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox sys_name;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox sys_url;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected RegularExpressionValidator RegularExpressionValidator2;
    protected TextBox sys_keywords;
    protected TextBox sys_des;
    protected TextBox sys_email;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected TextBox sys_addr;
    protected TextBox sys_tel;
    protected TextBox sys_fax;
    protected TextBox sys_mobile;
    protected TextBox sys_post;
    protected TextBox sys_copyright;
    protected RadioButtonList sys_issendemail;
    protected RadioButtonList sys_isclose;
    protected TextBox sys_isclosedes;
    protected TextBox TextBox1;
    protected RadioButtonList sys_ispersonreg;
    protected RadioButtonList sys_iscentercomreg;
    protected RadioButtonList sys_ishousesalereg;
    protected RadioButtonList RadioButtonList1;
    protected Button modibtn;
    protected HtmlForm form1;
    protected UserControl dfdsaf;

    protected void Page_Load(object sender, EventArgs e)
    {
        // When the check fails, a script redirects the enclosing frame's parent window to the
        // admin index. Response.End then stops the request, so nothing below runs.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }

        if (!this.Page.IsPostBack)
        {

           


            // The value read from the XML must match one of the list's item values; otherwise
            // setting SelectedValue throws.
            RadioButtonList1.SelectedValue = OpeatorXML.ReadXml().ToString();
            BindSysInfo();
        }
    }




    /// <summary>
    /// Columns are read by position, so a change in the table's column order shifts every field.
    /// Columns 0 and 18 fill no control. Rows[0] needs at least one row to exist.
    /// </summary>
    public void BindSysInfo()
    {
        DataSet sysds = SysInfo.Select_SysInfo();
        sys_name.Text = sysds.Tables["sysinfo"].Rows[0][1].ToString();
        sys_url.Text = sysds.Tables["sysinfo"].Rows[0][2].ToString();
        sys_keywords.Text = sysds.Tables["sysinfo"].Rows[0][3].ToString();
        sys_des.Text = sysds.Tables["sysinfo"].Rows[0][4].ToString();
        sys_email.Text = sysds.Tables["sysinfo"].Rows[0][5].ToString();
        sys_addr.Text = sysds.Tables["sysinfo"].Rows[0][6].ToString();
        sys_tel.Text = sysds.Tables["sysinfo"].Rows[0][7].ToString();
        sys_fax.Text = sysds.Tables["sysinfo"].Rows[0][8].ToString();
        sys_mobile.Text = sysds.Tables["sysinfo"].Rows[0][9].ToString();
        sys_post.Text = sysds.Tables["sysinfo"].Rows[0][10].ToString();
        sys_copyright.Text = sysds.Tables["sysinfo"].Rows[0][11].ToString();
        // The stored number is used as an item index, not a value: 0 selects the first item and 1
        // the second. A non-numeric value makes Convert.ToInt32 throw, and an out-of-range index
        // throws as well.
        sys_issendemail.SelectedIndex = Convert.ToInt32(sysds.Tables["sysinfo"].Rows[0][12].ToString());

        sys_isclose.SelectedIndex = Convert.ToInt32(sysds.Tables["sysinfo"].Rows[0][13].ToString());
        sys_isclosedes.Text = sysds.Tables["sysinfo"].Rows[0][14].ToString();

        sys_ispersonreg.SelectedIndex = Convert.ToInt32(sysds.Tables["sysinfo"].Rows[0][15].ToString());
        sys_iscentercomreg.SelectedIndex = Convert.ToInt32(sysds.Tables["sysinfo"].Rows[0][16].ToString());
        sys_ishousesalereg.SelectedIndex = Convert.ToInt32(sysds.Tables["sysinfo"].Rows[0][17].ToString());
       
        TextBox1.Text = sysds.Tables["sysinfo"].Rows[0][19].ToString();
    }
    protected void modibtn_Click(object sender, EventArgs e)
    {
        // The first seventeen arguments follow columns 1 to 17 as BindSysInfo reads them. The
        // radio lists pass SelectedValue here, while binding sets SelectedIndex, so a setting
        // reloads unchanged only when each item's value equals its index.
        SysInfo.Update_SysInfo(sys_name.Text.ToString(), sys_url.Text.ToString(), sys_keywords.Text.ToString(), sys_des.Text.ToString(), sys_email.Text.ToString(), sys_addr.Text.ToString(), sys_tel.Text.ToString(), sys_fax.Text.ToString(), sys_mobile.Text.ToString(), sys_post.Text.ToString(), sys_copyright.Text.ToString(), sys_issendemail.SelectedValue.ToString(), sys_isclose.SelectedValue.ToString(), sys_isclosedes.Text.ToString(), sys_ispersonreg.SelectedValue.ToString(), sys_iscentercomreg.SelectedValue.ToString(), sys_ishousesalereg.SelectedValue.ToString(), RadioButtonList1.SelectedValue ,TextBox1.Text);
    }

   
}
