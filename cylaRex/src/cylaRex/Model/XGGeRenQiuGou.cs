/*
 * Carries an editable set of search criteria used to change an existing record, along with a
 * last-modified time and a modification count. It holds most of the same criteria fields as
 * FBGeRenQiuGou, each followed where present by its bool flag, but not the user, city, type or IP
 * fields, and it adds the two modification fields. A single constructor copies all 43 values in
 * order, and public properties read and overwrite the fields directly. Nothing here computes,
 * validates or updates any value on its own.
 */
using System;

namespace cylaRex.Model
{
	

	/// <summary>
	/// Because only the full constructor is declared, C# generates no parameterless constructor, so
	/// an instance always starts with every field set from the arguments.
	/// </summary>
	public class XGGeRenQiuGou
	{
		/// <summary>
		/// The record key is the only identifying field kept here, so whatever applies the changes
		/// must find the record by this value alone.
		/// </summary>
		private string ZSCS_BianHao;
		private string ZSCS_XiaoQuDZ;
		/// <summary>
		/// Each flag is stored independently of its criterion, so a true flag beside a null or
		/// empty criterion is kept as is.
		/// </summary>
		private bool ZSCS_SmoallAreaMust;
		private int ZSArea_ID;
		private bool ZSCS_AreaMust;
		/// <summary>
		/// Size, price and floor bounds are separate ints with no ordering or sign rule; for
		/// example min 200 with max 50 is stored without change.
		/// </summary>
		private int ZSCS_SizeMin;
		private int ZSCS_SizeMax;
		private bool ZSCS_SizeMust;
		private int ZSCS_PriceMin;
		private int ZSCS_PriceMax;
		private bool ZSCS_PriceMust;
		/// <summary>
		/// The four room counts share the single ROMust flag that follows them.
		/// </summary>
		private int ZSCS_RoomNum1;
		private int ZSCS_RoomOffice1;
		private int ZSCS_RoomNum2;
		private int ZSCS_RoomOffice2;
		private bool ZSCS_ROMust;
		private string ZSCS_HouseType;
		private bool ZSCS_HouseTypeMust;
		private string ZSCS_Use;
		private bool ZSCS_HouseUseMust;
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
		/// Five nearby-facility strings share one flag, NearMust, so they can only be marked
		/// required or optional as a group.
		/// </summary>
		private string ZSCS_NearSchool;
		private string ZSCS_NearPark;
		private string ZSCS_NearGround;
		private string ZSCS_NearBus;
		private string ZSCS_NearStreet;
		private bool ZSCS_NearMust;
		private int ZSCS_BuildYear;
		private bool ZSCS_BuildYearMust;
		private string ZSCS_Other;
		/// <summary>
		/// Kept as a plain int; nothing here derives it from the modification time.
		/// </summary>
		private int ZSCS_PublishDay;
		/// <summary>
		/// Both strings are stored as given and neither is derived from the other, so the caller
		/// must supply matching values.
		/// </summary>
		private string ZSCS_PinYin;
		private string ZSCS_ShortPinYin;
		/// <summary>
		/// DateTime is a value type, so the stored time is a copy of what was passed in; the class
		/// never sets it to the current time itself.
		/// </summary>
		private DateTime ZSCS_lastModifyTime;
		/// <summary>
		/// The count is only stored; this class never increments it, so the caller must pass the
		/// new value, for example 3 when a record already changed twice is saved again.
		/// </summary>
		private int ZSCS_ModifyNum;
    
