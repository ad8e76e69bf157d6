using System.Text;

using CylaRex.InterfaseHtml;
using System.Security.Cryptography;
using System.Web;

namespace CylaRex.InterfaseHtml
{
    /// <summary>
    /// Contract for substituting placeholder tags in page templates and writing out static pages.
    /// Each string method takes text in and returns the text after replacement.
    /// </summary>
    public interface IHtmlTag
    {
        /// <summary>
        /// 系统预留标签替换
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        string ReplaceHtmlTag(string temp);
        /// <summary>
        /// 预留Flash,静态链接...标签替换
        /// </summary>
        /// <param name="htmls"></param>
        /// <returns></returns>
        string GetStaticTag(string htmls);

        //预留用户控件标签CInterface
        string GetUserTag(string Content1);

        //预留商铺 标签
        string GetMob(string sql);

        /// <summary>
        /// 判断生成静态页面目录是否存在
        /// </summary>
        /// <param name="path"></param>
        void SetHtml(StringBuilder shtml, string path);

       
    }
}
