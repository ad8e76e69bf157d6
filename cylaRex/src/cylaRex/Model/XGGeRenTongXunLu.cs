/*
 * A plain data holder for one address-book entry, with 22 private fields. Each field is exposed
 * through a get/set property named like the field without the "ZS" prefix. The only constructor
 * takes all 22 values by position and writes the fields directly, so every instance starts fully
 * filled in by the caller. No property checks or changes its value: nulls, empty strings and any
 * int or DateTime are stored as given.
 */
using System;
using cylaRex.Model;

namespace cylaRex.Model
{
    /// <summary>
    /// 
    /// 网站个人公共
    /// 功能：个人通讯录
    /// 
    /// </summary>
    public class XGGeRenTongXunLu
    {
        /// <summary>
        /// Arguments are assigned by position. Neighbouring string parameters such as
        /// LA_MobilePhone and LA_WorkPhone have the same type, so swapping them still compiles and
        /// stores the wrong data. Declaring this constructor removes the implicit parameterless
        /// one, so new XGGeRenTongXunLu() does not compile, and serializers that need a
        /// parameterless constructor cannot create this type.
        /// </summary>
        public XGGeRenTongXunLu(int LA_ID, string LA_Name, string LA_IDCard, string LA_CityName, string LA_Sex, string LA_CompanyName, string LA_CompanyPart, string LA_Duty, string LA_Type, string LA_MobilePhone, string LA_WorkPhone, string LA_HomePhone, string LA_Fax, string LA_Email, string LA_Address, string LA_QQ, string LA_MSN, string LA_Blog, string LA_Content, int LA_OrderBy, DateTime LA_LastModifyTime, int LA_ModifyNum)
        {
            this.ZSLA_ID = LA_ID;
            this.ZSLA_Name = LA_Name;
            this.ZSLA_IDCard = LA_IDCard;
            this.ZSLA_CityName = LA_CityName;
            this.ZSLA_Sex = LA_Sex;
            this.ZSLA_CompanyName = LA_CompanyName;
            this.ZSLA_CompanyPart = LA_CompanyPart;
            this.ZSLA_Duty = LA_Duty;
            this.ZSLA_Type = LA_Type;
            this.ZSLA_MobilePhone = LA_MobilePhone;
            this.ZSLA_WorkPhone = LA_WorkPhone;
            this.ZSLA_HomePhone = LA_HomePhone;
            this.ZSLA_Fax = LA_Fax;
            this.ZSLA_Email = LA_Email;
            this.ZSLA_Address = LA_Address;
            this.ZSLA_QQ = LA_QQ;
            this.ZSLA_MSN = LA_MSN;
            this.ZSLA_Blog = LA_Blog;
            this.ZSLA_Content = LA_Content;
            this.ZSLA_OrderBy = LA_OrderBy;
            this.ZSLA_LastModifyTime = LA_LastModifyTime;
            this.ZSLA_ModifyNum = LA_ModifyNum;
        }
        #region

        /// <summary>
        /// LA_ID is an int with no check, so 0 or a negative value is stored as is, and nothing
        /// here makes it unique.
        /// </summary>
        private int ZSLA_ID;
        public int LA_ID
        {
            set { ZSLA_ID = value; }
            get { return ZSLA_ID; }
        }

        private string ZSLA_Name;
        public string LA_Name
        {
            set { ZSLA_Name = value; }
            get { return ZSLA_Name; }
        }

        private string ZSLA_IDCard;
        public string LA_IDCard
        {
            set { ZSLA_IDCard = value; }
            get { return ZSLA_IDCard; }
        }

        private string ZSLA_CityName;
        public string LA_CityName
        {
            set { ZSLA_CityName = value; }
            get { return ZSLA_CityName; }
        }

        /// <summary>
        /// Sex is kept as free text; no set of allowed values is enforced.
        /// </summary>
        private string ZSLA_Sex;
        public string LA_Sex
        {
            set { ZSLA_Sex = value; }
            get { return ZSLA_Sex; }
        }

        private string ZSLA_CompanyName;
        public string LA_CompanyName
        {
            set { ZSLA_CompanyName = value; }
            get { return ZSLA_CompanyName; }
        }

        private string ZSLA_CompanyPart;
        public string LA_CompanyPart
        {
            set { ZSLA_CompanyPart = value; }
            get { return ZSLA_CompanyPart; }
        }

        private string ZSLA_Duty;
        public string LA_Duty
        {
            set { ZSLA_Duty = value; }
            get { return ZSLA_Duty; }
        }

        private string ZSLA_Type;
        public string LA_Type
        {
            set { ZSLA_Type = value; }
            get { return ZSLA_Type; }
        }

        private string ZSLA_MobilePhone;
        public string LA_MobilePhone
        {
            set { ZSLA_MobilePhone = value; }
            get { return ZSLA_MobilePhone; }
        }

        private string ZSLA_WorkPhone;
        public string LA_WorkPhone
        {
            set { ZSLA_WorkPhone = value; }
            get { return ZSLA_WorkPhone; }
        }

        private string ZSLA_HomePhone;
        public string LA_HomePhone
        {
            set { ZSLA_HomePhone = value; }
            get { return ZSLA_HomePhone; }
        }

        private string ZSLA_Fax;
        public string LA_Fax
        {
            set { ZSLA_Fax = value; }
            get { return ZSLA_Fax; }
        }

        private string ZSLA_Email;
        public string LA_Email
        {
            set { ZSLA_Email = value; }
            get { return ZSLA_Email; }
        }

        private string ZSLA_Address;
        public string LA_Address
        {
            set { ZSLA_Address = value; }
            get { return ZSLA_Address; }
        }

        private string ZSLA_QQ;
        public string LA_QQ
        {
            set { ZSLA_QQ = value; }
            get { return ZSLA_QQ; }
        }

        private string ZSLA_MSN;
        public string LA_MSN
        {
            set { ZSLA_MSN = value; }
            get { return ZSLA_MSN; }
        }

        private string ZSLA_Blog;
        public string LA_Blog
        {
            set { ZSLA_Blog = value; }
            get { return ZSLA_Blog; }
        }

        private string ZSLA_Content;
        public string LA_Content
        {
            set { ZSLA_Content = value; }
            get { return ZSLA_Content; }
        }

        /// <summary>
        /// Any int is accepted, including negatives; this class does no ordering itself.
        /// </summary>
        private int ZSLA_OrderBy;
        public int LA_OrderBy
        {
            set { ZSLA_OrderBy = value; }
            get { return ZSLA_OrderBy; }
        }

        /// <summary>
        /// This is not a nullable DateTime, so an unknown time still has to be passed as some
        /// DateTime value. The class never sets it to the current time when other properties
        /// change.
        /// </summary>
        private DateTime ZSLA_LastModifyTime;
        public DateTime LA_LastModifyTime
        {
            set { ZSLA_LastModifyTime = value; }
            get { return ZSLA_LastModifyTime; }
        }

        /// <summary>
        /// Setters and the constructor store the value given; no property setter here increments
        /// this count.
        /// </summary>
        private int ZSLA_ModifyNum;
        public int LA_ModifyNum
        {
            set { ZSLA_ModifyNum = value; }
            get { return ZSLA_ModifyNum; }
        }



        #endregion
    }
}
