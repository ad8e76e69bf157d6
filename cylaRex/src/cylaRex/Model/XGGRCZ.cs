/*
 * Mutable parameter object for updating a personal rental listing. The constructor copies each
 * argument into a private field, and public properties read or write those fields. It identifies
 * the listing only by its number and carries no publisher, city, IP or type fields. It adds a
 * last-modified time and a modification count, which the caller must supply. Like GeRenCZ, it has
 * no parameterless constructor and no Serializable attribute.
 */
using System;

namespace cylaRex.Model
{
    /// <summary>
    /// 修改个人出租类信息 (存储过程 YX_UpdateChuZu 的参数)
    /// </summary>
    public class XGGRCZ
    {
        /// <summary>
        /// The listing number is the only identifying value in this model; nothing here checks that
        /// it is non-empty.
        /// </summary>
        private string ZSHR_BianHao;
        /// <summary>
        /// The area is an int id, with no city name beside it as there is in GeRenCZ.
        /// </summary>
        private int ZSArea_ID;
        /// <summary>
        /// Community name and address are free text, stored as passed.
        /// </summary>
        private string ZSHR_XiaoQuDZ;
        private string ZSHR_DetailAddress;
        /// <summary>
        /// Four adjacent int counts. Two swapped positional arguments still compile, so named
        /// arguments are the way to keep them in order.
        /// </summary>
        private int ZSHR_Household;
        private int ZSHR_HouseOffice;
        private int ZSHR_Housewash;
        private int ZSHR_YangTai;
        /// <summary>
        /// A float keeps about seven significant digits, so 12345678.9 would be stored as 12345679.
        /// </summary>
        private float ZSHR_HouseSize;
        /// <summary>
        /// No check ties the floor to the total floors or rules out negatives.
        /// </summary>
        private int ZSHR_Housefloor;
        private int ZSHR_HousefloorTotol;
        /// <summary>
        /// Decoration, orientation and facilities are free strings; no allowed set is enforced
        /// here.
        /// </summary>
        private string ZSHR_RepairDegree;
        private string ZSHR_Forward;
        private string ZSHR_JiChuSS;
        private string ZSHR_HouseShortHireTime;
        /// <summary>
        /// Rent and property fee are floats, each paired with a separate unit string that gives the
        /// number its meaning.
        /// </summary>
        private float ZSHR_HouseHirePrice;
        private string ZSHR_HouseHirePriceUnit;
        /// <summary>
        /// Payment method, deposit and landlord-paid costs are strings, so any amounts in them are
        /// not checked as numbers.
        /// </summary>
        private string ZSHR_PayWay;
        /// <summary>
        /// Move-in time is a string, unlike the last-modified time below, which is a DateTime.
        /// </summary>
        private string ZSHR_InTime;
        private string ZSHR_Deposit;
        private string ZSHR_BossPay;
        private float ZSHR_Property;
        private string ZSHR_PropertyUnit;
        /// <summary>
        /// The surroundings and features fields are free text.
        /// </summary>
        private string ZSHR_Education;
        private string ZSHR_Traffic;
        private string ZSHR_Medical;
        private string ZSHR_Bussiness;
        private string ZSHR_Features;
        /// <summary>
        /// These are bools, so false is both a real answer and the default; the constructor always
        /// sets them.
        /// </summary>
        private bool ZSHR_HaveKey;
        /// <summary>
        /// Publish period is an int with no range check, and its unit is not stated here.
        /// </summary>
        private int ZSHR_PublishPeriod;
        /// <summary>
        /// The pinyin values are not computed from the community name in this class; the caller
        /// supplies them alongside any changed name.
        /// </summary>
        private string ZSHR_PinYin;
        private string ZSHR_ShortPinYin;
        /// <summary>
        /// A DateTime value type, stored with whatever Kind the caller gives. It cannot be null,
        /// and the class does not fill in the current time.
        /// </summary>
        private DateTime ZSHR_LasrModifyTime;
        /// <summary>
        /// The modification count is stored as given; this class does not increment it.
        /// </summary>
        private int ZSHR_ModifyNum;
        private bool ZSHR_HavePicture;
        /// <summary>
        /// Use is kept, but there is no type field, so the listing type cannot be changed through
        /// this model.
        /// </summary>
        private string ZSHR_Use;
        /// <summary>
        /// 构造函数 (与 GeRenFaBu.FuZhiXGGRCZ 的参数一一对应)
        /// </summary>
        /// <param name="HR_BianHao">房源编号</param>
        /// <param name="Area_ID">所属区域ID</param>
        /// <param name="HR_XiaoQuDZ">小区名称</param>
        /// <param name="HR_DetailAddress">详细地址</param>
        /// <param name="HR_Household">室</param>
        /// <param name="HR_HouseOffice">厅</param>
        /// <param name="HR_Housewash">卫</param>
        /// <param name="HR_YangTai">阳台</param>
        /// <param name="HR_HouseSize">面积</param>
        /// <param name="HR_Housefloor">楼层</param>
        /// <param name="HR_HousefloorTotol">总楼层</param>
        /// <param name="HR_RepairDegree">装修程度</param>
        /// <param name="HR_Forward">朝向</param>
        /// <param name="HR_JiChuSS">基础设施</param>
        /// <param name="HR_HouseShortHireTime">出租期限</param>
        /// <param name="HR_HouseHirePrice">租金</param>
        /// <param name="HR_HouseHirePriceUnit">租金单位</param>
        /// <param name="HR_PayWay">付款方式</param>
        /// <param name="HR_InTime">入住时间</param>
        /// <param name="HR_Deposit">押金</param>
        /// <param name="HR_BossPay">房东承担费用</param>
        /// <param name="HR_Property">物业费</param>
        /// <param name="HR_PropertyUnit">物业费单位</param>
        /// <param name="HR_Education">周边教育</param>
        /// <param name="HR_Traffic">周边交通</param>
        /// <param name="HR_Medical">周边医疗</param>
        /// <param name="HR_Bussiness">周边商业</param>
        /// <param name="HR_Features">房源特色</param>
        /// <param name="HR_HaveKey">是否有钥匙</param>
        /// <param name="HR_PublishPeriod">发布期限</param>
        /// <param name="HR_PinYin">小区名拼音</param>
        /// <param name="HR_ShortPinYin">小区名拼音缩写</param>
        /// <param name="HR_LasrModifyTime">最后修改时间</param>
        /// <param name="HR_ModifyNum">修改次数</param>
        /// <param name="HR_HavePicture">是否有图片</param>
        /// <param name="HR_Use">房屋用途</param>
        public XGGRCZ(string HR_BianHao, int Area_ID, string HR_XiaoQuDZ, string HR_DetailAddress, int HR_Household, int HR_HouseOffice, int HR_Housewash, int HR_YangTai, float HR_HouseSize, int HR_Housefloor, int HR_HousefloorTotol, string HR_RepairDegree, string HR_Forward, string HR_JiChuSS, string HR_HouseShortHireTime, float HR_HouseHirePrice, string HR_HouseHirePriceUnit, string HR_PayWay, string HR_InTime, string HR_Deposit, string HR_BossPay, float HR_Property, string HR_PropertyUnit, string HR_Education, string HR_Traffic, string HR_Medical, string HR_Bussiness, string HR_Features, bool HR_HaveKey, int HR_PublishPeriod, string HR_PinYin, string HR_ShortPinYin, DateTime HR_LasrModifyTime, int HR_ModifyNum, bool HR_HavePicture, string HR_Use)
        {
            // Assignments run in parameter order, copying each argument unchanged into its field;
            // nulls, zeros and negatives are kept.
            this.ZSHR_BianHao = HR_BianHao;
            // An area id of 0 is accepted like any other value.
            this.ZSArea_ID = Area_ID;
            this.ZSHR_XiaoQuDZ = HR_XiaoQuDZ;
            this.ZSHR_DetailAddress = HR_DetailAddress;
            this.ZSHR_Household = HR_Household;
            this.ZSHR_HouseOffice = HR_HouseOffice;
            this.ZSHR_Housewash = HR_Housewash;
            this.ZSHR_YangTai = HR_YangTai;
            // The area arrives already as a float, so any rounding happened before this point.
            this.ZSHR_HouseSize = HR_HouseSize;
            this.ZSHR_Housefloor = HR_Housefloor;
            this.ZSHR_HousefloorTotol = HR_HousefloorTotol;
            this.ZSHR_RepairDegree = HR_RepairDegree;
            this.ZSHR_Forward = HR_Forward;
            this.ZSHR_JiChuSS = HR_JiChuSS;
            this.ZSHR_HouseShortHireTime = HR_HouseShortHireTime;
            this.ZSHR_HouseHirePrice = HR_HouseHirePrice;
            this.ZSHR_HouseHirePriceUnit = HR_HouseHirePriceUnit;
            this.ZSHR_PayWay = HR_PayWay;
            this.ZSHR_InTime = HR_InTime;
            this.ZSHR_Deposit = HR_Deposit;
            this.ZSHR_BossPay = HR_BossPay;
            this.ZSHR_Property = HR_Property;
            this.ZSHR_PropertyUnit = HR_PropertyUnit;
            this.ZSHR_Education = HR_Education;
            this.ZSHR_Traffic = HR_Traffic;
            this.ZSHR_Medical = HR_Medical;
            this.ZSHR_Bussiness = HR_Bussiness;
            this.ZSHR_Features = HR_Features;
            this.ZSHR_HaveKey = HR_HaveKey;
            // The period is copied as an int, so 0 or a negative value is stored unchanged.
            this.ZSHR_PublishPeriod = HR_PublishPeriod;
            // Both pinyin strings are copied as they are, even if they no longer match the
            // community name.
            this.ZSHR_PinYin = HR_PinYin;
            this.ZSHR_ShortPinYin = HR_ShortPinYin;
            // Copied exactly, including its Kind and any time-of-day part.
            this.ZSHR_LasrModifyTime = HR_LasrModifyTime;
            // Taken as passed; reading the old count and adding one, if wanted, is left to the
            // caller.
            this.ZSHR_ModifyNum = HR_ModifyNum;
            this.ZSHR_HavePicture = HR_HavePicture;
            // Use is the last field set. Unlike GeRenCZ, there is no publisher or publish IP to
            // copy.
            this.ZSHR_Use = HR_Use;
        }

