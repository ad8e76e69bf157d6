/*
 * Carries a second flat record that repeats the listing fields of FBGeRenQiuZu without the user
 * id, city name, user name and IP, and adds a last-modify time and a modify count, for 47 fields
 * in all. As there, one constructor fills every field from positional arguments. Each public
 * property is a bare read/write over its field with no validation or side effects. The System
 * import is needed here for DateTime, which the other record does not use.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;
namespace cylaRex.Model {
	public class XGGeRenQiuZu {
		/// <summary>
		/// TE_BianHao comes first here rather than after a user id, city and name, so argument
		/// lists built for FBGeRenQiuZu cannot be passed across unchanged: every position from
		/// TE_BianHao onward shifts by three.
		/// </summary>
		private string ZSTE_BianHao;
		private string ZSTE_SmallArea;
		private bool ZSTE_SmallAreaMust;
		private int ZSArea_ID;
		private bool ZSArea_IDMust;
		private string ZSTE_HouseType;
		private bool ZSTE_IDMust;
		private int ZSTE_HouseHoldA;
		private int ZSTE_HouseOfficeA;
		private int ZSTE_HouseHoldB;
		private int ZSTE_HouseOfficeB;
		private bool ZSTE_HOMust;
		private int ZSTE_SizeMin;
		private int ZSTE_SizeMax;
		private bool ZSTE_SizeMust;
		private int ZSTE_FloorMin;
		private int ZSTE_FloorMax;
		private bool ZSTE_FloorMust;
		private string ZSTE_HouseUse;
		private bool ZSTE_HouseUseMust;
		private string ZSTE_HouseFoward;
		private bool ZSTE_ForwardMust;
		private string ZSTE_RepairDegree;
		private bool ZSTE_RepairDegreeMust;
		private string ZSTE_Infrastructure;
		private string ZSTE_HouseInfrastructure;
		private bool ZSTE_InfrastructureMust;
		private bool ZSTE_HouseInfrastructureMust;
		private int ZSTE_HireMin;
		private int ZSTE_HireMax;
		private bool ZSTE_HirePriceMust;
		private int ZSTE_Validity;
		private string ZSTE_HireMinNum;
		private string ZSTE_Method;
		private string ZSTE_HireContent;
		private string ZSTE_School;
		private string ZSTE_Park;
		private string ZSTE_Ground;
		private string ZSTE_Bus;
		private string ZSTE_Street;
		private string ZSTE_PinYin;
		private string ZSTE_ShortPinYin;
		/// <summary>
		/// Declared before TE_Type and TE_IsHeZu, but the constructor takes the modify time and
		/// count as its last two parameters, so field order and argument order differ here.
		/// </summary>
		private DateTime ZSTE_LastModifyTime;
		/// <summary>
		/// Nothing in this class increments the count, so a changed record only shows a higher
		/// count if the caller passes or sets one.
		/// </summary>
		private int ZSTE_ModifyNum;
		private string ZSTE_Type;
		private string ZSTE_IsHeZu;
		private bool ZSTE_IsHavePicture;
		/// <summary>
		/// Argument order matches the field list up to TE_ShortPinYin, then takes TE_Type,
		/// TE_IsHeZu and TE_IsHavePicture before the DateTime and int at the end. A swap of those
		/// last two fails to compile because their types differ. The twelve-string run from
		/// TE_HireMinNum to TE_IsHeZu, however, still accepts misplaced text silently.
		/// </summary>
		public XGGeRenQiuZu(string TE_BianHao,string TE_SmallArea,bool TE_SmallAreaMust,int Area_ID,bool Area_IDMust,string TE_HouseType,bool TE_IDMust,int TE_HouseHoldA,int TE_HouseOfficeA,int TE_HouseHoldB,int TE_HouseOfficeB,bool TE_HOMust,int TE_SizeMin,int TE_SizeMax,bool TE_SizeMust,int TE_FloorMin,int TE_FloorMax,bool TE_FloorMust,string TE_HouseUse,bool TE_HouseUseMust,string TE_HouseFoward,bool TE_ForwardMust,string TE_RepairDegree,bool TE_RepairDegreeMust,string TE_Infrastructure,string TE_HouseInfrastructure,bool TE_InfrastructureMust,bool TE_HouseInfrastructureMust,int TE_HireMin,int TE_HireMax,bool TE_HirePriceMust,int TE_Validity,string TE_HireMinNum,string TE_Method,string TE_HireContent,string TE_School,string TE_Park,string TE_Ground,string TE_Bus,string TE_Street,string TE_PinYin,string TE_ShortPinYin,string TE_Type,string TE_IsHeZu,bool TE_IsHavePicture,DateTime TE_LastModifyTime,int TE_ModifyNum) {
			ZSTE_BianHao=TE_BianHao;
			ZSTE_SmallArea=TE_SmallArea;
			ZSTE_SmallAreaMust=TE_SmallAreaMust;
			ZSArea_ID=Area_ID;
			ZSArea_IDMust=Area_IDMust;
			ZSTE_HouseType=TE_HouseType;
			ZSTE_IDMust=TE_IDMust;
			ZSTE_HouseHoldA=TE_HouseHoldA;
			ZSTE_HouseOfficeA=TE_HouseOfficeA;
			ZSTE_HouseHoldB=TE_HouseHoldB;
			ZSTE_HouseOfficeB=TE_HouseOfficeB;
			ZSTE_HOMust=TE_HOMust;
			ZSTE_SizeMin=TE_SizeMin;
			ZSTE_SizeMax=TE_SizeMax;
			ZSTE_SizeMust=TE_SizeMust;
			ZSTE_FloorMin=TE_FloorMin;
			ZSTE_FloorMax=TE_FloorMax;
			ZSTE_FloorMust=TE_FloorMust;
			ZSTE_HouseUse=TE_HouseUse;
			ZSTE_HouseUseMust=TE_HouseUseMust;
			ZSTE_HouseFoward=TE_HouseFoward;
			ZSTE_ForwardMust=TE_ForwardMust;
			ZSTE_RepairDegree=TE_RepairDegree;
			ZSTE_RepairDegreeMust=TE_RepairDegreeMust;
			ZSTE_Infrastructure=TE_Infrastructure;
			ZSTE_HouseInfrastructure=TE_HouseInfrastructure;
			ZSTE_InfrastructureMust=TE_InfrastructureMust;
			ZSTE_HouseInfrastructureMust=TE_HouseInfrastructureMust;
			ZSTE_HireMin=TE_HireMin;
			ZSTE_HireMax=TE_HireMax;
			ZSTE_HirePriceMust=TE_HirePriceMust;
			ZSTE_Validity=TE_Validity;
			ZSTE_HireMinNum=TE_HireMinNum;
			ZSTE_Method=TE_Method;
			ZSTE_HireContent=TE_HireContent;
			ZSTE_School=TE_School;
			ZSTE_Park=TE_Park;
			ZSTE_Ground=TE_Ground;
			ZSTE_Bus=TE_Bus;
			ZSTE_Street=TE_Street;
			ZSTE_PinYin=TE_PinYin;
			ZSTE_ShortPinYin=TE_ShortPinYin;
			ZSTE_Type=TE_Type;
			ZSTE_IsHeZu=TE_IsHeZu;
			ZSTE_IsHavePicture=TE_IsHavePicture;
			// Every field is set before the constructor returns, so TE_LastModifyTime only reads
			// as DateTime.MinValue if the caller passed that value.
			ZSTE_LastModifyTime=TE_LastModifyTime;
			ZSTE_ModifyNum=TE_ModifyNum;
		}
		/// <summary>
		/// Getters and setters here assign and return their fields directly, so changing one, such
		/// as TE_SmallArea, leaves its Must flag and the PinYin fields as they were.
		/// </summary>
		public string TE_BianHao {
			get {
				return ZSTE_BianHao;
			}
			set {
					ZSTE_BianHao=value;
			}
		}
		public string TE_SmallArea {
			get {
				return ZSTE_SmallArea;
			}
			set {
					ZSTE_SmallArea=value;
			}
		}
		public bool TE_SmallAreaMust {
			get {
				return ZSTE_SmallAreaMust;
			}
			set {
					ZSTE_SmallAreaMust=value;
			}
		}
		/// <summary>
		/// Area_ID and Area_IDMust are separate values, and a flag set to true alongside an id of
		/// zero is accepted.
		/// </summary>
		public int Area_ID {
			get {
				return ZSArea_ID;
			}
			set {
					ZSArea_ID=value;
			}
		}
		public bool Area_IDMust {
			get {
				return ZSArea_IDMust;
			}
			set {
					ZSArea_IDMust=value;
			}
		}
		public string TE_HouseType {
			get {
				return ZSTE_HouseType;
			}
			set {
					ZSTE_HouseType=value;
			}
		}
		public bool TE_IDMust {
			get {
				return ZSTE_IDMust;
			}
			set {
					ZSTE_IDMust=value;
			}
		}
		public int TE_HouseHoldA {
			get {
				return ZSTE_HouseHoldA;
			}
			set {
					ZSTE_HouseHoldA=value;
			}
		}
		public int TE_HouseOfficeA {
			get {
				return ZSTE_HouseOfficeA;
			}
			set {
					ZSTE_HouseOfficeA=value;
			}
		}
		public int TE_HouseHoldB {
			get {
				return ZSTE_HouseHoldB;
			}
			set {
					ZSTE_HouseHoldB=value;
			}
		}
		public int TE_HouseOfficeB {
			get {
				return ZSTE_HouseOfficeB;
			}
			set {
					ZSTE_HouseOfficeB=value;
			}
		}
		public bool TE_HOMust {
			get {
				return ZSTE_HOMust;
			}
			set {
					ZSTE_HOMust=value;
			}
		}
		/// <summary>
		/// Size and floor bounds are stored independently, so setting TE_SizeMax to 40 while
		/// TE_SizeMin holds 60 leaves an empty range that this class does not reject.
		/// </summary>
		public int TE_SizeMin {
			get {
				return ZSTE_SizeMin;
			}
			set {
					ZSTE_SizeMin=value;
			}
		}
		public int TE_SizeMax {
			get {
				return ZSTE_SizeMax;
			}
			set {
					ZSTE_SizeMax=value;
			}
		}
		public bool TE_SizeMust {
			get {
				return ZSTE_SizeMust;
			}
			set {
					ZSTE_SizeMust=value;
			}
		}
		public int TE_FloorMin {
			get {
				return ZSTE_FloorMin;
			}
			set {
					ZSTE_FloorMin=value;
			}
		}
		public int TE_FloorMax {
			get {
				return ZSTE_FloorMax;
			}
			set {
					ZSTE_FloorMax=value;
			}
		}
		public bool TE_FloorMust {
			get {
				return ZSTE_FloorMust;
			}
			set {
					ZSTE_FloorMust=value;
			}
		}
		public string TE_HouseUse {
			get {
				return ZSTE_HouseUse;
			}
			set {
					ZSTE_HouseUse=value;
			}
		}
		public bool TE_HouseUseMust {
			get {
				return ZSTE_HouseUseMust;
			}
			set {
					ZSTE_HouseUseMust=value;
			}
		}
		public string TE_HouseFoward {
			get {
				return ZSTE_HouseFoward;
			}
			set {
					ZSTE_HouseFoward=value;
			}
		}
		public bool TE_ForwardMust {
			get {
				return ZSTE_ForwardMust;
			}
			set {
					ZSTE_ForwardMust=value;
			}
		}
		public string TE_RepairDegree {
			get {
				return ZSTE_RepairDegree;
			}
			set {
					ZSTE_RepairDegree=value;
			}
		}
		public bool TE_RepairDegreeMust {
			get {
				return ZSTE_RepairDegreeMust;
			}
			set {
					ZSTE_RepairDegreeMust=value;
			}
		}
		public string TE_Infrastructure {
			get {
				return ZSTE_Infrastructure;
			}
			set {
					ZSTE_Infrastructure=value;
			}
		}
		public string TE_HouseInfrastructure {
			get {
				return ZSTE_HouseInfrastructure;
			}
			set {
					ZSTE_HouseInfrastructure=value;
			}
		}
		public bool TE_InfrastructureMust {
			get {
				return ZSTE_InfrastructureMust;
			}
			set {
					ZSTE_InfrastructureMust=value;
			}
		}
		public bool TE_HouseInfrastructureMust {
			get {
				return ZSTE_HouseInfrastructureMust;
			}
			set {
					ZSTE_HouseInfrastructureMust=value;
			}
		}
		public int TE_HireMin {
			get {
				return ZSTE_HireMin;
			}
			set {
					ZSTE_HireMin=value;
			}
		}
		/// <summary>
		/// TE_HireMax accepts any int, including values below TE_HireMin or negative ones, because
		/// the pair is never compared here.
		/// </summary>
		public int TE_HireMax {
			get {
				return ZSTE_HireMax;
			}
			set {
					ZSTE_HireMax=value;
			}
		}
		public bool TE_HirePriceMust {
			get {
				return ZSTE_HirePriceMust;
			}
			set {
					ZSTE_HirePriceMust=value;
			}
		}
		public int TE_Validity {
			get {
				return ZSTE_Validity;
			}
			set {
					ZSTE_Validity=value;
			}
		}
		public string TE_HireMinNum {
			get {
				return ZSTE_HireMinNum;
			}
			set {
					ZSTE_HireMinNum=value;
			}
		}
		public string TE_Method {
			get {
				return ZSTE_Method;
			}
			set {
					ZSTE_Method=value;
			}
		}
		public string TE_HireContent {
			get {
				return ZSTE_HireContent;
			}
			set {
					ZSTE_HireContent=value;
			}
		}
		public string TE_School {
			get {
				return ZSTE_School;
			}
			set {
					ZSTE_School=value;
			}
		}
		public string TE_Park {
			get {
				return ZSTE_Park;
			}
			set {
					ZSTE_Park=value;
			}
		}
		public string TE_Ground {
			get {
				return ZSTE_Ground;
			}
			set {
					ZSTE_Ground=value;
			}
		}
		public string TE_Bus {
			get {
				return ZSTE_Bus;
			}
			set {
					ZSTE_Bus=value;
			}
		}
		public string TE_Street {
			get {
				return ZSTE_Street;
			}
			set {
					ZSTE_Street=value;
			}
		}
		public string TE_PinYin {
			get {
				return ZSTE_PinYin;
			}
			set {
					ZSTE_PinYin=value;
			}
		}
		public string TE_ShortPinYin {
			get {
				return ZSTE_ShortPinYin;
			}
			set {
					ZSTE_ShortPinYin=value;
			}
		}
		/// <summary>
		/// TE_Type and TE_IsHeZu are strings that this class maps to no fixed set, so any text,
		/// empty or null, round-trips unchanged.
		/// </summary>
		public string TE_Type {
			get {
				return ZSTE_Type;
			}
			set {
					ZSTE_Type=value;
			}
		}
		public string TE_IsHeZu {
			get {
				return ZSTE_IsHeZu;
			}
			set {
					ZSTE_IsHeZu=value;
			}
		}
		public bool TE_IsHavePicture {
			get {
				return ZSTE_IsHavePicture;
			}
			set {
					ZSTE_IsHavePicture=value;
			}
		}
		/// <summary>
		/// DateTime is a value type, so this property never returns null. The setter does no
		/// conversion, so the value keeps whatever Kind the caller gave it.
		/// </summary>
		public DateTime TE_LastModifyTime {
			get {
				return ZSTE_LastModifyTime;
			}
			set {
					ZSTE_LastModifyTime=value;
			}
		}
		/// <summary>
		/// The count can be set to any int, including a lower or negative number, so keeping it
		/// rising is left to the code that sets it.
		/// </summary>
		public int TE_ModifyNum {
			get {
				return ZSTE_ModifyNum;
			}
			set {
					ZSTE_ModifyNum=value;
			}
		}
	}
}
