/*
 * Holds one record of search criteria and its publishing details as plain in-memory state. A
 * single constructor takes every value positionally and copies each one into its private field,
 * and public properties then read and overwrite those fields. Most criteria are stored as a value
 * or a min/max pair followed by one bool flag for that group. Nothing here checks ranges, nulls or
 * consistency between fields, so any rule about valid values must be enforced by whatever builds
 * or consumes the object.
 */
using System;
using System.Web.Security;
 
namespace cylaRex.Model
{
    /// <summary>
    /// Because the only declared constructor takes all 46 values, C# supplies no parameterless
    /// constructor, so every instance starts with each field set by the caller rather than left at
    /// its default.
    /// </summary>
    public class FBGeRenQiuGou
    {
        /// <summary>
        /// Identify the user the record belongs to; they are stored exactly as passed and are not
        /// tied to anything else in the class.
        /// </summary>
        private int ZSU_ID;
        private string ZSU_Name;
        /// <summary>
        /// A string key for the record, kept as given; nothing here generates it or checks that it
        /// is unique.
        /// </summary>
        private string ZSCS_BianHao;
        private string ZSCS_CityName;
        private string ZSCS_XiaoQuDZ;
        /// <summary>
        /// Flags like this one follow a criterion and are stored independently of it, so a flag can
        /// be true while its criterion is null or empty, and the class does not object.
        /// </summary>
        private bool ZSCS_SmoallAreaMust;
        /// <summary>
        /// Area is kept as an int identifier rather than a name, with its own flag on the next
        /// field.
        /// </summary>
        private int ZSArea_ID;
        private bool ZSCS_AreaMust;
        /// <summary>
        /// Size bounds are two separate ints with no ordering rule, so a record with min 120 and
        /// max 80 is stored unchanged and any range test must handle that case.
        /// </summary>
        private int ZSCS_SizeMin;
        private int ZSCS_SizeMax;
        private bool ZSCS_SizeMust;
        /// <summary>
        /// Price bounds behave like the size bounds: both are plain ints, may be negative or
        /// reversed, and share the single PriceMust flag.
        /// </summary>
        private int ZSCS_PriceMin;
        private int ZSCS_PriceMax;
        private bool ZSCS_PriceMust;
        /// <summary>
        /// These four ints form one group and are covered by the single ROMust flag that follows
        /// them, not by one flag each.
        /// </summary>
        private int ZSCS_RoomNum1;
        private int ZSCS_RoomOffice1;
        private int ZSCS_RoomNum2;
        private int ZSCS_RoomOffice2;
        private bool ZSCS_ROMust;
        /// <summary>
        /// House type and use are free strings, each with its own flag, so matching on them depends
        /// on the exact text the caller stores.
        /// </summary>
        private string ZSCS_HouseType;
        private bool ZSCS_HouseTypeMust;
        private string ZSCS_Use;
        private bool ZSCS_HouseUseMust;
        /// <summary>
        /// Floor bounds are unvalidated ints like size and price; a record asking for floors 3 to 3
        /// and one asking for 10 to 2 are both accepted.
        /// </summary>
        private int ZSCS_FloorMin;
        private int ZSCS_FloorMax;
        private bool ZSCS_FloorMust;
        private string ZSCS_Forward;
        private bool ZSCS_ForwardMust;
        private string ZSCS_RepairDegree;
        private bool ZSCS_RepairDegreeMust;
        private string ZSCS_Right;
        private bool ZSCS_RightMust;
        /// <summary>
        /// Five nearby-facility strings share one flag, NearMust, so the class cannot mark one
        /// facility as required while leaving the others optional.
        /// </summary>
        private string ZSCS_NearSchool;
        private string ZSCS_NearPark;
        private string ZSCS_NearGround;
        private string ZSCS_NearBus;
        private string ZSCS_NearStreet;
        private bool ZSCS_NearMust;
        /// <summary>
        /// The year is an int with its own flag; no calendar or range check applies, so 0 is stored
        /// like any other value.
        /// </summary>
        private int ZSCS_BuildYear;
        private bool ZSCS_BuildYearMust;
        /// <summary>
        /// The fields from here to the end carry no matching flag and are stored only as
        /// descriptive or publishing data.
        /// </summary>
        private string ZSCS_Other;
        /// <summary>
        /// Kept as an int count; nothing in the class derives it from a date or limits it to
        /// positive values.
        /// </summary>
        private int ZSCS_PublishDay;
        /// <summary>
        /// Two separate strings; neither is computed from another field, so the caller must fill
        /// both and keep them in step.
        /// </summary>
        private string ZSCS_PinYin;
        private string ZSCS_ShortPinYin;
        private string ZSCS_Type;
        /// <summary>
        /// The address is a plain string with no parsing, so any text, including null, is stored as
        /// given.
        /// </summary>
        private string ZSCS_PublisIP;