        /// <summary>
        /// 房源编号
        /// </summary>
        public string HR_BianHao { get { return ZSHR_BianHao; } set { ZSHR_BianHao = value; } }

        /// <summary>
        /// 所属区域ID
        /// </summary>
        public int Area_ID { get { return ZSArea_ID; } set { ZSArea_ID = value; } }

        /// <summary>
        /// 小区名称
        /// </summary>
        public string HR_XiaoQuDZ { get { return ZSHR_XiaoQuDZ; } set { ZSHR_XiaoQuDZ = value; } }

        /// <summary>
        /// 详细地址
        /// </summary>
        public string HR_DetailAddress { get { return ZSHR_DetailAddress; } set { ZSHR_DetailAddress = value; } }

        /// <summary>
        /// 室
        /// </summary>
        public int HR_Household { get { return ZSHR_Household; } set { ZSHR_Household = value; } }

        /// <summary>
        /// 厅
        /// </summary>
        public int HR_HouseOffice { get { return ZSHR_HouseOffice; } set { ZSHR_HouseOffice = value; } }

        /// <summary>
        /// 卫
        /// </summary>
        public int HR_Housewash { get { return ZSHR_Housewash; } set { ZSHR_Housewash = value; } }

        /// <summary>
        /// 阳台
        /// </summary>
        public int HR_YangTai { get { return ZSHR_YangTai; } set { ZSHR_YangTai = value; } }

