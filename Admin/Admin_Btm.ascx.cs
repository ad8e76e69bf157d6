/*
 * User control that shows an elapsed value: callers set start and end through the string
 * properties s_time and end_time, which parse them into doubles.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Admin_Btm : System.Web.UI.UserControl
{
    public double ss = 1, tt = 1;
    public string Websitname = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // The difference is taken at load, so both values must be set before then; 2.5 and 4 give
        // 1.5, and the defaults give 0.
        Lab_time.Text = (tt - ss).ToString();
        Websitname = "易想房产网";
    }
    public string s_time
    {
        get { return ss.ToString(); }
        set { ss = Convert.ToDouble(value); }
    }
    public string end_time
    {
        get { return tt.ToString(); }
        set { tt = Convert.ToDouble(value); }
    }
}
