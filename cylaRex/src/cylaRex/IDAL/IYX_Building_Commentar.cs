/*
 * Declares add, update and delete for YX_Building_Commentar. Delete takes only the int Com_ID, not
 * a model.
 */
using cylaRex.Model;

namespace cylaRex.IDAL
{
    /// <summary>
    /// 接口层YX_Building_Commentar
    /// </summary>
    public interface IYX_Building_Commentar
    {
        void Add(cylaRex.Model.YX_Building_Commentar model);

        void Update(cylaRex.Model.YX_Building_Commentar model);

        void Delete(int Com_ID);

    }
}