		//构造函数——用于修该个人求购扩展信息
		public XGGeRenQiuGou(string CS_BianHao, string CS_XiaoQuDZ, bool CS_SmoallAreaMust, int Area_ID, bool CS_AreaMust, int CS_SizeMin, 
			int CS_SizeMax, bool CS_SizeMust, int CS_PriceMin, int CS_PriceMax, bool CS_PriceMust, int CS_RoomNum1, int CS_RoomOffice1, 
			int CS_RoomNum2, int CS_RoomOffice2, bool CS_ROMust, string CS_HouseType, bool CS_HouseTypeMust, string CS_Use, 
			bool CS_HouseUseMust, int CS_FloorMin, int CS_FloorMax, bool CS_FloorMust, string CS_Forward, bool CS_ForwardMust, 
			string CS_RepairDegree, bool CS_RepairDegreeMust, string CS_Right, bool CS_RightMust, string CS_NearSchool, string CS_NearPark, 
			string CS_NearGround, string CS_NearBus, string CS_NearStreet, bool CS_NearMust, int CS_BuildYear, bool CS_BuildYearMust, 
			string CS_Other, int CS_PublishDay, string CS_PinYin, string CS_ShortPinYin,
			DateTime CS_lastModifyTime, int CS_ModifyNum)
		{

			// Assignments follow parameter order, and adjacent parameters often share a type, so
			// passing CS_FloorMax before CS_FloorMin still compiles and stores the floors
			// reversed.
			this.ZSCS_BianHao = CS_BianHao;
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
			// The time and count are the last two parameters and are copied the same way as the
			// criteria, with no link between them.
			this.ZSCS_lastModifyTime = CS_lastModifyTime;
			this.ZSCS_ModifyNum = CS_ModifyNum;
		}

		#region Getter/Setter方法

		/// <summary>
		/// 取得编号
		/// </summary>
		public string CS_BianHao
		{
			// The key can be replaced after construction, which changes which record any later use
			// of this object refers to.
			get{ return this.ZSCS_BianHao;}
			set { ZSCS_BianHao = value; }
		}

		/// <summary>
		/// From here every property is written on one line and only reads or writes its backing
		/// field.
		/// </summary>
		public string CS_XiaoQuDZ { get { return this.ZSCS_XiaoQuDZ; }set { this.ZSCS_XiaoQuDZ=value; } }

		public bool CS_SmoallAreaMust { get { return this.ZSCS_SmoallAreaMust; } set { this.ZSCS_SmoallAreaMust=value; } }

		/// <summary>
		/// Setting Area_ID leaves CS_AreaMust unchanged; callers updating one must set the other
		/// themselves if they should agree.
		/// </summary>
		public int Area_ID	{	get { return this.ZSArea_ID; } 	set { this.ZSArea_ID=value; }	}

		public bool CS_AreaMust	{	get { return this.ZSCS_AreaMust; }	set { this.ZSCS_AreaMust=value; }	}

		public int CS_SizeMin { get { return this.ZSCS_SizeMin; } set { this.ZSCS_SizeMin=value; } }

		public int CS_SizeMax { get { return this.ZSCS_SizeMax; } set { this.ZSCS_SizeMax=value; } }

		public bool CS_SizeMust { get { return this.ZSCS_SizeMust; } set { this.ZSCS_SizeMust=value; } }

		public int CS_PriceMin { get { return this.ZSCS_PriceMin; } set { this.ZSCS_PriceMin=value; } }

		public int CS_PriceMax { get { return this.ZSCS_PriceMax; } set { this.ZSCS_PriceMax=value; } }

		public bool CS_PriceMust { get { return this.ZSCS_PriceMust; } set { this.ZSCS_PriceMust=value; } }

		public int CS_RoomNum1 { get { return this.ZSCS_RoomNum1; } set { this.ZSCS_RoomNum1=value; } }

		public int CS_RoomOffice1 { get { return this.ZSCS_RoomOffice1; } set { this.ZSCS_RoomOffice1=value; } }

		public int CS_RoomNum2 { get { return this.ZSCS_RoomNum2; } set { this.ZSCS_RoomNum2=value; } }

		public int CS_RoomOffice2 { get { return this.ZSCS_RoomOffice2; } set { this.ZSCS_RoomOffice2=value; } }

