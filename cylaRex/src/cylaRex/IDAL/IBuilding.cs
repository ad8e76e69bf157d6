/*
 * Declares the building data contract. It has query helpers that take SQL strings and return a
 * DataSet or SqlDataReader, building record get, build, insert and delete by BUID, and a password
 * update. It also has diary insert, lookup, update and delete, and an image insert tied to a
 * building and a house type.
 */
using System.Data;
using System.Data.SqlClient;

namespace cylaRex.IDAL
{
    /// <summary>
    /// 接口层ExecuBuilding 的摘要说明
    /// </summary>
    public interface IBuilding
    {
        DataSet Bind(string BandSql);
        DataSet DsBind(string BandSql);
        /// <summary>
        /// A SqlDataReader holds its connection until it is closed, so the caller of Dr has to
        /// close it.
        /// </summary>
        SqlDataReader Dr(string DrSql);
        Model.BuildingInfo GetBuildingInfo(int BUID);
        Model.BuildingInfo SetBuildingInfo(string BU_Name, string BU_Abbreviation, string BU_Region, string BU_Username, string BU_Pwd, string BU_Projectaddress, string
            BU_Corporatename, string BU_Contactperson, string BU_Telephone, string BU_Handset, string BU_Email, string BU_Regdate);
        void InsertBuildName(Model.BuildingInfo info);
        void DelteBuildingInfo(int BUID);
        void UpdateBuildName(int BUID, string PWD);
        void InsertDiary(string BU_ID, string Diary_Title, string Diary_Address, string Diary_Content, string Diary_Progress, string Diary_Startdate
            , string Diary_Enddate, string Diary_Startstime, string Diary_Endtime);
        Model.Diary ShouDiary(int Diary_ID);
        Model.Diary shouDiary(string rq);
        void UpdateDiary(string Diary_ID, string Diary_Title, string Diary_Address, string Diary_Content, string Diary_Startdate, string Diary_Startstime);
        void DeletDiary(int Diary_ID);
        void InImage(int BU_ID, int Hou_Type, string Hou_Pic);
    }
}
