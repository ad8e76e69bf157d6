/*
 * Holds every value of one listing as it is entered for publishing, as a plain object with no
 * behaviour of its own. The single constructor takes forty-eight arguments in a fixed order and
 * copies each into the private field in the matching position. Each public property then reads or
 * replaces that field directly. No value is checked, trimmed, derived or converted on the way in
 * or out, so null strings, zero or negative counts and inconsistent pairs come back exactly as
 * given. Any rule between values, such as floor against total floors, has to be kept by the code
 * that builds or reads the object.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace cylaRex.Model
{
    /// <summary>
    /// 发布个人出售类信息
    /// </summary>
    public class FBGeRenChuShou
    {
        /// <summary>
        /// Listing identifier held as text, so leading zeros or letters in what the caller passes
        /// are kept as they are; nothing in this class creates it or checks that it is unique or
        /// non-empty.
        /// </summary>
        private string ZSHouse_BianHao;
        private string ZSHouse_Type;
        private string ZSHouse_CityName;
        /// <summary>
        /// Publisher id and the publisher name in the next field are stored separately; nothing
        /// ties one to the other, so changing U_ID through its property leaves U_Name untouched.
        /// </summary>
        private int ZSU_ID;
        private string ZSU_Name;
        /// <summary>
        /// Two address texts are kept, this one and ZSHouse_Addressinfo; they are separate fields
        /// with no rule linking them.
        /// </summary>
        private string ZSHouse_Addrinfo;
        /// <summary>
        /// Area id is a number while the city in ZSHouse_CityName is text; no lookup links them, so
        /// an area id from another city is stored without complaint.
        /// </summary>
        private int ZSArea_id;
        private string ZSHouse_Addressinfo;
        /// <summary>
        /// Both area values are float, which keeps about seven significant digits and stores many
        /// decimals only approximately; for example 0.1f is held as roughly 0.100000001, so areas
        /// read back should be compared with a tolerance rather than with ==.
        /// </summary>
        private float ZSHouse_Size1;
        private float ZSHouse_Size2;
        private string ZSHouse_HouseType;
        /// <summary>
        /// Sale price is decimal, so an entry such as 1234567.89 is stored exactly; C# has no
        /// implicit conversion between decimal and the float ZSHouse_ServicePrice, so any sum of
        /// the two needs an explicit cast.
        /// </summary>
        private decimal ZSHouse_InputPrice;
        private string ZSHouse_CountexPress;
        private string ZSHouse_RepaiDegree;
        /// <summary>
        /// Room, hall, bathroom and balcony counts are plain ints with no range; 0 and negative
        /// numbers are stored as given, and nothing checks them against the layout text in
        /// ZSHouse_HouseType.
        /// </summary>
        private int ZSHouse_RoomNum;
        private int ZSHouse_OfficeNum;
        private int ZSHouse_WashNum;
        private int ZSHouse_YangTaiNum;
        private string ZSHouse_Use;
        /// <summary>
        /// Floor and total floors are independent ints; a floor of 20 with a total of 18 is
        /// accepted, and no meaning is given here to 0 or negative floors.
        /// </summary>
        private int ZSHouse_Floor;
        private int ZSHouse_TotalFloor;
        private string ZSHouse_Right;
        /// <summary>
        /// Build year is an int with no range check, so any value from the caller, including 0 or a
        /// two-digit year, is kept unchanged.
        /// </summary>
        private int ZSHouse_BuildYear;
        private string ZSHouse_Forward;
        /// <summary>
        /// Feature, room setting and room fixing are each one string; if several options are
        /// chosen, how they are joined into that string is decided entirely by the caller, since
        /// this class never splits or parses it.
        /// </summary>
        private string ZSHouse_Feature;
        private string ZSHouse_RoomSetting;
        private string ZSHouse_RoomFixing;
        private string ZSHouse_PouseOwnerMemo;
        private string ZSHouse_Structure;
        private string ZSHouse_ExternalWall;
        private string ZSHouse_StopCar;
        /// <summary>
        /// Building count is an int with no range, independent of the floor values above.
        /// </summary>
        private int ZSHouse_CellCount;
        /// <summary>
        /// Service fee uses float while the sale price uses decimal, so the two carry different
        /// precision; a fee of 1.15 is stored only approximately.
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
        /// Certificate number kept as text so any letters or leading zeros in it survive; no format
        /// or uniqueness check is made.
        /// </summary>
        private string ZSHouse_CertID;
        /// <summary>
        /// Days released and days left in ZSHouse_LeaveDay are separate ints; neither is computed
        /// from the other or from a date here, so keeping them consistent falls to the caller.
        /// </summary>
        private int ZSHouse_ReleaseDay;
        /// <summary>
        /// Both pinyin forms are stored exactly as passed; this class does not derive them from any
        /// other field, so changing another field does not update them.
        /// </summary>
        private string ZSHouse_PinYin;
        private string ZSHouse_ShortPinYin;
        /// <summary>
        /// Picture flag is a stored bool, not worked out from any picture list, so it reports only
        /// what the caller last set.
        /// </summary>
        private bool ZSHouse_IsHavePicture;
        private int ZSHouse_LeaveDay;
        /// <summary>
        /// Publishing IP is free text with no format check, so IPv4 and IPv6 forms, or any other
        /// string, are kept alike.
        /// </summary>
        private string ZSHouse_PublishIP;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="House_BianHao">房源编号</param>
        /// <param name="House_Type">房源类型</param>
        /// <param name="House_CityName">所属城市</param>
        /// <param name="U_ID">发布人ID</param>
        /// <param name="U_Name">发布人姓名</param>
        /// <param name="House_Addrinfo">地址描述</param>
        /// <param name="Area_id">所属区域ID</param>
        /// <param name="House_Addressinfo">详细地址</param>
        /// <param name="House_Size1">使用面积</param>
        /// <param name="House_Size2">证书面积</param>
        /// <param name="House_HouseType">户型</param>
        /// <param name="House_InputPrice">售价</param>
        /// <param name="House_CountexPress">售价描述</param>
        /// <param name="House_RepaiDegree">装修程度</param>
        /// <param name="House_RoomNum">房室个数</param>
        /// <param name="House_OfficeNum">厅个数</param>
        /// <param name="House_WashNum">卫个数</param>
        /// <param name="House_YangTaiNum">阳台个数</param>
        /// <param name="House_Use">用途</param>
        /// <param name="House_Floor">楼层</param>
        /// <param name="House_TotalFloor">总楼层</param>
        /// <param name="House_Right">产权</param>
        /// <param name="House_BuildYear">建造年代</param>
        /// <param name="House_Forward">朝向</param>
        /// <param name="House_Feature">房源特色选项</param>
        /// <param name="House_RoomSetting">房屋设置选项</param>
        /// <param name="House_RoomFixing">房间装修选项</param>
        /// <param name="House_PouseOwnerMemo">特色标签</param>
        /// <param name="House_Structure">户型结构</param>
        /// <param name="House_ExternalWall">外墙材料</param>
        /// <param name="House_StopCar">车位情况</param>
        /// <param name="House_CellCount">楼栋数</param>
        /// <param name="House_ServicePrice">物业费</param>
        /// <param name="House_ServiceexPress">物业费描述</param>
        /// <param name="House_CloseArea">所属商圈</param>
        /// <param name="House_Chamber">所属小区</param>
        /// <param name="House_School">所属学校</param>
        /// <param name="House_Garden">所属公园</param>
        /// <param name="House_Piazza">所属广场</param>
        /// <param name="House_Buslineinfo">交通情况</param>
        /// <param name="House_YiLiao">周边医疗情况</param>
        /// <param name="House_CertID">产权证号</param>
        /// <param name="House_ReleaseDay">发布天数</param>
        /// <param name="House_PinYin">小写拼音</param>
        /// <param name="House_ShortPinYin">拼音缩写</param>
        /// <param name="House_IsHavePicture">是否有图片</param>
        /// <param name="House_LeaveDay">剩余天数</param>
        /// <param name="House_PublishIP">发布IP</param>
        public FBGeRenChuShou(string House_BianHao, string House_Type, string House_CityName, int U_ID, string U_Name, string House_Addrinfo, int Area_id, string House_Addressinfo, float House_Size1, float House_Size2, string House_HouseType, decimal House_InputPrice, string House_CountexPress, string House_RepaiDegree, int House_RoomNum, int House_OfficeNum, int House_WashNum, int House_YangTaiNum, string House_Use, int House_Floor, int House_TotalFloor, string House_Right, int House_BuildYear, string House_Forward, string House_Feature, string House_RoomSetting, string House_RoomFixing, string House_PouseOwnerMemo, string House_Structure, string House_ExternalWall, string House_StopCar, int House_CellCount, float House_ServicePrice, string House_ServiceexPress, string House_CloseArea, string House_Chamber, string House_School, string House_Garden, string House_Piazza, string House_Buslineinfo, string House_YiLiao, string House_CertID, int House_ReleaseDay, string House_PinYin, string House_ShortPinYin, bool House_IsHavePicture, int House_LeaveDay, string House_PublishIP)
        {
            // Arguments are copied strictly by position in the order the parameters are declared;
            // because many neighbouring parameters share the type string, swapping two of them at
            // the call site still compiles and puts each value in the wrong field.
            this.ZSHouse_BianHao = House_BianHao;
            this.ZSHouse_Type = House_Type;
            this.ZSHouse_CityName = House_CityName;
            // U_ID is an int copied by value, so later changes to the caller's variable do not
            // reach this object.
            this.ZSU_ID = U_ID;
            this.ZSU_Name = U_Name;
            this.ZSHouse_Addrinfo = House_Addrinfo;
            this.ZSArea_id = Area_id;
            this.ZSHouse_Addressinfo = House_Addressinfo;
            // Size1 and Size2 are both float and sit next to each other, so passing them in
            // reverse order goes unnoticed by the compiler in the same way.
            this.ZSHouse_Size1 = House_Size1;
            this.ZSHouse_Size2 = House_Size2;
            this.ZSHouse_HouseType = House_HouseType;
            // Price comes in as decimal; a caller holding a double must cast it, since C# converts
            // double to decimal only explicitly.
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
            // Service fee arrives as float; a decimal value from input must be cast down, losing
            // any digits float cannot hold.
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
            // ReleaseDay and, below, LeaveDay are copied independently; nothing here relates them
            // or keeps them non-negative.
            this.ZSHouse_ReleaseDay = House_ReleaseDay;
            this.ZSHouse_PinYin = House_PinYin;
            this.ZSHouse_ShortPinYin = House_ShortPinYin;
            // A bool argument cannot be null, so the picture flag is always true or false after
            // construction, while the strings copied above may still be null.
            this.ZSHouse_IsHavePicture = House_IsHavePicture;
            this.ZSHouse_LeaveDay = House_LeaveDay;
            // After this last copy every field has been set from an argument; because this is the
            // only constructor, C# provides no parameterless one, so new FBGeRenChuShou() with no
            // arguments does not compile.
            this.ZSHouse_PublishIP = House_PublishIP;
        }

        /// <summary>
        /// 房源编号
        /// </summary>
        public string House_BianHao { get { return ZSHouse_BianHao; } set { ZSHouse_BianHao = value; } }

        /// <summary>
        /// 房源类型
        /// </summary>
        public string House_Type { get { return ZSHouse_Type; } set { ZSHouse_Type = value; } }

        /// <summary>
        /// 城市
        /// </summary>
        public string House_CityName { get { return ZSHouse_CityName; } set { ZSHouse_CityName = value; } }


        /// <summary>
        /// 发布人ID
        /// </summary>
        public int U_ID { get { return ZSU_ID; } set { ZSU_ID = value; } }

        /// <summary>
        /// 发布人姓名
        /// </summary>
        public string U_Name { get { return ZSU_Name; } set { ZSU_Name = value; } }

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
        /// 售价
        /// </summary>
        public decimal House_InputPrice { get { return ZSHouse_InputPrice; } set { ZSHouse_InputPrice = value; } }

        /// <summary>
        /// 售价描述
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
        /// 房源标题拼音缩写
        /// </summary>
        public string House_ShortPinYin { get { return ZSHouse_ShortPinYin; } set { ZSHouse_ShortPinYin = value; } }

        /// <summary>
        /// 是否有图片
        /// </summary>
        public bool House_IsHavePicture { get { return ZSHouse_IsHavePicture; } set { ZSHouse_IsHavePicture = value; } }

        /// <summary>
        /// 剩余天数
        /// </summary>
        public int House_LeaveDay { get { return ZSHouse_LeaveDay; } set { ZSHouse_LeaveDay = value; } }

        /// <summary>
        /// 发布IP
        /// </summary>
        public string House_PublishIP { get { return ZSHouse_PublishIP; } set { ZSHouse_PublishIP = value; } }
    }
}
