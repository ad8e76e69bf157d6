/*
 * Holds one diary entry for a user: title, place, content, progress, and start and end date and
 * time. All of these are strings set by the constructor and can be read or replaced through
 * properties, with no checking or conversion.
 */
namespace cylaRex.Model
{
	/// <summary>
	/// 日记
	/// </summary>
	public class Diary
	{
		#region Model
		/// <summary>
		/// Backs BUID, the user the entry belongs to.
		/// </summary>
		private string buID;
		private string diaryTitle;
		private string diaryAddress;
		private string diaryContent;
		private string diaryProgress;
		/// <summary>
		/// Dates and times are stored as plain text, so any format or an empty value is accepted.
		/// Ordering them compares strings, not dates.
		/// </summary>
		private string diaryStartdate;
        private string diaryEnddate;
        private string diaryStartstime;
        private string diaryEndtime;
        /// <summary>
        /// The nine arguments map in order to the nine fields. Since all are strings, a swapped
        /// pair still compiles.
        /// </summary>
        public Diary(string BU_ID,string Diary_Title,string Diary_Address,
            string Diary_Content,string Diary_Progress,string Diary_Startdate,
            string Diary_Enddate,string Diary_Startstime,string Diary_Endtime)
        {
            buID = BU_ID;
            diaryTitle = Diary_Title;
            diaryAddress = Diary_Address;
            diaryContent = Diary_Content;
            diaryProgress = Diary_Progress;
            diaryStartdate = Diary_Startdate;
            diaryEnddate = Diary_Enddate;
            diaryStartstime = Diary_Startstime;
            diaryEndtime = Diary_Endtime;
        }

		/// <summary>
		/// 用户ID
		/// </summary>
		public string BUID
		{
			// Setters store any value as given, including null.
			set{ buID=value;}
			get{return buID;}
		}
		/// <summary>
		/// 主题
		/// </summary>
		public string DiaryTitle
		{
			set{ diaryTitle=value;}
			get{return diaryTitle;}
		}
		/// <summary>
		/// 地点
		/// </summary>
		public string DiaryAddress
		{
			set{ diaryAddress=value;}
			get{return diaryAddress;}
		}
		/// <summary>
		/// 内容
		/// </summary>
		public string DiaryContent
		{
			set{ diaryContent=value;}
			get{return diaryContent;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public string DiaryProgress
		{
			set{ diaryProgress=value;}
			get{return diaryProgress;}
		}
		/// <summary>
		/// 开始日期
		/// </summary>
		public string DiaryStartdate
		{
			set{ diaryStartdate=value;}
			get{return diaryStartdate;}
		}
		/// <summary>
		/// 结束日期
		/// </summary>
		public string DiaryEnddate
		{
			set{ diaryEnddate=value;}
			get{return diaryEnddate;}
		}
		/// <summary>
		/// 开始时间
		/// </summary>
		public string DiaryStartstime
		{
			set{ diaryStartstime=value;}
			get{return diaryStartstime;}
		}
		/// <summary>
		/// 结束时间
		/// </summary>
		public string DiaryEndtime
		{
			set{ diaryEndtime=value;}
			get{return diaryEndtime;}
		}
		#endregion Model

	}
}
