/*
 * Holds the values of one listing being edited, as a plain object with no behaviour of its own.
 * The single constructor copies forty-four arguments by position into private fields, and the
 * public properties read or overwrite each field directly, with no checks, trimming or conversion.
 * Compared with FBGeRenChuShou in the same namespace, it carries no listing type, city, publisher
 * id or name, days left or publishing IP. It adds a last-modified time and a modification count,
 * which are stored as passed like every other value.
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
    /// 个人出售类型修改表
    /// </summary>
    public class XGGeRenChuShou
    {
        /// <summary>
        /// Listing identifier stored as passed; no emptiness, format or uniqueness check is made
        /// here.
        /// </summary>
        private string ZSHouse_BianHao;
        /// <summary>
        /// Short address and the detailed address in ZSHouse_Addressinfo are two separate texts
        /// with no rule linking them.
        /// </summary>
        private string ZSHouse_Addrinfo;
        /// <summary>
        /// Area id is a plain int; since this class has no city field, nothing here can tell which
        /// city the id belongs to.
        /// </summary>
        private int ZSArea_id;
        private string ZSHouse_Addressinfo;
        /// <summary>
        /// Area values are float and hold about seven significant digits; 0.1f, for instance, is
        /// stored as roughly 0.100000001, so values read back may differ slightly in their last
        /// digits from what was typed.
        /// </summary>
        private float ZSHouse_Size1;
        private float ZSHouse_Size2;
        private string ZSHouse_HouseType;
        /// <summary>
        /// Price is decimal and keeps a value such as 5800.50 exactly, unlike the float fee in
        /// ZSHouse_ServicePrice; mixing the two in arithmetic needs an explicit cast in C#.
        /// </summary>
        private decimal ZSHouse_InputPrice;
        private string ZSHouse_CountexPress;
        private string ZSHouse_RepaiDegree;
        /// <summary>
        /// Room, hall, bathroom and balcony counts accept any int, including 0 and negatives, and
        /// nothing compares them with the layout text in ZSHouse_HouseType.
        /// </summary>
        private int ZSHouse_RoomNum;
        private int ZSHouse_OfficeNum;
        private int ZSHouse_WashNum;
        private int ZSHouse_YangTaiNum;
        private string ZSHouse_Use;
        /// <summary>
        /// Floor and total floors are stored independently; floor 12 of 6 total is accepted as is.
        /// </summary>
        private int ZSHouse_Floor;
        private int ZSHouse_TotalFloor;
        private string ZSHouse_Right;
        /// <summary>
        /// Build year is an int with no range, so 0 or a two-digit year is kept unchanged.
        /// </summary>
        private int ZSHouse_BuildYear;
        private string ZSHouse_Forward;
        /// <summary>
        /// Feature, setting and fixing options are single strings; any separator between several
        /// chosen options comes from the caller, as nothing here splits them.
        /// </summary>
        private string ZSHouse_Feature;
        private string ZSHouse_RoomSetting;
        private string ZSHouse_RoomFixing;
        private string ZSHouse_PouseOwnerMemo;
        private string ZSHouse_Structure;
        private string ZSHouse_ExternalWall;
        private string ZSHouse_StopCar;
        /// <summary>
        /// Building count is an int with no range and no link to the floor values.
        /// </summary>
        private int ZSHouse_CellCount;
        /// <summary>
        /// Service fee is float, so a fee such as 2.35 is held only approximately; its explanation
        /// in ZSHouse_ServiceexPress is separate text and is not kept in step with the number.
        /// </summary>
        private float ZSHouse_ServicePrice;
        private string ZSHouse_ServiceexPress;
        private string ZSHouse_CloseArea;
        private string ZSHouse_Chamber;
        private string ZSHouse_School;
        private string ZSHouse_Garden;
        private string ZSHouse_Piazza;
        private string ZSHouse_Buslineinfo;
        private string ZSHouse_YiLiao;
        /// <summary>
        /// Certificate number kept as text, so letters and leading zeros survive; it is not checked
        /// for format.
        /// </summary>
        private string ZSHouse_CertID;
        /// <summary>
        /// Days released is an int kept as passed; this class has no days-left field, so no
        /// remaining time is tracked by it.
        /// </summary>
        private int ZSHouse_ReleaseDay;
        /// <summary>
        /// Pinyin forms are stored, not computed, so editing any other field leaves them as they
        /// were.
        /// </summary>
        private string ZSHouse_PinYin;
        private string ZSHouse_ShortPinYin;
        private bool ZSHouse_IsHavePicture;
        /// <summary>
        /// Last modified time is a DateTime value with whatever Kind the caller gives it; local and
        /// UTC times are stored alike and are not converted.
        /// </summary>
        private DateTime ZSHouse_LastModifyTime;
        /// <summary>
        /// Modification count is a plain int; nothing here increments it, so an object built with 2
        /// still reports 2 until the property is set.
        /// </summary>
        private int ZSHouse_ModifyNum;
        /// <summary>
        /// 个人出售类信息修改构造函数
        /// </summary>
        /// <param name="House_BianHao">房源编号</param>
        /// <param name="House_Addrinfo">房源地址</param>
        /// <param name="Area_id">区域ID</param>
        /// <param name="House_Addressinfo">详细地址</param>
        /// <param name="House_Size1">使用面积</param>
        /// <param name="House_Size2">证书面积</param>
        /// <param name="House_HouseType">户型</param>
        /// <param name="House_InputPrice">单价</param>
        /// <param name="House_CountexPress">房源介绍</param>
        /// <param name="House_RepaiDegree">装修程度</param>
        /// <param name="House_RoomNum">房室</param>
        /// <param name="House_OfficeNum">厅室</param>
        /// <param name="House_WashNum">卫生</param>
        /// <param name="House_YangTaiNum">阳台</param>
        /// <param name="House_Use">用途</param>
        /// <param name="House_Floor">楼层</param>
        /// <param name="House_TotalFloor">总楼层</param>
        /// <param name="House_Right">产权</param>
        /// <param name="House_BuildYear">建房年代</param>
        /// <param name="House_Forward">朝向</param>
        /// <param name="House_Feature">房源特色</param>
        /// <param name="House_RoomSetting">房间设置</param>
        /// <param name="House_RoomFixing">房间装修</param>
        /// <param name="House_PouseOwnerMemo">房东备注</param>
        /// <param name="House_Structure">户型结构</param>
        /// <param name="House_ExternalWall">外墙材料</param>
        /// <param name="House_StopCar">车位情况</param>
        /// <param name="House_CellCount">楼栋数</param>
        /// <param name="House_ServicePrice">物业费</param>
        /// <param name="House_ServiceexPress">物业费说明</param>
        /// <param name="House_CloseArea">所属商圈</param>
        /// <param name="House_Chamber">所属小区</param>
        /// <param name="House_School">所属学校</param>
        /// <param name="House_Garden">所属公园</param>
        /// <param name="House_Piazza">所属广场</param>
        /// <param name="House_Buslineinfo">交通情况</param>
        /// <param name="House_YiLiao">医疗情况</param>
        /// <param name="House_CertID">产权证号</param>
        /// <param name="House_ReleaseDay">发布天数</param>
        /// <param name="House_PinYin">房源标题小写拼音</param>
        /// <param name="House_ShortPinYin">房源标题拼音缩写</param>
        /// <param name="House_IsHavePicture">是否有图片</param>
        /// <param name="House_LastModifyTime">最后修改时间</param>
        /// <param name="House_ModifyNum">修改次数</param>
        public XGGeRenChuShou(string House_BianHao, string House_Addrinfo, int Area_id, string House_Addressinfo, float House_Size1, float House_Size2, 
            string House_HouseType, decimal House_InputPrice, string House_CountexPress, string House_RepaiDegree, int House_RoomNum, 
            int House_OfficeNum, int House_WashNum, int House_YangTaiNum, string House_Use, int House_Floor, int House_TotalFloor, 
            string House_Right, int House_BuildYear, string House_Forward, string House_Feature, string House_RoomSetting, 
            string House_RoomFixing, string House_PouseOwnerMemo, string House_Structure, string House_ExternalWall, string House_StopCar, 
            int House_CellCount, float House_ServicePrice, string House_ServiceexPress, string House_CloseArea, string House_Chamber,
            string House_School, string House_Garden, string House_Piazza, string House_Buslineinfo, string House_YiLiao,
            string House_CertID, int House_ReleaseDay, string House_PinYin, string House_ShortPinYin, bool House_IsHavePicture, 
            DateTime House_LastModifyTime, int House_ModifyNum)
        {
            // Each argument is copied by position into the field of the same order; many adjacent
            // parameters are strings, so two swapped at the call site still compile and land in
            // the wrong fields.
            this.ZSHouse_BianHao = House_BianHao;
            this.ZSHouse_Addrinfo = House_Addrinfo;
            // Area_id is copied as an int value, so later changes to the caller's variable do not
            // reach this object.
            this.ZSArea_id = Area_id;
            this.ZSHouse_Addressinfo = House_Addressinfo;
            // Size1 and Size2 are both float and adjacent, so reversing them also compiles
            // silently.
            this.ZSHouse_Size1 = House_Size1;
            this.ZSHouse_Size2 = House_Size2;
            this.ZSHouse_HouseType = House_HouseType;
            // The price parameter is decimal; a double from parsing must be cast explicitly, as C#
            // does not convert double to decimal implicitly.
            this.ZSHouse_InputPrice = House_InputPrice;
            this.ZSHouse_CountexPress = House_CountexPress;
            this.ZSHouse_RepaiDegree = House_RepaiDegree;
            this.ZSHouse_RoomNum = House_RoomNum;
            this.ZSHouse_OfficeNum = House_OfficeNum;
            this.ZSHouse_WashNum = House_WashNum;
            this.ZSHouse_YangTaiNum = House_YangTaiNum;
            this.ZSHouse_Use = House_Use;
            this.ZSHouse_Floor = House_Floor;
            this.ZSHouse_TotalFloor = House_TotalFloor;
            this.ZSHouse_Right = House_Right;
            this.ZSHouse_BuildYear = House_BuildYear;
            this.ZSHouse_Forward = House_Forward;
            this.ZSHouse_Feature = House_Feature;
            this.ZSHouse_RoomSetting = House_RoomSetting;
            this.ZSHouse_RoomFixing = House_RoomFixing;
            this.ZSHouse_PouseOwnerMemo = House_PouseOwnerMemo;
            this.ZSHouse_Structure = House_Structure;
            this.ZSHouse_ExternalWall = House_ExternalWall;
            this.ZSHouse_StopCar = House_StopCar;
            this.ZSHouse_CellCount = House_CellCount;
            // Service fee arrives as float; converting a decimal input to it is explicit and may
            // drop digits float cannot hold.
            this.ZSHouse_ServicePrice = House_ServicePrice;
            this.ZSHouse_ServiceexPress = House_ServiceexPress;
            this.ZSHouse_CloseArea = House_CloseArea;
            this.ZSHouse_Chamber = House_Chamber;
            this.ZSHouse_School = House_School;
            this.ZSHouse_Garden = House_Garden;
            this.ZSHouse_Piazza = House_Piazza;
            this.ZSHouse_Buslineinfo = House_Buslineinfo;
            this.ZSHouse_YiLiao = House_YiLiao;
            this.ZSHouse_CertID = House_CertID;
            this.ZSHouse_ReleaseDay = House_ReleaseDay;
            this.ZSHouse_PinYin = House_PinYin;
            this.ZSHouse_ShortPinYin = House_ShortPinYin;
            // A bool argument is never null, so the picture flag is always true or false, while
            // the strings above may be null.
            this.ZSHouse_IsHavePicture = House_IsHavePicture;
            // DateTime is a struct, so the time is copied by value; a later change to the caller's
            // variable cannot alter this field.
            this.ZSHouse_LastModifyTime = House_LastModifyTime;
            // Last assignment; every field is now set, and as this is the only constructor, C#
            // supplies no parameterless one, so new XGGeRenChuShou() does not compile.
            this.ZSHouse_ModifyNum = House_ModifyNum;
        }
        /// <summary>
        /// 房源编号
        /// </summary>
        public string House_BianHao { get { return ZSHouse_BianHao; } set { ZSHouse_BianHao = value; } }

        /// <summary>
        /// 地址
        /// </summary>
        public string House_Addrinfo { get { return ZSHouse_Addrinfo; } set { ZSHouse_Addrinfo = value; } }

        /// <summary>
        /// 区域ID
        /// </summary>
        public int Area_id { get { return ZSArea_id; } set { ZSArea_id = value; } }

        /// <summary>
        /// 详细地址
        /// </summary>
        public string House_Addressinfo { get { return ZSHouse_Addressinfo; } set { ZSHouse_Addressinfo = value; } }

        /// <summary>
        /// 使用面积
        /// </summary>
        public float House_Size1 { get { return ZSHouse_Size1; } set { ZSHouse_Size1 = value; } }

        /// <summary>
        /// 证书面积
        /// </summary>
        public float House_Size2 { get { return ZSHouse_Size2; } set { ZSHouse_Size2 = value; } }

        /// <summary>
        /// 户型
        /// </summary>
        public string House_HouseType { get { return ZSHouse_HouseType; } set { ZSHouse_HouseType = value; } }

        /// <summary>
        /// 单价
        /// </summary>
        public decimal House_InputPrice { get { return ZSHouse_InputPrice; } set { ZSHouse_InputPrice = value; } }

        /// <summary>
        /// 房源介绍
        /// </summary>
        public string House_CountexPress { get { return ZSHouse_CountexPress; } set { ZSHouse_CountexPress = value; } }

        /// <summary>
        /// 装修程度
        /// </summary>
        public string House_RepaiDegree { get { return ZSHouse_RepaiDegree; } set { ZSHouse_RepaiDegree = value; } }

        /// <summary>
        /// 房室个数
        /// </summary>
        public int House_RoomNum { get { return ZSHouse_RoomNum; } set { ZSHouse_RoomNum = value; } }

        /// <summary>
        /// 厅个数
        /// </summary>
        public int House_OfficeNum { get { return ZSHouse_OfficeNum; } set { ZSHouse_OfficeNum = value; } }

        /// <summary>
        /// 卫间个数
        /// </summary>
        public int House_WashNum { get { return ZSHouse_WashNum; } set { ZSHouse_WashNum = value; } }

        /// <summary>
        /// 阳台个数
        /// </summary>
        public int House_YangTaiNum { get { return ZSHouse_YangTaiNum; } set { ZSHouse_YangTaiNum = value; } }

        /// <summary>
        /// 用途
        /// </summary>
        public string House_Use { get { return ZSHouse_Use; } set { ZSHouse_Use = value; } }

        /// <summary>
        /// 楼层
        /// </summary>
        public int House_Floor { get { return ZSHouse_Floor; } set { ZSHouse_Floor = value; } }

        /// <summary>
        /// 总楼层
        /// </summary>
        public int House_TotalFloor { get { return ZSHouse_TotalFloor; } set { ZSHouse_TotalFloor = value; } }

        /// <summary>
        /// 产权
        /// </summary>
        public string House_Right { get { return ZSHouse_Right; } set { ZSHouse_Right = value; } }

        /// <summary>
        /// 建房年代
        /// </summary>
        public int House_BuildYear { get { return ZSHouse_BuildYear; } set { ZSHouse_BuildYear = value; } }

        /// <summary>
        /// 朝向
        /// </summary>
        public string House_Forward { get { return ZSHouse_Forward; } set { ZSHouse_Forward = value; } }

        /// <summary>
        /// 房源特色
        /// </summary>
        public string House_Feature { get { return ZSHouse_Feature; } set { ZSHouse_Feature = value; } }

        /// <summary>
        /// 房间设置
        /// </summary>
        public string House_RoomSetting { get { return ZSHouse_RoomSetting; } set { ZSHouse_RoomSetting = value; } }

        /// <summary>
        /// 房间装修
        /// </summary>
        public string House_RoomFixing { get { return ZSHouse_RoomFixing; } set { ZSHouse_RoomFixing = value; } }

        /// <summary>
        /// 房东备注
        /// </summary>
        public string House_PouseOwnerMemo { get { return ZSHouse_PouseOwnerMemo; } set { ZSHouse_PouseOwnerMemo = value; } }

        /// <summary>
        /// 户型结构
        /// </summary>
        public string House_Structure { get { return ZSHouse_Structure; } set { ZSHouse_Structure = value; } }

        /// <summary>
        /// 外墙材料
        /// </summary>
        public string House_ExternalWall { get { return ZSHouse_ExternalWall; } set { ZSHouse_ExternalWall = value; } }

        /// <summary>
        /// 车位情况
        /// </summary>
        public string House_StopCar { get { return ZSHouse_StopCar; } set { ZSHouse_StopCar = value; } }

        /// <summary>
        /// 楼栋数
        /// </summary>
        public int House_CellCount { get { return ZSHouse_CellCount; } set { ZSHouse_CellCount = value; } }

        /// <summary>
        /// 物业费
        /// </summary>
        public float House_ServicePrice { get { return ZSHouse_ServicePrice; } set { ZSHouse_ServicePrice = value; } }

        /// <summary>
        /// 物业说明
        /// </summary>
        public string House_ServiceexPress { get { return ZSHouse_ServiceexPress; } set { ZSHouse_ServiceexPress = value; } }

        /// <summary>
        /// 所属商圈
        /// </summary>
        public string House_CloseArea { get { return ZSHouse_CloseArea; } set { ZSHouse_CloseArea = value; } }

        /// <summary>
        /// 所属小区
        /// </summary>
        public string House_Chamber { get { return ZSHouse_Chamber; } set { ZSHouse_Chamber = value; } }

        /// <summary>
        /// 所属学校
        /// </summary>
        public string House_School { get { return ZSHouse_School; } set { ZSHouse_School = value; } }

        /// <summary>
        /// 所属公园
        /// </summary>
        public string House_Garden { get { return ZSHouse_Garden; } set { ZSHouse_Garden = value; } }

        /// <summary>
        /// 所属广场
        /// </summary>
        public string House_Piazza { get { return ZSHouse_Piazza; } set { ZSHouse_Piazza = value; } }

        /// <summary>
        /// 交通情况
        /// </summary>
        public string House_Buslineinfo { get { return ZSHouse_Buslineinfo; } set { ZSHouse_Buslineinfo = value; } }

        /// <summary>
        /// 医疗情况
        /// </summary>
        public string House_YiLiao { get { return ZSHouse_YiLiao; } set { ZSHouse_YiLiao = value; } }

        /// <summary>
        /// 产权证号
        /// </summary>
        public string House_CertID { get { return ZSHouse_CertID; } set { ZSHouse_CertID = value; } }

        /// <summary>
        /// 发布天数
        /// </summary>
        public int House_ReleaseDay { get { return ZSHouse_ReleaseDay; } set { ZSHouse_ReleaseDay = value; } }

        /// <summary>
        /// 房源标题小写拼音
        /// </summary>
        public string House_PinYin { get { return ZSHouse_PinYin; } set { ZSHouse_PinYin = value; } }

        /// <summary>
        /// Short pinyin form, returned and replaced as stored, with no lowercasing or trimming
        /// here.
        /// </summary>
        public string House_ShortPinYin { get { return ZSHouse_ShortPinYin; } set { ZSHouse_ShortPinYin = value; } }

        /// <summary>
        /// Picture flag read and written directly; setting it does not look at any picture data.
        /// </summary>
        public bool House_IsHavePicture { get { return ZSHouse_IsHavePicture; } set { ZSHouse_IsHavePicture = value; } }

        /// <summary>
        /// Last modified time read and written directly; the setter accepts any DateTime, including
        /// DateTime.MinValue or a time in the future.
        /// </summary>
        public DateTime House_LastModifyTime { get { return ZSHouse_LastModifyTime; } set { ZSHouse_LastModifyTime = value; } }

        /// <summary>
        /// Modification count read and written directly; no bound keeps it from going negative.
        /// </summary>
        public int House_ModifyNum { get { return ZSHouse_ModifyNum; } set { ZSHouse_ModifyNum = value; } }
    }
}
