/*
 * Footer user control that shows an elapsed value: callers set s_time and end_time as strings,
 * which are parsed into ss and tt, and Page_Load writes tt minus ss into Lab_time.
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
    public double  ss=1;
    public double  tt=1;
    public string end_time
    {
        set {
            // A non-numeric string throws FormatException, while null converts to 0.
            tt = Convert.ToDouble(value);
           }
        get {
            return tt.ToString();
            }
    }
    public string s_time
    {
        set {
            ss = Convert.ToDouble(value);
            }
        get {
            return ss.ToString();
            }
    }
    public string Websitname = "";
    protected void Page_Load(object sender, EventArgs e)
    {

        // Both fields start at 1, so if neither property is set the label shows 0.
        Lab_time.Text = (tt-ss).ToString();
        Websitname = "易想房产网";
    
    }
}
