using System.IO;
using System.Web.Hosting;
using System.Xml;

namespace cylaRex.Web
{
    /// <summary>
    /// 系统信息页(YX_SystemInfo)中 RadioButtonList1 的设置值的读写, 保存在 ~/Config/SysSet.xml:
    /// &lt;SysSet&gt;&lt;value&gt;值&lt;/value&gt;&lt;/SysSet&gt;
    /// </summary>
    public class OpeatorXML
    {
        private const string FilePath = "~/Config/SysSet.xml";

        /// <summary>
        /// 读出设置值; 文件或节点不存在时返回空字符串。
        /// </summary>
        public static string ReadXml()
        {
            string path = HostingEnvironment.MapPath(FilePath);
            if (!File.Exists(path))
                return string.Empty;
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode node = doc.SelectSingleNode("/SysSet/value");
            return node == null ? string.Empty : node.InnerText;
        }

        /// <summary>
        /// 保存设置值
        /// </summary>
        public static void WriteXml(string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("SysSet");
            XmlElement node = doc.CreateElement("value");
            node.InnerText = value ?? string.Empty;
            root.AppendChild(node);
            doc.AppendChild(root);
            doc.Save(HostingEnvironment.MapPath(FilePath));
        }
    }
}
