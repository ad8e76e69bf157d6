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
            return OpeatorXML.ReadValue(FilePath, "City", "BigName");
        }

        /// <summary>
        /// 保存当前城市
        /// </summary>
        public static void WriteXml(string bigName)
        {
            OpeatorXML.WriteValue(FilePath, "City", "BigName", bigName);
        }
    }
}
