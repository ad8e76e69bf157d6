/*
 * Business-layer wrapper for YX_Building_Registration records that forwards each call unchanged to
 * an IYX_Building_Registration data-access object.
 */
using System.Data.SqlClient;
using cylaRex.IDAL;
using cylaRex.DALFactory;
using cylaRex.Model;
namespace cylaRex.BLL
{
    /// <summary>
    /// YX_Building_Registration
    /// </summary>
    public class YX_Building_Registration
    {
        /// <summary>
        /// Built once by the DataAccess factory and shared by all instances; if the factory fails,
        /// the error surfaces as a TypeInitializationException the first time the class is touched.
        /// </summary>
        private static readonly IYX_Building_Registration dal = DataAccess.CreateYX_Building_Registration();
        public YX_Building_Registration()
        { }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(cylaRex.Model.YX_Building_Registration model)
        {
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(cylaRex.Model.YX_Building_Registration model)
        {
            dal.Update(model);
        }
        #region  BasicMethod

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int Reg_ID)
        {

            dal.Delete(Reg_ID);
        }
        #endregion  BasicMethod
    }
}
