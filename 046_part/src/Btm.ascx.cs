/*
 * Footer user control that shows the difference tt minus ss in Lab_time and sets Websitname for
 * its markup to read. The s_time and end_time properties expose those two doubles as strings.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Admin_Admin_Btm : System.Web.UI.UserControl
{

    #region Fields

    public double ss = 1;
    public double tt = 1;
    public string Websitname = "";

    #endregion

    #region Properties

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

    #endregion

    #region Override Methods

    protected void Page_Load(object sender, EventArgs e)
    {
        // With both fields left at their default of 1, the label shows 0.
        Lab_time.Text = (tt - ss).ToString();
        Websitname = "示例楼市在线";
    }

    #endregion

}
