/*
 * Serializable data holder for one agency company's registration and account details, with private
 * fields exposed through get/set properties. Each constructor fills a different subset of fields.
 * Any field a constructor does not set stays null until its property is assigned.
 */
using System;

namespace cylaRex.Model
{
    /// <summary>
    /// 类型:AgencyCompanyInfo.cs
    /// 功能描述:中介公司注册信息类型 (YX_AgencyCompanyRegInfo 的一行)
    /// </summary>
    [Serializable]
    public class AgencyCompanyInfo
    {
        #region   构造函数
        /// <summary>
        /// Leaves every field null; callers fill the object through the properties.
        /// </summary>
        public AgencyCompanyInfo()
        {

        }
        /// <summary>
        /// 只带公司ID (AC_ACID)
        /// </summary>
        public AgencyCompanyInfo(string agencyCompanyId)
        {
            // Sets only the id; every other field stays null.
            this._agencyCompanyId = agencyCompanyId;
        }
        /// <summary>
        /// 公司列表的一行: ID,区域,名称,地址,全称,联系人,手机,邮箱,审核标志
        /// </summary>
        public AgencyCompanyInfo(string agencyCompanyId, string area, string name, string address, string fullName,
            string linkMan, string mobile, string email, string checkFlag)
        {
            // Takes mobile before email, the reverse of the account constructors, so positional
            // callers must follow each constructor's own order.
            this._agencyCompanyId = agencyCompanyId;
            this._area = area;
            this._name = name;
            this._address = address;
            this._fullName = fullName;
            this._linkMan = linkMan;
            this._mobile = mobile;
            this._email = email;
            this._checkFlag = checkFlag;
        }
        /// <summary>
        /// 由 SetAgencyCompanyAccountInfo 设置的帐户信息
        /// </summary>
        public AgencyCompanyInfo(string name, string area, string address, string fullName, string linkMan,
            string email, string mobile, string phone, string password, string zongJi, string buildeDate, string shopCount)
        {
            // Leaves the id and the check flag null. Name comes first here, whereas the list
            // constructor starts with the id.
            this._name = name;
            this._area = area;
            this._address = address;
            this._fullName = fullName;
            this._linkMan = linkMan;
            this._email = email;
            this._mobile = mobile;
            this._phone = phone;
            this._password = password;
            this._zongJi = zongJi;
            this._buildeDate = buildeDate;
            this._shopCount = shopCount;
        }
        /// <summary>
        /// 由 GetAgencyCompanyAccountInfo 读出的帐户信息
        /// </summary>
        public AgencyCompanyInfo(string name, string area, string address, string fullName, string linkMan,
            string email, string mobile, string phone, string password, string checkFlag, string zongJi, string shopCount, string buildeDate)
            : this(name, area, address, fullName, linkMan, email, mobile, phone, password, zongJi, buildeDate, shopCount)
        {
            // Chains to the previous constructor with its last three arguments reordered: this one
            // takes zongJi, shopCount, buildeDate, while that one takes zongJi, buildeDate,
            // shopCount. Only the check flag is set here, so the id stays null.
            this._checkFlag = checkFlag;
        }
        #endregion
        #region 属性和变量

        //中介公司ID
        string _agencyCompanyId;
        public string AgencyCompanyId
        {
            get { return _agencyCompanyId; }
            set { _agencyCompanyId = value; }
        }
        //营业区域
        string _area;
        public string AgencyCompanyArea
        {
            get { return _area; }
            set { _area = value; }
        }
        //公司名称
        string _name;
        public string AgencyCompanyName
        {
            get { return _name; }
            set { _name = value; }
        }
        //地址
        string _address;
        public string AgencyCompanyAddress
        {
            get { return _address; }
            set { _address = value; }
        }
        //公司全称
        string _fullName;
        public string AgencyCompanyFullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }
        //联系人
        string _linkMan;
        public string AgencyCompanyLinkMan
        {
            get { return _linkMan; }
            set { _linkMan = value; }
        }
        //手机
        string _mobile;
        public string AgencyCompanyMobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }
        //电话
        string _phone;
        public string AgencyCompanyPhone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        //邮箱
        string _email;
        public string AgencyCompanyEamil
        {
            get { return _email; }
            set { _email = value; }
        }
        //密码
        string _password;
        /// <summary>
        /// Stored and returned exactly as assigned; this class does no hashing or masking.
        /// </summary>
        public string AgencyCompanyPassword
        {
            get { return _password; }
            set { _password = value; }
        }
        //总机
        string _zongJi;
        public string AgencyCompanyZongJi
        {
            get { return _zongJi; }
            set { _zongJi = value; }
        }
        //门店数量
        string _shopCount;
        /// <summary>
        /// The shop count is a string, and nothing here checks that it is numeric.
        /// </summary>
        public string AgencyCompanyShopCount
        {
            get { return _shopCount; }
            set { _shopCount = value; }
        }
        //成立日期
        string _buildeDate;
        /// <summary>
        /// The founding date is also a string, so no date format is enforced here.
        /// </summary>
        public string AgencyCompanyBuildeDate
        {
            get { return _buildeDate; }
            set { _buildeDate = value; }
        }
        //会员类型 (PerGradeManage.gradename)
        string _type;
        /// <summary>
        /// No constructor sets the type; it is filled only through this property.
        /// </summary>
        public string AgencyCompanyType
        {
            get { return _type; }
            set { _type = value; }
        }
        //登陆名
        string _userName;
        /// <summary>
        /// Like the type, the login name is never set by a constructor.
        /// </summary>
        public string AgencyCompanyUserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        //审核标志 (AC_CheckFlag)
        string _checkFlag;
        /// <summary>
        /// Set by the list constructor, the read constructor, or this property.
        /// </summary>
        public string AgencyCompanyCheckFlag
        {
            get { return _checkFlag; }
            set { _checkFlag = value; }
        }
        #endregion
    }
}
