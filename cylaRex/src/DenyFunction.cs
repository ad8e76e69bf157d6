using System.Web;

/// <summary>
/// 登陆检查: 管理员页面用 "YX_Admin"(Admin/index.aspx 登陆后写入 Session["YX_Admin"]),
/// 中介公司页面用 "admin"。
/// </summary>
public class DenyFunction
{
    /// <summary>
    /// 判断登陆用户名是否存在: 名为 key 的 Session 值不为空时返回 true。
    /// </summary>
    /// <param name="key">Session 键名</param>
    public static bool IsCheckedLogin(string key)
    {
        HttpContext context = HttpContext.Current;
        if (context == null || context.Session == null)
            return false;
        return !string.IsNullOrEmpty(System.Convert.ToString(context.Session[key]));
    }
}