        /// <summary>
        /// 面积
        /// </summary>
        public float HR_HouseSize { get { return ZSHR_HouseSize; } set { ZSHR_HouseSize = value; } }

        /// <summary>
        /// 楼层
        /// </summary>
        public int HR_Housefloor { get { return ZSHR_Housefloor; } set { ZSHR_Housefloor = value; } }

        /// <summary>
        /// 总楼层
        /// </summary>
        public int HR_HousefloorTotol { get { return ZSHR_HousefloorTotol; } set { ZSHR_HousefloorTotol = value; } }

        /// <summary>
        /// 装修程度
        /// </summary>
        public string HR_RepairDegree { get { return ZSHR_RepairDegree; } set { ZSHR_RepairDegree = value; } }

        /// <summary>
        /// 朝向
        /// </summary>
        public string HR_Forward { get { return ZSHR_Forward; } set { ZSHR_Forward = value; } }

        /// <summary>
        /// 基础设施
        /// </summary>
        public string HR_JiChuSS { get { return ZSHR_JiChuSS; } set { ZSHR_JiChuSS = value; } }

        /// <summary>
        /// 出租期限
        /// </summary>
        public string HR_HouseShortHireTime { get { return ZSHR_HouseShortHireTime; } set { ZSHR_HouseShortHireTime = value; } }