        /// <summary>
        /// 根据参数取得个人求购/配置数据
        /// </summary>
        /// <param name="U_ID">用户ID</param>
        /// <param name="U_Name">用户名称</param>
        /// <param name="CS_BianHao">求购编号</param>
        /// <param name="CS_CityName">城市名称</param>
        /// <param name="CS_XiaoQuDZ">小区地址</param>
        /// <param name="CS_SmoallAreaMust">小区必选项</param>
        /// <param name="Area_ID">区域编号</param>
        /// <param name="CS_AreaMust">区域必选项</param>
        /// <param name="CS_SizeMin">面积下限</param>
        /// <param name="CS_SizeMax">面积上限</param>
        /// <param name="CS_SizeMust">面积必选项</param>
        /// <param name="CS_PriceMin">预算下线</param>
        /// <param name="CS_PriceMax">预算上线</param>
        /// <param name="CS_PriceMust">预算必选项</param>
        /// <param name="CS_RoomNum1">房型居室数（室）</param>
        /// <param name="CS_RoomOffice1">房型居室数（厅）</param>
        /// <param name="CS_RoomNum2">房型卫生数（室）</param>
        /// <param name="CS_RoomOffice2">房型卫生数（厅）</param>
        public FBGeRenQiuGou(int U_ID, string U_Name, string CS_BianHao, string CS_CityName, string CS_XiaoQuDZ, bool CS_SmoallAreaMust, int Area_ID,
            bool CS_AreaMust, int CS_SizeMin, int CS_SizeMax, bool CS_SizeMust, int CS_PriceMin, int CS_PriceMax, bool CS_PriceMust,
            int CS_RoomNum1, int CS_RoomOffice1, int CS_RoomNum2, int CS_RoomOffice2, bool CS_ROMust, string CS_HouseType, bool CS_HouseTypeMust,
            string CS_Use, bool CS_HouseUseMust, int CS_FloorMin, int CS_FloorMax, bool CS_FloorMust, string CS_Forward, bool CS_ForwardMust,
            string CS_RepairDegree, bool CS_RepairDegreeMust, string CS_Right, bool CS_RightMust, string CS_NearSchool, string CS_NearPark,
            string CS_NearGround, string CS_NearBus, string CS_NearStreet, bool CS_NearMust, int CS_BuildYear, bool CS_BuildYearMust,
            string CS_Other, int CS_PublishDay, string CS_PinYin, string CS_ShortPinYin, string CS_Type, String CS_PublisIP)
        {

            // Each assignment copies the parameter of the same position, and the parameter list
            // has long runs of same-typed values, so swapping two adjacent ints such as CS_SizeMin
            // and CS_SizeMax still compiles and silently stores the bounds reversed.
            this.ZSU_ID = U_ID;
            this.ZSU_Name = U_Name;
            this.ZSCS_BianHao = CS_BianHao;
            this.ZSCS_CityName = CS_CityName;
            this.ZSCS_XiaoQuDZ = CS_XiaoQuDZ;
            this.ZSCS_SmoallAreaMust = CS_SmoallAreaMust;
            this.ZSArea_ID = Area_ID;
            this.ZSCS_AreaMust = CS_AreaMust;
            this.ZSCS_SizeMin = CS_SizeMin;
            this.ZSCS_SizeMax = CS_SizeMax;
            this.ZSCS_SizeMust = CS_SizeMust;
            this.ZSCS_PriceMin = CS_PriceMin;
            this.ZSCS_PriceMax = CS_PriceMax;
            this.ZSCS_PriceMust = CS_PriceMust;
            this.ZSCS_RoomNum1 = CS_RoomNum1;
            this.ZSCS_RoomOffice1 = CS_RoomOffice1;
            this.ZSCS_RoomNum2 = CS_RoomNum2;
            this.ZSCS_RoomOffice2 = CS_RoomOffice2;
            this.ZSCS_ROMust = CS_ROMust;
            this.ZSCS_HouseType = CS_HouseType;
            this.ZSCS_HouseTypeMust = CS_HouseTypeMust;
            this.ZSCS_Use = CS_Use;
            this.ZSCS_HouseUseMust = CS_HouseUseMust;
            this.ZSCS_FloorMin = CS_FloorMin;
            this.ZSCS_FloorMax = CS_FloorMax;
            this.ZSCS_FloorMust = CS_FloorMust;
            this.ZSCS_Forward = CS_Forward;
            this.ZSCS_ForwardMust = CS_ForwardMust;
            this.ZSCS_RepairDegree = CS_RepairDegree;
            this.ZSCS_RepairDegreeMust = CS_RepairDegreeMust;
            this.ZSCS_Right = CS_Right;
            this.ZSCS_RightMust = CS_RightMust;
            this.ZSCS_NearSchool = CS_NearSchool;
            this.ZSCS_NearPark = CS_NearPark;
            this.ZSCS_NearGround = CS_NearGround;
            this.ZSCS_NearBus = CS_NearBus;
            this.ZSCS_NearStreet = CS_NearStreet;
            this.ZSCS_NearMust = CS_NearMust;
            this.ZSCS_BuildYear = CS_BuildYear;
            this.ZSCS_BuildYearMust = CS_BuildYearMust;
            this.ZSCS_Other = CS_Other;
            this.ZSCS_PublishDay = CS_PublishDay;
            this.ZSCS_PinYin = CS_PinYin;
            this.ZSCS_ShortPinYin = CS_ShortPinYin;
            this.ZSCS_Type = CS_Type;
            // The IP parameter is declared as System.String rather than string; both name the same
            // type, so the assignment is an ordinary string copy.
            this.ZSCS_PublisIP = CS_PublisIP;
        }

