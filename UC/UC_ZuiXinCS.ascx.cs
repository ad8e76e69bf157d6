using System;
using System.Web.UI;

/// <summary>
/// 最新出售: the ten newest approved sale listings, shown beside a sale's details (DetailChuShou).
/// The list is bound declaratively in UC_ZuiXinCS.ascx.
/// </summary>
public partial class UC_UC_ZuiXinCS : System.Web.UI.UserControl
{
}
