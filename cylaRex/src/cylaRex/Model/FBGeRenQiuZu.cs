/*
 * Holds one record as a flat set of 49 values, each exposed through a public get/set property that
 * reads or writes its field directly, with no checks, conversions or side effects. The only
 * constructor takes every value as a positional argument and copies each one across, so an
 * instance is fully populated from the moment it exists and no partial instance can be built. Many
 * values come in pairs of a setting and a bool flag ending in Must, and several ints form min/max
 * ranges. None of these relations is enforced here, so readers get back exactly what the caller
 * supplied.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;
namespace cylaRex.Model {
	public class FBGeRenQiuZu {
		/// <summary>
		/// Each field is written by the constructor and afterwards only through the property of the
		/// same name without the ZS prefix, so a property and its field always hold the same value.
		/// </summary>
		private int ZSU_ID;
		private string ZSTE_CityName;
		private string ZSU_Name;
		private string ZSTE_BianHao;
		private string ZSTE_SmallArea;
		/// <summary>
		/// Bool fields ending in Must sit beside the value they are named after, as TE_SmallArea
		/// and TE_SmallAreaMust do. The class never reads a flag to decide anything, so setting a
		/// flag to true does not require its value to be non-null or non-zero.
		/// </summary>
		private bool ZSTE_SmallAreaMust;
		private int ZSArea_ID;
		private bool ZSArea_IDMust;
		private string ZSTE_HouseType;
		/// <summary>
		/// TE_IDMust follows TE_HouseType in both field and constructor order, while the area id
		/// has its own flag ZSArea_IDMust. Keep the two apart when passing arguments, because both
		/// are bool and a swap still compiles.
		/// </summary>
		private bool ZSTE_IDMust;
		/// <summary>
		/// The four house counts are plain ints with one shared flag, ZSTE_HOMust, after them; zero
		/// or negative values are stored unchanged.
		/// </summary>
		private int ZSTE_HouseHoldA;
		private int ZSTE_HouseOfficeA;
		private int ZSTE_HouseHoldB;
		private int ZSTE_HouseOfficeB;
		private bool ZSTE_HOMust;
		/// <summary>
		/// SizeMin/SizeMax, FloorMin/FloorMax and HireMin/HireMax are stored as given. A minimum
		/// above its maximum, such as SizeMin 80 with SizeMax 60, is kept as 80 and 60, so any
		/// range test must be done by whoever reads them.
		/// </summary>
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
		/// <summary>
		/// The hire bounds are ints, so a fractional amount has to be rounded before it reaches the
		/// constructor.
		/// </summary>
		private int ZSTE_HireMin;
		private int ZSTE_HireMax;
		private bool ZSTE_HirePriceMust;
		/// <summary>
		/// TE_Validity is an int while TE_HireMinNum beside it is a string, so the two share no
		/// format. No parsing happens in this class, and a null string is kept as null.
		/// </summary>
		private int ZSTE_Validity;
		private string ZSTE_HireMinNum;
		private string ZSTE_Method;
		private string ZSTE_HireContent;
		private string ZSTE_School;
		private string ZSTE_Park;
		private string ZSTE_Ground;
		private string ZSTE_Bus;
		private string ZSTE_Street;
		/// <summary>
		/// The two PinYin strings are independent values; nothing here computes them from
		/// TE_SmallArea or any other field, so a caller that changes a text field must update them
		/// itself if they are meant to match.
		/// </summary>
		private string ZSTE_PinYin;
		private string ZSTE_ShortPinYin;
		private string ZSTE_IP;
		private string ZSTE_Type;
		/// <summary>
		/// TE_IsHeZu is a string while TE_IsHavePicture is a bool despite the shared Is prefix, so
		/// pass text for the first and true/false for the second.
		/// </summary>
		private string ZSTE_IsHeZu;
		private bool ZSTE_IsHavePicture;
		/// <summary>
		/// Parameters follow the field declaration order one for one, each named as its field
		/// without the ZS prefix (U_ID goes to ZSU_ID). TE_HireMinNum through TE_IsHeZu are
		/// thirteen consecutive strings, so an argument placed one slot off compiles and silently
		/// lands in the neighbouring field; named arguments avoid that.
		/// </summary>
		public FBGeRenQiuZu(int U_ID,string TE_CityName,string U_Name,string TE_BianHao,string TE_SmallArea,bool TE_SmallAreaMust,int Area_ID,bool Area_IDMust,string TE_HouseType,bool TE_IDMust,int TE_HouseHoldA,int TE_HouseOfficeA,int TE_HouseHoldB,int TE_HouseOfficeB,bool TE_HOMust,int TE_SizeMin,int TE_SizeMax,bool TE_SizeMust,int TE_FloorMin,int TE_FloorMax,bool TE_FloorMust,string TE_HouseUse,bool TE_HouseUseMust,string TE_HouseFoward,bool TE_ForwardMust,string TE_RepairDegree,bool TE_RepairDegreeMust,string TE_Infrastructure,string TE_HouseInfrastructure,bool TE_InfrastructureMust,bool TE_HouseInfrastructureMust,int TE_HireMin,int TE_HireMax,bool TE_HirePriceMust,int TE_Validity,string TE_HireMinNum,string TE_Method,string TE_HireContent,string TE_School,string TE_Park,string TE_Ground,string TE_Bus,string TE_Street,string TE_PinYin,string TE_ShortPinYin,string TE_IP,string TE_Type,string TE_IsHeZu,bool TE_IsHavePicture) {
			ZSU_ID=U_ID;
			ZSTE_CityName=TE_CityName;
			ZSU_Name=U_Name;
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
			ZSTE_IP=TE_IP;
			ZSTE_Type=TE_Type;
			ZSTE_IsHeZu=TE_IsHeZu;
			ZSTE_IsHavePicture=TE_IsHavePicture;
		}
		/// <summary>
		/// Every setter assigns straight to its field, so reading a property right after setting it
		/// returns exactly the value written, including null for strings.
		/// </summary>
		public int U_ID {
			get {
				return ZSU_ID;
			}
			set {
					ZSU_ID=value;
			}
		}
		public string TE_CityName {
			get {
				return ZSTE_CityName;
			}
			set {
					ZSTE_CityName=value;
			}
		}
		public string U_Name {
			get {
				return ZSU_Name;
			}
			set {
					ZSU_Name=value;
			}
		}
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
		/// Area_ID has no TE_ prefix, matching its field ZSArea_ID, and a value of zero is stored
		/// like any other.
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
		/// <summary>
		/// Returns the raw string, so callers needing a number must parse it and handle null or
		/// non-numeric text themselves.
		/// </summary>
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
		/// TE_IP is free text; no address format is checked on set.
		/// </summary>
		public string TE_IP {
			get {
				return ZSTE_IP;
			}
			set {
					ZSTE_IP=value;
			}
		}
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
		/// <summary>
		/// No methods follow these accessors and none are overridden, so equality and hashing use
		/// the default reference behaviour of a class.
		/// </summary>
		public bool TE_IsHavePicture {
			get {
				return ZSTE_IsHavePicture;
			}
			set {
					ZSTE_IsHavePicture=value;
			}
		}
	}
}
