/*
 * Keeps one setting as the text of a single element under a root element in an XML file of the
 * site. ReadXml and WriteXml do this for ~/Config/SysSet.xml, and XmlOpt calls ReadValue and
 * WriteValue for its own file.
 */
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
            // Unlike ReadValue, a missing file or node gives an empty string here, never null.
            return ReadValue(FilePath, "SysSet", "value") ?? string.Empty;
        }

        /// <summary>
        /// 保存设置值
        /// </summary>
        public static void WriteXml(string value)
        {
            WriteValue(FilePath, "SysSet", "value", value);
        }

        /// <summary>
        /// 读出 file 中 /root/name 节点的文本; 文件或节点不存在时返回 null。
        /// </summary>
        internal static string ReadValue(string file, string root, string name)
        {
            string path = HostingEnvironment.MapPath(file);
            // Only a missing file counts as empty; a file that is not well-formed XML makes Load
            // throw.
            if (!File.Exists(path))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode node = doc.SelectSingleNode("/" + root + "/" + name);
            return node == null ? null : node.InnerText;
        }

        /// <summary>
        /// 把 &lt;root&gt;&lt;name&gt;value&lt;/name&gt;&lt;/root&gt; 写入 file。
        /// </summary>
        internal static void WriteValue(string file, string root, string name, string value)
        {
            // The file is rebuilt and overwritten whole, so any other content in it is lost on
            // each write.
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement rootNode = doc.CreateElement(root);
            XmlElement node = doc.CreateElement(name);
            node.InnerText = value ?? string.Empty;
            rootNode.AppendChild(node);
            doc.AppendChild(rootNode);
            doc.Save(HostingEnvironment.MapPath(file));
        }
    }
}
