using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;

/// <summary>
/// 输入字符串的清理与检查
/// </summary>
public class CleanString
{
    /// <summary>
    /// 清理用户输入: 去掉首尾空白和 HTML 标记, 截到 maxLength 个字符; null 返回空字符串。
    /// </summary>
    public static string InputText(string text, int maxLength)
    {
        if (string.IsNullOrEmpty(text))
            return string.Empty;
        text = Regex.Replace(text.Trim(), "<[^>]*>", string.Empty);
        if (maxLength >= 0 && text.Length > maxLength)
            text = text.Substring(0, maxLength);
        return text;
    }

    /// <summary>
    /// 是否为非负整数 (只含数字)
    /// </summary>
    public static bool IsNumber(string text)
    {
        return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, "^[0-9]+$");
    }

    /// <summary>
    /// 是否为非负整数 (同 IsNumber)
    /// </summary>
    public static bool RteNum(string text)
    {
        return IsNumber(text);
    }

    /// <summary>
    /// 防止SQL注入: 参数不是数字时提示并结束本次请求。
    /// </summary>
    public static void Check_num(string text)
    {
        if (!IsNumber(text))
        {
            HttpContext.Current.Response.Write("<script>alert('参数错误！');history.back();</script>");
            HttpContext.Current.Response.End();
        }
    }

    /// <summary>
    /// 登陆名、密码的处理, 与 InputText 相同。
    /// </summary>
    public static string newstr(string text, int maxLength)
    {
        return InputText(text, maxLength);
    }

    /// <summary>
    /// 把以 | 分隔的权限(或列表)字符串拆成数组
    /// </summary>
    public static string[] ret_Power(string text)
    {
        return (text ?? string.Empty).Split('|');
    }

    /// <summary>
    /// 服务器上是否有这个 COM 组件
    /// </summary>
    public static bool checkobj(string progId)
    {
        try
        {
            return !string.IsNullOrEmpty(progId) && Type.GetTypeFromProgID(progId) != null;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// 在控件上显示组件是否存在 (√ 或 ×)
    /// </summary>
    public static void checkResult(ITextControl result, string progId)
    {
        result.Text = checkobj(progId) ? "√" : "×";
    }

    /// <summary>
    /// 执行返回一个数的 SQL 语句, 没有结果时返回 0。
    /// </summary>
    public static int Retint(string sql)
    {
        object value = sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, sql);
        return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
    }
}
