/*
 * Displays end_time minus s_time in a label on each load, with both values set as strings and kept
 * as doubles, and sets a site name field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_Admin_Btm : System.Web.UI.UserControl
{

    public double ss = 1; public double tt = 1;
    public string s_time { get { return ss.ToString(); } set { ss = Convert.ToDouble(value); } }
    public string end_time { get { return tt.ToString(); } set { tt = Convert.ToDouble(value); } }
    public string Websitname = "";
    protected void Page_Load(object sender, EventArgs e)
    {


        // With both defaults of 1 this shows 0; s_time "2.5" and end_time "4" give 1.5.
        Lab_time.Text = (tt - ss).ToString();

        Websitname = "易想房产网";
    }
}
