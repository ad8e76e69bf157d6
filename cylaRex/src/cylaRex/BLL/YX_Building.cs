/*
 * Passes building, diary and floor-plan image operations to one shared data-access object taken
 * from the factory. Most methods are straight pass-throughs. GetBuildingInfo first screens out
 * null or empty ids and converts the string to an int. SetBuildingInfo chains two data-layer
 * calls, where the second consumes the object returned by the first.
 */
using System;
using System.Data;
using System.Web;

namespace cylaRex.BLL
{
    /// <summary>
    /// 开发商后台楼盘业务类
    /// 处理楼盘增删改查、日志管理、户型管理等业务
    /// </summary>
    public class YX_Building
    {
        /// <summary>
        /// Static and readonly, so it is created once and shared by every instance of this class;
        /// the empty constructor adds no state of its own.
        /// </summary>
        private static readonly cylaRex.IDAL.IBuilding dal = cylaRex.DALFactory.DataAccess.BuildingSell();

        public YX_Building()
        {
        }

        #region 通用查询方法
        /// <summary>
        /// 执行SQL并绑定数据集
        /// </summary>
        public DataSet Bind(string BandSql)
        {
            // The SQL string reaches the data layer unchanged, so the statement the caller builds
            // is exactly what runs.
            return dal.Bind(BandSql);
        }

        /// <summary>
        /// 执行SQL并绑定数据集
        /// </summary>
        public DataSet DsBind(string DsBindSql)
        {
            return dal.DsBind(DsBindSql);
        }

        /// <summary>
        /// 执行SQL并返回SqlDataReader数据读取器
        /// </summary>
        public System.Data.SqlClient.SqlDataReader Dr(string DrSql)
        {
            // Returns the data layer's reader as is; this method neither reads from it nor closes
            // it.
            return dal.Dr(DrSql);
        }
        #endregion

        #region 楼盘信息业务方法
        /// <summary>
        /// 根据ID获取楼盘详情
        /// </summary>
        /// <param name="BUID">楼盘ID（字符串格式）</param>
        /// <returns>楼盘信息实体，无参数则返回null</returns>
        public Model.BuildingInfo GetBuildingInfo(string BUID)
        {
            // A null or empty id returns null without calling the data layer.
            if (string.IsNullOrEmpty(BUID))
            {
                return null;
            }
            // Whitespace-only text such as " " passes the check above, and Convert.ToInt32 then
            // throws FormatException. Text like "abc" also throws FormatException, while
            // "3000000000" throws OverflowException because it exceeds Int32 range.
            return dal.GetBuildingInfo(Convert.ToInt32(BUID));
        }

        /// <summary>
        /// 新增楼盘信息
        /// </summary>
        /// <param name="BU_Name">楼盘名称</param>
        /// <param name="BU_Abbreviation">登记简称</param>
        /// <param name="BU_Region">所属区域</param>
        /// <param name="BU_Username">登录账号</param>
        /// <param name="BU_Pwd">登录密码</param>
        /// <param name="BU_Projectaddress">项目地址</param>
        /// <param name="BU_Corporatename">公司名称</param>
        /// <param name="BU_Contactperson">联系人</param>
        /// <param name="BU_Telephone">电话</param>
        /// <param name="BU_Handset">手机</param>
        /// <param name="BU_Email">邮箱</param>
        /// <param name="BU_Regdate">注册日期</param>
        public void SetBuildingInfo(string BU_Name, string BU_Abbreviation, string BU_Region,
            string BU_Username, string BU_Pwd, string BU_Projectaddress, string BU_Corporatename,
            string BU_Contactperson, string BU_Telephone, string BU_Handset, string BU_Email, string BU_Regdate)
        {
            // The BuildingInfo returned here is the argument to InsertBuildName on the next line,
            // so the two calls must stay in this order.
            Model.BuildingInfo Yb = dal.SetBuildingInfo(BU_Name, BU_Abbreviation, BU_Region, BU_Username,
                BU_Pwd, BU_Projectaddress, BU_Corporatename, BU_Contactperson,
                BU_Telephone, BU_Handset, BU_Email, BU_Regdate);

            dal.InsertBuildName(Yb);
        }

        /// <summary>
        /// 删除楼盘
        /// </summary>
        /// <param name="BUID">楼盘ID</param>
        public void DelBuildingInfo(int BUID)
        {
            // The id is already an int, so unlike GetBuildingInfo there is no empty check or
            // conversion.
            dal.DelteBuildingInfo(BUID);
        }

        /// <summary>
        /// 修改楼盘密码
        /// </summary>
        /// <param name="BUID">楼盘ID</param>
        /// <param name="PWD">新密码</param>
        public void UpdateBuilInfo(int BUID, string PWD)
        {
            dal.UpdateBuildName(BUID, PWD);
        }
        #endregion

        #region 日志业务方法
        /// <summary>
        /// 新增楼盘日志
        /// </summary>
        public void InserDiary(string BU_ID, string Diary_Title, string Diary_Address, string Diary_Content,
            string Diary_Progress, string Diary_Startdate, string Diary_Enddate,
            string Diary_Startstime, string Diary_Endtime)
        {
            // Dates and times are forwarded as strings; this layer does no parsing.
            dal.InsertDiary(BU_ID, Diary_Title, Diary_Address, Diary_Content, Diary_Progress,
                Diary_Startdate, Diary_Enddate, Diary_Startstime, Diary_Endtime);
        }

        /// <summary>
        /// 根据字符串条件查询日志
        /// </summary>
        public Model.Diary shouDiary(string rq)
        {
            // Differs from ShouDiary below only in letter case and parameter type: this one takes
            // a string, that one an int id.
            return dal.shouDiary(rq);
        }

        /// <summary>
        /// 根据ID查询日志（ 重载方法 ）
        /// </summary>
        public Model.Diary ShouDiary(int Diary_ID)
        {
            return dal.ShouDiary(Diary_ID);
        }

        /// <summary>
        /// 修改日志
        /// </summary>
        public void UpdateDiary(string Diary_ID, string Diary_Title, string Diary_Address,
            string Diary_Content, string Diary_Startdate, string Diary_Startstime)
        {
            // Progress, end date and end time are not parameters, so this call never passes new
            // values for them.
            dal.UpdateDiary(Diary_ID, Diary_Title, Diary_Address, Diary_Content, Diary_Startdate, Diary_Startstime);
        }

        /// <summary>
        /// 删除日志
        /// </summary>
        public void DelteDiary(int Diary_ID)
        {
            dal.DeletDiary(Diary_ID);
        }
        #endregion

        #region 户型业务方法
        /// <summary>
        /// 新增楼盘户型图片
        /// </summary>
        /// <param name="BU_ID">楼盘ID</param>
        /// <param name="Hou_Type">户型类型ID</param>
        /// <param name="Hou_Pic">图片路径</param>
        public void Intupian(int BU_ID, int Hou_Type, string Hou_Pic)
        {
            // Argument order is kept: building id, type id, picture path.
            dal.InImage(BU_ID, Hou_Type, Hou_Pic);
        }
        #endregion
    }
}
