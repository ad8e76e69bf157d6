/*
 * Carries one registration for a building: the building ID, how the person registered, and their
 * name, sex, age, phone numbers, zip, email and address. Each value is stored in a private field
 * behind a get/set property, and the object has no behaviour of its own. The SQL Server data layer
 * copies every property except Reg_ID into insert parameters, and uses Reg_ID only to pick the row
 * on update.
 */
using System;

namespace cylaRex.Model
{
    /// <summary>
    /// 楼盘报名 (YX_Building_Registration 的一行)
    /// </summary>
    [Serializable]
    public class YX_Building_Registration
    {
        public YX_Building_Registration()
        { }
        #region Model
        /// <summary>
        /// The data layer in this document never writes Reg_ID as a column value; it uses Reg_ID
        /// only in the where clause of update and delete.
        /// </summary>
        private int _reg_id;
        private int _bu_id;
        private string _reg_type1;
        /// <summary>
        /// String fields stay null until assigned; the data layer passes them on as they are.
        /// </summary>
        private string _reg_name;
        private string _reg_sex;
        /// <summary>
        /// Reg_Age is an int, so an age that was never set reads as 0, not empty, and 0 is what
        /// gets stored.
        /// </summary>
        private int _reg_age;
        private string _reg_handset;
        private string _reg_officetele;
        private string _reg_householdtele;
        private string _reg_zip;
        private string _reg_email;
        private string _reg_adress;
        /// <summary>
        /// 报名ID
        /// </summary>
        public int Reg_ID
        {
            set { _reg_id = value; }
            get { return _reg_id; }
        }
        /// <summary>
        /// 楼盘ID
        /// </summary>
        public int BU_ID
        {
            set { _bu_id = value; }
            get { return _bu_id; }
        }
        /// <summary>
        /// 报名方式
        /// </summary>
        public string Reg_Type1
        {
            set { _reg_type1 = value; }
            get { return _reg_type1; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Reg_Name
        {
            set { _reg_name = value; }
            get { return _reg_name; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        public string Reg_Sex
        {
            set { _reg_sex = value; }
            get { return _reg_sex; }
        }
        /// <summary>
        /// 年龄
        /// </summary>
        public int Reg_Age
        {
            set { _reg_age = value; }
            get { return _reg_age; }
        }
        /// <summary>
        /// 手机
        /// </summary>
        public string Reg_Handset
        {
            set { _reg_handset = value; }
            get { return _reg_handset; }
        }
        /// <summary>
        /// 办公电话
        /// </summary>
        public string Reg_Officetele
        {
            set { _reg_officetele = value; }
            get { return _reg_officetele; }
        }
        /// <summary>
        /// 住宅电话
        /// </summary>
        public string Reg_Householdtele
        {
            set { _reg_householdtele = value; }
            get { return _reg_householdtele; }
        }
        /// <summary>
        /// 邮编
        /// </summary>
        public string Reg_Zip
        {
            set { _reg_zip = value; }
            get { return _reg_zip; }
        }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Reg_Email
        {
            set { _reg_email = value; }
            get { return _reg_email; }
        }
        /// <summary>
        /// 地址
        /// </summary>
        public string Reg_Adress
        {
            set { _reg_adress = value; }
            get { return _reg_adress; }
        }
        #endregion Model
    }
}
