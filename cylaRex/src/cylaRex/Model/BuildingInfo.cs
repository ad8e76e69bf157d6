/*
 * Holds one building-project record as twelve string fields, all filled by the single constructor.
 * Each field is exposed through a read/write property that stores and returns the value without
 * checks or conversion.
 */
namespace cylaRex.Model
{
    /// <summary>
    /// 楼盘信息实体
    /// </summary>
    public class BuildingInfo
    {
        #region 定义字段
        private string buName;
        private string buAbbreviation;
        private string buRegion;
        private string buUsername;
        private string buPwd;
        private string buProjectaddress;
        private string buCorporatename;
        private string buContactperson;
        private string buTelephone;
        private string buHandset;
        private string buEmail;
        private string buRegdate;
        #endregion

        #region 构造函数
        /// <summary>
        /// 楼盘信息
        /// </summary>
        /// <param name="BU_Name">楼盘名称</param>
        /// <param name="BU_Abbreviation">楼盘简称</param>
        /// <param name="BU_Region">楼盘区域</param>
        /// <param name="BU_Username">登录名</param>
        /// <param name="BU_Pwd">密码</param>
        /// <param name="BU_Projectaddress">项目地址</param>
        /// <param name="BU_Corporatename">开发商全称</param>
        /// <param name="BU_Contactperson">联系人</param>
        /// <param name="BU_Telephone">联系座机</param>
        /// <param name="BU_Handset">手机</param>
        /// <param name="BU_Email">Email</param>
        /// <param name="BU_Regdate">注册日期</param>
        public BuildingInfo(string BU_Name, string BU_Abbreviation, string BU_Region, string BU_Username, string BU_Pwd, string BU_Projectaddress, string BU_Corporatename, string BU_Contactperson, string BU_Telephone, string BU_Handset, string BU_Email, string BU_Regdate)
        {
            // The arguments are stored by position, and all of them are strings, so two swapped
            // arguments still compile and end up in the wrong fields. There is no parameterless
            // constructor, so every caller must supply all twelve values.
            buName = BU_Name;
            buAbbreviation = BU_Abbreviation;
            buRegion = BU_Region;
            buUsername = BU_Username;
            // The password is kept exactly as passed, and nothing in this class changes it.
            buPwd = BU_Pwd;
            buProjectaddress = BU_Projectaddress;
            buCorporatename = BU_Corporatename;
            buContactperson = BU_Contactperson;
            buTelephone = BU_Telephone;
            buHandset = BU_Handset;
            buEmail = BU_Email;
            // The registration date stays a string, so no format is enforced and any sorting on it
            // compares text.
            buRegdate = BU_Regdate;
        }
        #endregion

        #region 定义属性
        /// <summary>
        /// 楼盘名称
        /// </summary>
        public string BuName
        {
            get { return buName; }
            // Like every setter here, this accepts null or empty values without any check.
            set { buName = value; }
        }
        /// <summary>
        /// 楼盘简称
        /// </summary>
        public string BuAbbreviation
        {
            get { return buAbbreviation; }
            set { buAbbreviation = value; }
        }
        /// <summary>
        /// 楼盘区域
        /// </summary>
        public string BuRegion
        {
            get { return buRegion; }
            set { buRegion = value; }
        }
        /// <summary>
        /// 登录名
        /// </summary>
        public string BuUsername
        {
            get { return buUsername; }
            set { buUsername = value; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string BuPwd
        {
            get { return buPwd; }
            set { buPwd = value; }
        }
        /// <summary>
        /// 项目地址
        /// </summary>
        public string BuProjectaddress
        {
            get { return buProjectaddress; }
            set { buProjectaddress = value; }
        }
        /// <summary>
        /// 开发商全称
        /// </summary>
        public string BuCorporatename
        {
            get { return buCorporatename; }
            set { buCorporatename = value; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string BuContactperson
        {
            get { return buContactperson; }
            set { buContactperson = value; }
        }
        /// <summary>
        /// 联系座机
        /// </summary>
        public string BuTelephone
        {
            get { return buTelephone; }
            set { buTelephone = value; }
        }
        /// <summary>
        /// 手机
        /// </summary>
        public string BuHandset
        {
            get { return buHandset; }
            set { buHandset = value; }
        }
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string BuEmail
        {
            get { return buEmail; }
            set { buEmail = value; }
        }
        /// <summary>
        /// 注册日期
        /// </summary>
        public string BuRegdate
        {
            get { return buRegdate; }
            // Assigning a value here replaces the date string that was given to the constructor,
            // with no parsing.
            set { buRegdate = value; }
        }
        #endregion
    }
}
