/*
 * Holds one contact entry together with the user it is filed under, as plain in-memory state. A
 * single constructor copies all 23 values positionally into private fields, and public properties
 * read and overwrite those fields directly. Every contact detail is kept as a string, with only
 * the user id and the ordering value as ints, and no value is checked or reformatted.
 */
namespace cylaRex.Model
{
	/// <summary>
	/// With only the full constructor declared, no parameterless constructor exists, so each
	/// instance is created with every field supplied by the caller.
	/// </summary>
	public class TJGeRenTongXunLu
	{
		/// <summary>
		/// The first three fields describe the owning user; the rest describe the contact itself.
		/// </summary>
		private int ZSU_ID;
		private string ZSU_Name;
		private string ZSU_Type;
		private string ZSLA_Name;
		/// <summary>
		/// The identity number is stored as a string, so leading zeros or letters survive as given,
		/// and nothing checks its length or format.
		/// </summary>
		private string ZSLA_IDCard;
		private string ZSLA_CityName;
		private string ZSLA_Sex;
		private string ZSLA_CompanyName;
		private string ZSLA_CompanyPart;
		private string ZSLA_Duty;
		private string ZSLA_Type;
		/// <summary>
		/// Phone and fax numbers are strings with no normalisation, so "010-1234" and "0101234" are
		/// kept as different values.
		/// </summary>
		private string ZSLA_MobilePhone;
		private string ZSLA_WorkPhone;
		private string ZSLA_HomePhone;
		private string ZSLA_Fax;
		/// <summary>
		/// Email, messaging and blog fields are plain strings; the class does not validate any of
		/// their formats.
		/// </summary>
		private string ZSLA_Email;
		private string ZSLA_Address;
		private string ZSLA_QQ;
		private string ZSLA_MSN;
		private string ZSLA_Blog;
		private string ZSLA_Content;
		private string ZSLA_IP;
		/// <summary>
		/// The ordering value is an int and can repeat across entries; the class does not enforce
		/// uniqueness, so ties must be resolved by whatever sorts them.
		/// </summary>
		private int ZSLA_OrderBy;
    
		public TJGeRenTongXunLu(int U_ID, string U_Name, string U_Type, string LA_Name, string LA_IDCard, string LA_CityName, 
			string LA_Sex, string LA_CompanyName, string LA_CompanyPart, string LA_Duty, string LA_Type, string LA_MobilePhone, 
			string LA_WorkPhone, string LA_HomePhone, string LA_Fax, string LA_Email, string LA_Address, string LA_QQ, string LA_MSN, 
			string LA_Blog, string LA_Content, string LA_IP, int LA_OrderBy)
		{
			// Assignments follow the parameter order exactly, and most parameters are adjacent
			// strings, so passing two of them in the wrong order still compiles and stores each
			// value in the other field.
			this.ZSU_ID = U_ID;
			this.ZSU_Name = U_Name;
			this.ZSU_Type = U_Type;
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
			this.ZSLA_IP = LA_IP;
			this.ZSLA_OrderBy = LA_OrderBy;
		}

		#region Getter/Setter方法

		/// <summary>
		/// 获取或设置用户ID
		/// </summary>
		public int U_ID
		{
			// The id can be changed after construction with no check, unlike nothing else here;
			// every property behaves the same way.
			get { return this.ZSU_ID; }
			set { this.ZSU_ID=value; }
		}
		
		/// <summary>
		/// 获取或设置用户名称
		/// </summary>
		public string U_Name
		{
			get { return this.ZSU_Name; }
			set { this.ZSU_Name=value; }
		}

		/// <summary>
		/// 获取或设置用户类型（个人、机构）
		/// </summary>
		public string U_Type
		{
			// The getter reads the field without the this prefix; the result is the same as in the
			// other properties.
			get { return ZSU_Type ; }
			set { this.ZSU_Type=value; }
		}

		/// <summary>
		/// 获取或设置联系人姓名
		/// </summary>
		public string LA_Name { get { return ZSLA_Name; } set { this.ZSLA_Name=value; } }

		/// <summary>
		/// 获取或设置联系人身份证号
		/// </summary>
		public string LA_IDCard { get { return ZSLA_IDCard; } set { this.ZSLA_IDCard=value; } }

		/// <summary>
		/// 获取或设置联系人所在城市
		/// </summary>
		public string LA_CityName { get { return ZSLA_CityName; } set { this.ZSLA_CityName=value; } }

		/// <summary>
		/// 获取或设置联系人性别
		/// </summary>
		public string LA_Sex { get { return ZSLA_Sex; } set { this.ZSLA_Sex=value; } }

		/// <summary>
		/// 获取或设置联系人工作单位
		/// </summary>
		public string LA_CompanyName { get { return ZSLA_CompanyName; } set { this.ZSLA_CompanyName=value; } }

		/// <summary>
		/// 获取或设置联系人工作部门
		/// </summary>
		public string LA_CompanyPart { get { return ZSLA_CompanyPart; } set { this.ZSLA_CompanyPart=value; } }

		/// <summary>
		/// 获取或设置联系人职务
		/// </summary>
		public string LA_Duty { get { return ZSLA_Duty; } set { this.ZSLA_Duty=value; } }

		/// <summary>
		/// 获取或设置联系人类型
		/// </summary>
		public string LA_Type { get { return ZSLA_Type; } set { this.ZSLA_Type=value; } }

		/// <summary>
		/// 获取或设置手机号码
		/// </summary>
		public string LA_MobilePhone { get { return ZSLA_MobilePhone; } set { this.ZSLA_MobilePhone=value; } }

		/// <summary>
		/// 获取或设置工作电话
		/// </summary>
		public string LA_WorkPhone { get { return ZSLA_WorkPhone; } set { this.ZSLA_WorkPhone=value; } }

		/// <summary>
		/// 获取或设置住宅电话
		/// </summary>
		public string LA_HomePhone { get { return ZSLA_HomePhone; } set { this.ZSLA_HomePhone=value; } }

		/// <summary>
		/// 获取或设置传真号码
		/// </summary>
		public string LA_Fax { get { return ZSLA_Fax; } set { this.ZSLA_Fax=value; } }

		/// <summary>
		/// 获取或设置电子邮箱
		/// </summary>
		public string LA_Email { get { return ZSLA_Email; } set { this.ZSLA_Email=value; } }

		/// <summary>
		/// 获取或设置联系地址
		/// </summary>
		public string LA_Address { get { return ZSLA_Address; } set { this.ZSLA_Address=value; } }

		/// <summary>
		/// 获取或设置QQ号码
		/// </summary>
		public string LA_QQ { get { return ZSLA_QQ; } set { this.ZSLA_QQ=value; } }

		/// <summary>
		/// 获取或设置MSN号码
		/// </summary>
		public string LA_MSN { get { return ZSLA_MSN; } set { this.ZSLA_MSN=value; } }

		/// <summary>
		/// 获取或设置个人博客
		/// </summary>
		public string LA_Blog { get { return ZSLA_Blog; } set { this.ZSLA_Blog=value; } }

		/// <summary>
		/// 获取或设置备注
		/// </summary>
		public string LA_Content { get { return ZSLA_Content; } set { this.ZSLA_Content=value; } }

		/// <summary>
		/// 获取或设置IP地址
		/// </summary>
		public string LA_IP { get { return ZSLA_IP; } set { this.ZSLA_IP=value; } }

		/// <summary>
		/// 获取或设置排序序号
		/// </summary>
		public int LA_OrderBy { get { return ZSLA_OrderBy; } set { this.ZSLA_OrderBy=value; } }

		#endregion Getter/Setter方法
	}
	
}
