/*
 * Business-layer wrapper for building-sale records: each method passes its argument straight to an
 * IBuildingSell data-access object and adds no checks or logic.
 */
using System.Data.SqlClient;
using cylaRex.IDAL;
using cylaRex.DALFactory;
using cylaRex.Model;
namespace cylaRex.BLL
{
    /// <summary>
    /// BuildingSell
    /// </summary>
    public class BuildingSell
    {
        /// <summary>
        /// Created once by the DataAccess factory when the class is first used, then shared by
        /// every instance and thread.
        /// </summary>
        private static readonly IBuildingSell dal = DataAccess.CreateBuildingSell();
        public BuildingSell()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int BU_ID)
        {
            return dal.Exists(BU_ID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(cylaRex.Model.BuildingSell model)
        {
            dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(cylaRex.Model.BuildingSell model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int BU_ID)
        {

            dal.Delete(BU_ID);
        }
        #endregion  BasicMethod
    }
}