        #region Getter/Setter方法

        /// <summary>
        /// 取得用户ID
        /// </summary>
        public int U_ID
        {
            // Getter and setter pass the value straight through; later code can change the owner
            // id after construction with no check.
            get { return this.ZSU_ID;}
            set { this.ZSU_ID=value; }
        }

        public string U_Name
        {
            get { return this.ZSU_Name; }
            set { this.ZSU_Name = value;}
        }

        public string CS_BianHao
        {
            get { return this.ZSCS_BianHao; }
            set { this.ZSCS_BianHao= value; }
        }

        public string CS_CityName
        {
            get { return this.ZSCS_CityName; }
            set { this.ZSCS_CityName = value; }
        }

        public string CS_XiaoQuDZ
        {
            get { return this.ZSCS_XiaoQuDZ; }
            set { this.ZSCS_XiaoQuDZ = value; }
        }

        public bool CS_SmoallAreaMust
        {
            get { return this.ZSCS_SmoallAreaMust; }
            set { this.ZSCS_SmoallAreaMust = value; }
        }

        /// <summary>
        /// Setting Area_ID alone leaves CS_AreaMust untouched; the two must be updated together by
        /// the caller if they are meant to agree.
        /// </summary>
        public int Area_ID
        {
            get { return this.ZSArea_ID; }
            set{this.ZSArea_ID=value;}
        }

        public bool CS_AreaMust
        {
            get { return this.ZSCS_AreaMust; }
            set { this.ZSCS_AreaMust = value; }
        }

        /// <summary>
        /// Each bound has its own setter, so updating min then max passes through an intermediate
        /// state where min may exceed max.
        /// </summary>
        public int CS_SizeMin
        {
            get { return this.ZSCS_SizeMin; }
            set { this.ZSCS_SizeMin = value; }
        }

        public int CS_SizeMax
        {
            get { return this.ZSCS_SizeMax; }
            set { this.ZSCS_SizeMax = value; }
        }

        public bool CS_SizeMust
        {
            get { return this.ZSCS_SizeMust; }
            set { this.ZSCS_SizeMust = value; }
        }

        public int CS_PriceMin
        {
            get { return this.ZSCS_PriceMin; }
            set { this.ZSCS_PriceMin = value; }
        }

        public int CS_PriceMax
        {
            get { return this.ZSCS_PriceMax; }
            set { this.ZSCS_PriceMax = value; }
        }

        public bool CS_PriceMust
        {
            get { return this.ZSCS_PriceMust; }
            set { this.ZSCS_PriceMust = value; }
        }

        /// <summary>
        /// Setting any one room count leaves the other three and CS_ROMust as they were.
        /// </summary>
        public int CS_RoomNum1
        {
            get { return this.ZSCS_RoomNum1; }
            set { this.ZSCS_RoomNum1 = value; }
        }

        public int CS_RoomOffice1
        {
            get { return this.ZSCS_RoomOffice1; }
            set { this.ZSCS_RoomOffice1 = value; }
        }

