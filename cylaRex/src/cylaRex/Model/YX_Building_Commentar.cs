/*
 * Holds one building review row as a plain serializable object: the review ID, the ID and name of
 * the building it belongs to, the review text and the review time. Each value sits in a private
 * field behind a get/set property, and the SQL Server data layer reads these properties to build
 * its insert and update parameters.
 */
using System;

namespace cylaRex.Model
{
    /// <summary>
    /// 楼盘点评 (YX_Building_Commentar 的一行)
    /// </summary>
    [Serializable]
    public class YX_Building_Commentar
    {
        public YX_Building_Commentar()
        { }
        #region Model
        private int _com_id;
        private int _bu_id;
        private string _bu_name;
        private string _com_content;
        /// <summary>
        /// DateTime is a value type, so a new object holds DateTime.MinValue until Com_time is set,
        /// and the data layer sends whatever value is there.
        /// </summary>
        private DateTime _com_time;
        /// <summary>
        /// 点评ID
        /// </summary>
        public int Com_ID
        {
            set { _com_id = value; }
            get { return _com_id; }
        }
        /// <summary>
        /// 楼盘ID
        /// </summary>
        public int BU_ID
        {
            set { _bu_id = value; }
            get { return _bu_id; }
        }
        /// <summary>
        /// 楼盘名称
        /// </summary>
        public string BU_Name
        {
            set { _bu_name = value; }
            get { return _bu_name; }
        }
        /// <summary>
        /// 点评内容
        /// </summary>
        public string Com_Content
        {
            set { _com_content = value; }
            get { return _com_content; }
        }
        /// <summary>
        /// 点评时间
        /// </summary>
        public DateTime Com_time
        {
            set { _com_time = value; }
            get { return _com_time; }
        }
        #endregion Model
    }
}
