/*
 * A page whose load handler only calls CreateImage.DrawImage, with session state available to that
 * call.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Web.Security;

/// <summary>
/// IRequiresSessionState is a marker interface that gives the request read-write session access.
/// </summary>
public class Include_Image : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    #region ASP ビルダー

    /// <summary>
    ///     Profile プロパティ。
    /// </summary>
    protected ProfileCommon Profile
    {
        get
        {
            // The cast throws InvalidCastException if the context's profile is not a
            // ProfileCommon.
            return ((ProfileCommon)(this.Context.Profile));
        }
    }

    /// <summary>
    ///     ApplicationInstance プロパティ。
    /// </summary>
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        CreateImage.DrawImage();
    }
}
