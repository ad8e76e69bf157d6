/*
 * Declares exists, add, update and delete for BuildingSell records keyed by BU_ID.
 */
namespace cylaRex.IDAL
{
    public interface IBuildingSell
    {
        bool Exists(int BU_ID);
        void Add(cylaRex.Model.BuildingSell model);
        void Update(cylaRex.Model.BuildingSell model);
        void Delete(int BU_ID);
    }
}
