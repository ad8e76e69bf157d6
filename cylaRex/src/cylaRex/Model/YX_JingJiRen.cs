/*
 * Holds one record's fields as plain get/set properties, with no logic, validation or database
 * access of its own. Each property reads and writes its own private backing field directly, so a
 * value comes back exactly as it was assigned, null and empty strings included. The class is
 * marked Serializable, which lets formatters that honour that attribute copy all private fields;
 * every field is an int, bool, DateTime or string, so none blocks it. Until set, strings are null,
 * numbers 0, bools false and DateTime values DateTime.MinValue.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace cylaRex.Model
{
    /// <summary>
    /// 经济人
    /// </summary>
    [Serializable]
    public class YX_JingJiRen
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public YX_JingJiRen()
        {
        }

        /// <summary>
        /// Plain int with no check for zero or negatives; a freshly built instance reports 0 here,
        /// so callers cannot tell an unset id from a stored zero by this value alone.
        /// </summary>
        private int _u_id;
        public int U_ID
        {
            get { return _u_id; }
            set { _u_id = value; }
        }
        private string _u_name;
        public string U_Name
        {
            get { return _u_name; }
            set { _u_name = value; }
        }
        private string _u_companyname;
        public string U_CompanyName
        {
            get { return _u_companyname; }
            set { _u_companyname = value; }
        }
        /// <summary>
        /// Kept as an int key; nothing here checks it against any other data.
        /// </summary>
        private int _area_id;
        public int Area_ID
        {
            get { return _area_id; }
            set { _area_id = value; }
        }
        /// <summary>
        /// U_CongYeZS through U_GeRenRY are held as free strings, with no length or format limits
        /// applied on assignment.
        /// </summary>
        private string _u_congyezs;
        public string U_CongYeZS
        {
            get { return _u_congyezs; }
            set { _u_congyezs = value; }
        }
        private string _u_zhengshudd;
        public string U_ZhengShuDD
        {
            get { return _u_zhengshudd; }
            set { _u_zhengshudd = value; }
        }
        private string _u_zhengshusj;
        public string U_ZhengShuSJ
        {
            get { return _u_zhengshusj; }
            set { _u_zhengshusj = value; }
        }
        private string _u_zhengshubfjg;
        public string U_ZhengShuBFJG
        {
            get { return _u_zhengshubfjg; }
            set { _u_zhengshubfjg = value; }
        }
        private string _u_zhengshutp;
        public string U_ZhengShuTP
        {
            get { return _u_zhengshutp; }
            set { _u_zhengshutp = value; }
        }
        private string _u_gerenry;
        public string U_GeRenRY
        {
            get { return _u_gerenry; }
            set { _u_gerenry = value; }
        }
        /// <summary>
        /// Stores exactly the string assigned; the class does no hashing, trimming or comparison,
        /// so whatever form callers put in is what they read back and what serialization copies.
        /// </summary>
        private string _u_pwd;
        public string U_Pwd
        {
            get { return _u_pwd; }
            set { _u_pwd = value; }
        }
        /// <summary>
        /// U_Question and U_Answer are likewise stored unaltered, and comparing an answer, case and
        /// whitespace included, is left entirely to callers.
        /// </summary>
        private string _u_question;
        public string U_Question
        {
            get { return _u_question; }
            set { _u_question = value; }
        }
        private string _u_answer;
        public string U_Answer
        {
            get { return _u_answer; }
            set { _u_answer = value; }
        }
        private string _u_nicheng;
        public string U_NiCheng
        {
            get { return _u_nicheng; }
            set { _u_nicheng = value; }
        }
        private string _u_turename;
        public string U_TureName
        {
            get { return _u_turename; }
            set { _u_turename = value; }
        }
        private string _u_sex;
        public string U_Sex
        {
            get { return _u_sex; }
            set { _u_sex = value; }
        }
        /// <summary>
        /// DateTime is a value type, so an unset birthday reads as DateTime.MinValue rather than
        /// null; callers that need an unknown value must test for that.
        /// </summary>
        private DateTime _u_birthday;
        public DateTime U_Birthday
        {
            get { return _u_birthday; }
            set { _u_birthday = value; }
        }
        /// <summary>
        /// The same default applies to U_RegDate, U_LastLoginTime and U_LastModifyTime; none is
        /// stamped automatically when the object is built or changed.
        /// </summary>
        private DateTime _u_regdate;
        public DateTime U_RegDate
        {
            get { return _u_regdate; }
            set { _u_regdate = value; }
        }
        private string _u_regip;
        public string U_RegIP
        {
            get { return _u_regip; }
            set { _u_regip = value; }
        }
        private string _u_mobilephone;
        public string U_MobilePhone
        {
            get { return _u_mobilephone; }
            set { _u_mobilephone = value; }
        }
        private string _u_telephone;
        public string U_Telephone
        {
            get { return _u_telephone; }
            set { _u_telephone = value; }
        }
        private string _u_email;
        public string U_Email
        {
            get { return _u_email; }
            set { _u_email = value; }
        }
        private string _u_blog;
        public string U_Blog
        {
            get { return _u_blog; }
            set { _u_blog = value; }
        }
        private string _u_idcard;
        public string U_IDCard
        {
            get { return _u_idcard; }
            set { _u_idcard = value; }
        }
        private string _u_qq;
        public string U_QQ
        {
            get { return _u_qq; }
            set { _u_qq = value; }
        }
        private string _u_msn;
        public string U_MSN
        {
            get { return _u_msn; }
            set { _u_msn = value; }
        }
        private string _u_interduce;
        public string U_Interduce
        {
            get { return _u_interduce; }
            set { _u_interduce = value; }
        }
        /// <summary>
        /// Bool flags default to false, so a new instance reads as not checked and, further down,
        /// not closed until they are set.
        /// </summary>
        private bool _u_ischeck;
        public bool U_IsCheck
        {
            get { return _u_ischeck; }
            set { _u_ischeck = value; }
        }
        private DateTime _u_lastlogintime;
        public DateTime U_LastLoginTime
        {
            get { return _u_lastlogintime; }
            set { _u_lastlogintime = value; }
        }
        /// <summary>
        /// U_LoginCount, U_ArticalCount and U_CommentCount are plain ints; nothing here increments
        /// them, and adding past int.MaxValue wraps to a negative value in an unchecked context.
        /// </summary>
        private int _u_logincount;
        public int U_LoginCount
        {
            get { return _u_logincount; }
            set { _u_logincount = value; }
        }
        private int _u_articalcount;
        public int U_ArticalCount
        {
            get { return _u_articalcount; }
            set { _u_articalcount = value; }
        }
        private int _u_commentcount;
        public int U_CommentCount
        {
            get { return _u_commentcount; }
            set { _u_commentcount = value; }
        }
        private bool _u_isclose;
        public bool U_IsClose
        {
            get { return _u_isclose; }
            set { _u_isclose = value; }
        }
        /// <summary>
        /// The four house counts are independent fields; no property keeps them in step with each
        /// other or with U_ChuShou, U_ChuZu, U_QiuGou or U_QiuZu.
        /// </summary>
        private int _u_housesalecount;
        public int U_HouseSaleCount
        {
            get { return _u_housesalecount; }
            set { _u_housesalecount = value; }
        }
        private int _u_houserequestsalecount;
        public int U_HouseRequestSaleCount
        {
            get { return _u_houserequestsalecount; }
            set { _u_houserequestsalecount = value; }
        }
        private int _u_houserentalcount;
        public int U_HouseRentalCount
        {
            get { return _u_houserentalcount; }
            set { _u_houserentalcount = value; }
        }
        private int _u_housebrothelcount;
        public int U_HouseBrothelCount
        {
            get { return _u_housebrothelcount; }
            set { _u_housebrothelcount = value; }
        }
        /// <summary>
        /// U_ChuShou is a bool while U_ChuZu, U_QiuGou and U_QiuZu below are ints, so code that
        /// handles the four alike must convert between the two types.
        /// </summary>
        private bool _u_chushou;
        public bool U_ChuShou
        {
            get { return _u_chushou; }
            set { _u_chushou = value; }
        }
        private int _u_chuzu;
        public int U_ChuZu
        {
            get { return _u_chuzu; }
            set { _u_chuzu = value; }
        }
        private int _u_qiugou;
        public int U_QiuGou
        {
            get { return _u_qiugou; }
            set { _u_qiugou = value; }
        }
        private int _u_qiuzu;
        public int U_QiuZu
        {
            get { return _u_qiuzu; }
            set { _u_qiuzu = value; }
        }
        private DateTime _u_lastmodifytime;
        public DateTime U_LastModifyTime
        {
            get { return _u_lastmodifytime; }
            set { _u_lastmodifytime = value; }
        }
        /// <summary>
        /// U_ModifyNum is not raised when U_LastModifyTime changes; the two are set separately.
        /// </summary>
        private int _u_modifynum;
        public int U_ModifyNum
        {
            get { return _u_modifynum; }
            set { _u_modifynum = value; }
        }
        /// <summary>
        /// U_LoginNum sits alongside U_LoginCount with the same int type; the class ties neither
        /// one to the other.
        /// </summary>
        private int _u_loginnum;
        public int U_LoginNum
        {
            get { return _u_loginnum; }
            set { _u_loginnum = value; }
        }
        /// <summary>
        /// U_FriendNum and U_FriendedNum are separate counters with no shared update, both starting
        /// at 0.
        /// </summary>
        private int _u_friendnum;
        public int U_FriendNum
        {
            get { return _u_friendnum; }
            set { _u_friendnum = value; }
        }
        private int _u_friendednum;
        public int U_FriendedNum
        {
            get { return _u_friendednum; }
            set { _u_friendednum = value; }
        }
   
    }
}
