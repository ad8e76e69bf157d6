/*
 * Declares add, update and delete for YX_Building_Registration records. Delete needs only the int
 * Reg_ID, not the whole model.
 */
using cylaRex.Model;

namespace cylaRex.IDAL
{
    /// <summary>
    /// 接口层YX_Building_Registration
    /// </summary>
    public interface IYX_Building_Registration
    {
        void Add(cylaRex.Model.YX_Building_Registration model);

        void Update(cylaRex.Model.YX_Building_Registration model);

        void Delete(int Reg_ID);


    }
}