        public int CS_RoomNum2
        {
            get { return this.ZSCS_RoomNum2; }
            set { this.ZSCS_RoomNum2 = value; }
        }

        public int CS_RoomOffice2
        {
            get { return this.ZSCS_RoomOffice2; }
            set { this.ZSCS_RoomOffice2 = value; }
        }

        public bool CS_ROMust
        {
            get { return this.ZSCS_ROMust; }
            set { this.ZSCS_ROMust = value; }
        }

        public string CS_HouseType
        {
            get { return this.ZSCS_HouseType; }
            set { this.ZSCS_HouseType = value; }
        }

        public bool CS_HouseTypeMust
        {
            // These accessors reach the field without the this prefix; the behaviour is the same
            // as in the properties above.
            get { return ZSCS_HouseTypeMust; }
            set { ZSCS_HouseTypeMust = value; }
        }

        public string CS_Use
        {
            get { return ZSCS_Use; }
            set { ZSCS_Use = value; }
        }

        public bool CS_HouseUseMust
        {
            get { return ZSCS_HouseUseMust; }
            set { ZSCS_HouseUseMust = value; }
        }

        public int CS_FloorMin
        {
            get { return this.ZSCS_FloorMin; }
            set { ZSCS_FloorMin=value; }
        }

        public int CS_FloorMax
        {
            get { return this.ZSCS_FloorMax; }
            set { ZSCS_FloorMax=value; }
        }

        public bool CS_FloorMust
        {
            get { return this.ZSCS_FloorMust; }
            set { ZSCS_FloorMust=value; }
        }

        public string CS_Forward
        {
            get { return this.ZSCS_Forward; }
            set { ZSCS_Forward=value; }
        }

        public bool CS_ForwardMust
        {
            get { return this.ZSCS_ForwardMust; }
            set { ZSCS_ForwardMust=value; }
        }

        public string CS_RepairDegree
        {
            get { return this.ZSCS_RepairDegree; }
            set { ZSCS_RepairDegree=value; }
        }

        public bool CS_RepairDegreeMust
        {
            get { return this.ZSCS_RepairDegreeMust; }
            set { ZSCS_RepairDegreeMust=value; }
        }

        public string CS_Right
        {
            get { return this.ZSCS_Right; }
            set { ZSCS_Right=value; }
        }

        public bool CS_RightMust
        {
            get { return this.ZSCS_RightMust; }
            set { ZSCS_RightMust=value; }
        }

        public string CS_NearSchool
        {
            get { return this.ZSCS_NearSchool; }
            set { ZSCS_NearSchool=value; }
        }

        public string CS_NearPark
        {
            get { return this.ZSCS_NearPark; }
            set { this.ZSCS_NearPark=value; }
        }

        public string CS_NearGround
        {
            get { return this.ZSCS_NearGround; }
            set { this.ZSCS_NearGround=value; }
        }

        public string CS_NearBus
        {
            get { return this.ZSCS_NearBus; }
            set { this.ZSCS_NearBus=value; }
        }

        /// <summary>
        /// From here the properties are written on one line but still only read or write their
        /// backing field.
        /// </summary>
        public string CS_NearStreet { get { return this.ZSCS_NearStreet; } set { this.ZSCS_NearStreet=value; } }

        public bool CS_NearMust { get { return this.ZSCS_NearMust; } set { this.ZSCS_NearMust=value; } }

        public int CS_BuildYear { get { return this.ZSCS_BuildYear; } set { this.ZSCS_BuildYear=value; } }

        public bool CS_BuildYearMust { get { return this.ZSCS_BuildYearMust; } set { this.ZSCS_BuildYearMust=value; } }

        public string CS_Other { get { return this.ZSCS_Other; } set { this.ZSCS_Other=value; } }

        public int CS_PublishDay { get { return this.ZSCS_PublishDay; } set { this.ZSCS_PublishDay=value; } }

        public string CS_PinYin { get { return this.ZSCS_PinYin; } set { this.ZSCS_PinYin=value; } }

        public string CS_ShortPinYin { get { return this.ZSCS_ShortPinYin; } set { this.ZSCS_ShortPinYin=value; } }

        public string CS_Type { get { return this.ZSCS_Type; } set { this.ZSCS_Type=value; } }

        /// <summary>
        /// Like every other setter, this accepts null or empty text without complaint.
        /// </summary>
        public string CS_PublisIP { get { return this.ZSCS_PublisIP; } set { this.ZSCS_PublisIP=value; } }

        #endregion Getter/Setter方法

        }
}
