/*
 * Serializable holder for one agent record: a parameterless constructor plus get/set properties
 * over private fields, with no logic or validation.
 */
using System;

namespace cylaRex.Model
{
    /// <summary>
    /// 类型:AgentPeopleInof.cs
    /// 功能描述:经纪人信息类型 (YX_JingJiRen 的一行)
    /// </summary>
    [Serializable]
    public class AgentPeopleInof
    {
        #region   构造函数
        /// <summary>
        /// The only constructor. Every string starts null and every int starts at 0 until it is
        /// assigned.
        /// </summary>
        public AgentPeopleInof()
        {

        }
        #endregion
        #region 属性和变量

        //经纪人ID
        int _u_id;
        /// <summary>
        /// An unset id reads as 0, which cannot be told apart from a stored 0.
        /// </summary>
        public int U_ID
        {
            get { return _u_id; }
            set { _u_id = value; }
        }
        //登陆名
        string _u_name;
        public string U_Name
        {
            get { return _u_name; }
            set { _u_name = value; }
        }
        //密码(MD5)
        string _u_pwd;
        /// <summary>
        /// Holds whatever string is assigned; no hashing happens in this class.
        /// </summary>
        public string U_Pwd
        {
            get { return _u_pwd; }
            set { _u_pwd = value; }
        }
        //性别
        string _u_sex;
        public string U_Sex
        {
            get { return _u_sex; }
            set { _u_sex = value; }
        }
        //真实姓名
        string _u_tureName;
        /// <summary>
        /// Stored as given; no trimming or length check is applied.
        /// </summary>
        public string U_TureName
        {
            get { return _u_tureName; }
            set { _u_tureName = value; }
        }
        //电话
        string _u_telephone;
        public string U_Telephone
        {
            get { return _u_telephone; }
            set { _u_telephone = value; }
        }
        //邮箱
        string _u_email;
        public string U_Email
        {
            get { return _u_email; }
            set { _u_email = value; }
        }
        //照片文件名 (UpLoad/AgentPhoto/)
        string _u_photo;
        public string U_Photo
        {
            get { return _u_photo; }
            set { _u_photo = value; }
        }
        //所属公司名称
        string _u_companyName;
        /// <summary>
        /// The company is held by name, while the shop and area are int ids, so matching an agent
        /// to a company means comparing strings.
        /// </summary>
        public string U_CompanyName
        {
            get { return _u_companyName; }
            set { _u_companyName = value; }
        }
        //所属门店ID (YX_AgencyCompanyShop.ACS_ID)
        int _shopId;
        /// <summary>
        /// Reads as 0 when it has not been assigned.
        /// </summary>
        public int ShopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        //所属区域ID
        int _area_ID;
        /// <summary>
        /// Also reads as 0 when unassigned; nothing here checks it against the shop.
        /// </summary>
        public int Area_ID
        {
            get { return _area_ID; }
            set { _area_ID = value; }
        }
        #endregion
    }
}
