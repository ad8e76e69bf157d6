using System.IO;
using System.Web.Hosting;
using System.Xml;

namespace cylaRex.Web
{
    /// <summary>
    /// 当前城市(大区名称, 即 YX_QuYu.YX_BigName)的读写, 保存在 ~/Config/City.xml:
    /// &lt;City&gt;&lt;BigName&gt;城市名&lt;/BigName&gt;&lt;/City&gt;
    /// </summary>
    public class XmlOpt
    {
        private const string FilePath = "~/Config/City.xml";

        /// <summary>
        /// 读出当前城市; 文件不存在时返回 null。
        /// </summary>
        public static string ReadXml()
        {
            string path = HostingEnvironment.MapPath(FilePath);
            if (!File.Exists(path))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode node = doc.SelectSingleNode("/City/BigName");
            return node == null ? null : node.InnerText;
        }

        /// <summary>
        /// 保存当前城市
        /// </summary>
        public static void WriteXml(string bigName)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("City");
            XmlElement node = doc.CreateElement("BigName");
            node.InnerText = bigName ?? string.Empty;
            root.AppendChild(node);
            doc.AppendChild(root);
            doc.Save(HostingEnvironment.MapPath(FilePath));
        }
    }
}