		public bool CS_ROMust { get { return this.ZSCS_ROMust; } set { this.ZSCS_ROMust=value; } }

		public string CS_HouseType { get { return this.ZSCS_HouseType; } set { this.ZSCS_HouseType=value; } }

		public bool CS_HouseTypeMust { get { return this.ZSCS_HouseTypeMust; } set { this.ZSCS_HouseTypeMust=value; } }

		public string CS_Use { get { return this.ZSCS_Use; } set { this.ZSCS_Use=value; } }

		public bool CS_HouseUseMust { get { return this.ZSCS_HouseUseMust; } set { this.ZSCS_HouseUseMust=value; } }

		public int CS_FloorMin { get { return this.ZSCS_FloorMin; } set { this.ZSCS_FloorMin=value; } }

		public int CS_FloorMax { get { return this.ZSCS_FloorMax; } set { this.ZSCS_FloorMax=value; } }

		public bool CS_FloorMust { get { return this.ZSCS_FloorMust; } set { this.ZSCS_FloorMust=value; } }

		public string CS_Forward { get { return this.ZSCS_Forward; } set { this.ZSCS_Forward=value; } }

		public bool CS_ForwardMust { get { return this.ZSCS_ForwardMust; } set { this.ZSCS_ForwardMust=value; } }

		public string CS_RepairDegree { get { return this.ZSCS_RepairDegree; } set { this.ZSCS_RepairDegree=value; } }

		public bool CS_RepairDegreeMust { get { return this.ZSCS_RepairDegreeMust; } set { this.ZSCS_RepairDegreeMust=value; } }

		public string CS_Right { get { return this.ZSCS_Right; } set { this.ZSCS_Right=value; } }

		public bool CS_RightMust { get { return this.ZSCS_RightMust; } set { this.ZSCS_RightMust=value; } }

		public string CS_NearSchool { get { return this.ZSCS_NearSchool; } set { this.ZSCS_NearSchool=value; } }

		public string CS_NearPark { get { return this.ZSCS_NearPark; } set { this.ZSCS_NearPark=value; } }

		public string CS_NearGround { get { return this.ZSCS_NearGround; } set { this.ZSCS_NearGround=value; } }

		public string CS_NearBus { get { return this.ZSCS_NearBus; } set { this.ZSCS_NearBus=value; } }

		public string CS_NearStreet { get { return this.ZSCS_NearStreet; } set { this.ZSCS_NearStreet=value; } }

		public bool CS_NearMust { get { return this.ZSCS_NearMust; } set { this.ZSCS_NearMust=value; } }

		public int CS_BuildYear { get { return this.ZSCS_BuildYear; } set { this.ZSCS_BuildYear=value; } }

		public bool CS_BuildYearMust { get { return this.ZSCS_BuildYearMust; } set { this.ZSCS_BuildYearMust=value; } }

		public string CS_Other { get { return this.ZSCS_Other; } set { this.ZSCS_Other=value; } }

		public int CS_PublishDay { get { return this.ZSCS_PublishDay; } set { this.ZSCS_PublishDay=value; } }

		public string CS_PinYin { get { return this.ZSCS_PinYin; } set { this.ZSCS_PinYin=value; } }

		public string CS_ShortPinYin { get { return this.ZSCS_ShortPinYin; } set { this.ZSCS_ShortPinYin=value; } }

		/// <summary>
		/// Assigning a new time does not touch CS_ModifyNum; the two are kept separately and must
		/// be updated together by the caller.
		/// </summary>
		public DateTime CS_lastModifyTime { get { return this.ZSCS_lastModifyTime; } set { this.ZSCS_lastModifyTime=value; } }

		/// <summary>
		/// Any int is accepted, including values lower than before or negative ones.
		/// </summary>
		public int CS_ModifyNum { get { return this.ZSCS_ModifyNum; } set { this.ZSCS_ModifyNum=value; } }

        #endregion Getter/Setter方法

	}

	
}