        /// <summary>
        /// 租金
        /// </summary>
        public float HR_HouseHirePrice { get { return ZSHR_HouseHirePrice; } set { ZSHR_HouseHirePrice = value; } }

        /// <summary>
        /// 租金单位
        /// </summary>
        public string HR_HouseHirePriceUnit { get { return ZSHR_HouseHirePriceUnit; } set { ZSHR_HouseHirePriceUnit = value; } }

        /// <summary>
        /// 付款方式
        /// </summary>
        public string HR_PayWay { get { return ZSHR_PayWay; } set { ZSHR_PayWay = value; } }

        /// <summary>
        /// 入住时间
        /// </summary>
        public string HR_InTime { get { return ZSHR_InTime; } set { ZSHR_InTime = value; } }

        /// <summary>
        /// 押金
        /// </summary>
        public string HR_Deposit { get { return ZSHR_Deposit; } set { ZSHR_Deposit = value; } }

        /// <summary>
        /// 房东承担费用
        /// </summary>
        public string HR_BossPay { get { return ZSHR_BossPay; } set { ZSHR_BossPay = value; } }

        /// <summary>
        /// 物业费
        /// </summary>
        public float HR_Property { get { return ZSHR_Property; } set { ZSHR_Property = value; } }

        /// <summary>
        /// 物业费单位
        /// </summary>
        public string HR_PropertyUnit { get { return ZSHR_PropertyUnit; } set { ZSHR_PropertyUnit = value; } }

        /// <summary>
        /// 周边教育
        /// </summary>
        public string HR_Education { get { return ZSHR_Education; } set { ZSHR_Education = value; } }

        /// <summary>
        /// 周边交通
        /// </summary>
        public string HR_Traffic { get { return ZSHR_Traffic; } set { ZSHR_Traffic = value; } }

        /// <summary>
        /// 周边医疗
        /// </summary>
        public string HR_Medical { get { return ZSHR_Medical; } set { ZSHR_Medical = value; } }

        /// <summary>
        /// 周边商业
        /// </summary>
        public string HR_Bussiness { get { return ZSHR_Bussiness; } set { ZSHR_Bussiness = value; } }

        /// <summary>
        /// 房源特色
        /// </summary>
        public string HR_Features { get { return ZSHR_Features; } set { ZSHR_Features = value; } }

        /// <summary>
        /// 是否有钥匙
        /// </summary>
        public bool HR_HaveKey { get { return ZSHR_HaveKey; } set { ZSHR_HaveKey = value; } }

        /// <summary>
        /// 发布期限
        /// </summary>
        public int HR_PublishPeriod { get { return ZSHR_PublishPeriod; } set { ZSHR_PublishPeriod = value; } }

        /// <summary>
        /// 小区名拼音
        /// </summary>
        public string HR_PinYin { get { return ZSHR_PinYin; } set { ZSHR_PinYin = value; } }

        /// <summary>
        /// 小区名拼音缩写
        /// </summary>
        public string HR_ShortPinYin { get { return ZSHR_ShortPinYin; } set { ZSHR_ShortPinYin = value; } }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime HR_LasrModifyTime { get { return ZSHR_LasrModifyTime; } set { ZSHR_LasrModifyTime = value; } }

        /// <summary>
        /// 修改次数
        /// </summary>
        public int HR_ModifyNum { get { return ZSHR_ModifyNum; } set { ZSHR_ModifyNum = value; } }

        /// <summary>
        /// 是否有图片
        /// </summary>
        public bool HR_HavePicture { get { return ZSHR_HavePicture; } set { ZSHR_HavePicture = value; } }

        /// <summary>
        /// 房屋用途
        /// </summary>
        public string HR_Use { get { return ZSHR_Use; } set { ZSHR_Use = value; } }
    }
}
