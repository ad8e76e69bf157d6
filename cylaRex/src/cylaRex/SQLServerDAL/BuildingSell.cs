/*
 * Writes building sales records to the YX_Building table, keyed by BU_ID. All insert and update
 * columns come from the one Columns list: SQL_INSERT and SQL_UPDATE are built from it once, and
 * GetParameters makes one NVarChar parameter per column, in the same order, from the model's
 * properties. Update appends the BU_ID parameter after those values, while Exists and Delete use
 * that key parameter alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using cylaRex.IDAL;

namespace cylaRex.SQLServerDAL
{
    /// <summary>
    /// BuildingSell 楼盘销售资料数据层操作 (表 YX_Building, 按 BU_ID)
    /// </summary>
    public class BuildingSell : IBuildingSell
    {
        public BuildingSell()
        { }
        #region sql 语句
        // 楼盘资料的列, 与 Model.BuildingSell 的同名属性对应 (开发商帐户的列不在其中)
        private static readonly string[] Columns = {
            "BU_Name", "BU_Abbreviation", "BU_Region", "BU_Projectaddress", "BU_Sellstaddress",
            "BU_Xq", "BU_Salescondition", "BU_Propertytype", "BU_Constructionform", "BU_Faces",
            "BU_Repair", "BU_Propertyexpense", "BU_Housequantity", "BU_Openingdate", "BU_Entersdate",
            "BU_Startingprice", "BU_Heightprice", "BU_Avgprice", "BU_Unit", "BU_Area",
            "BU_Floorspace", "BU_Paymentmethod", "BU_Hotline", "BU_Projectsynopsis", "BU_Permit",
            "BU_Volumerate", "BU_Afforestationrate", "BU_Berth", "BU_Mainhousehold", "BU_Floorcondition",
            "BU_Transportation", "BU_Trade", "BU_Education", "BU_Medicalservice", "BU_Bank",
            "BU_Structure", "BU_Windowsanddoors", "BU_Watersupply", "BU_Heating", "BU_Safe",
            "BU_Network", "BU_Communication", "BU_Outerwall", "BU_Innerwall", "BU_Powersupply",
            "BU_Airfeed", "BU_Kitchen", "BU_Bathroom", "BU_Hall", "BU_Fireprevention",
            "BU_Elevator", "BU_Other", "BU_Developer", "BU_Prowebsite", "BU_DeveloperTell",
            "BU_DeveloperFox", "BU_Landscapedesign", "BU_Businessagent", "BU_Propertycompany", "BU_Buildingannouncement",
        };
        private const string SQL_EXISTS = "select count(1) from YX_Building where BU_ID=@BU_ID";
        private const string SQL_DELETE = "delete from YX_Building where BU_ID=@BU_ID";
        private static readonly string SQL_INSERT = "insert into YX_Building(" + string.Join(",", Columns) + ") values(@" + string.Join(",@", Columns) + ")";
        private static readonly string SQL_UPDATE = "update YX_Building set " + string.Join(",", Array.ConvertAll(Columns, c => c + "=@" + c)) + " where BU_ID=@BU_ID";
        #endregion

        #region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int BU_ID)
        {
            // The count(1) result is converted to int, and any row with this BU_ID makes the
            // method return true.
            return Convert.ToInt32(sqlHelper.ExecuteScalar(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_EXISTS, IdParameter(BU_ID))) > 0;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(cylaRex.Model.BuildingSell model)
        {
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_INSERT, GetParameters(model));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(cylaRex.Model.BuildingSell model)
        {
            // The column parameters come first and @BU_ID fills the extra last slot. SqlClient
            // binds text-command parameters by name, so the names, not the positions, tie them to
            // the SQL.
            SqlParameter[] values = GetParameters(model);
            SqlParameter[] parameters = new SqlParameter[values.Length + 1];
            values.CopyTo(parameters, 0);
            parameters[values.Length] = IdParameter(model.BU_ID);
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_UPDATE, parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int BU_ID)
        {
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_DELETE, IdParameter(BU_ID));
        }
        #endregion  BasicMethod

        /// <summary>
        /// Each call makes a new parameter object, because a SqlParameter can belong to only one
        /// parameter collection at a time.
        /// </summary>
        private static SqlParameter IdParameter(int BU_ID)
        {
            SqlParameter parameter = new SqlParameter("@BU_ID", SqlDbType.Int, 4);
            parameter.Value = BU_ID;
            return parameter;
        }

        // 楼盘资料的参数, 顺序同 Columns
        private static SqlParameter[] GetParameters(cylaRex.Model.BuildingSell model)
        {
            // This array must stay in the same order as Columns, since the loop below pairs the
            // two by index. An array shorter than Columns would throw IndexOutOfRangeException in
            // the loop.
            string[] values = {
                model.BU_Name, model.BU_Abbreviation, model.BU_Region, model.BU_Projectaddress,
                model.BU_Sellstaddress, model.BU_Xq, model.BU_Salescondition, model.BU_Propertytype,
                model.BU_Constructionform, model.BU_Faces, model.BU_Repair, model.BU_Propertyexpense,
                model.BU_Housequantity, model.BU_Openingdate, model.BU_Entersdate, model.BU_Startingprice,
                model.BU_Heightprice, model.BU_Avgprice, model.BU_Unit, model.BU_Area,
                model.BU_Floorspace, model.BU_Paymentmethod, model.BU_Hotline, model.BU_Projectsynopsis,
                model.BU_Permit, model.BU_Volumerate, model.BU_Afforestationrate, model.BU_Berth,
                model.BU_Mainhousehold, model.BU_Floorcondition, model.BU_Transportation, model.BU_Trade,
                model.BU_Education, model.BU_Medicalservice, model.BU_Bank, model.BU_Structure,
                model.BU_Windowsanddoors, model.BU_Watersupply, model.BU_Heating, model.BU_Safe,
                model.BU_Network, model.BU_Communication, model.BU_Outerwall, model.BU_Innerwall,
                model.BU_Powersupply, model.BU_Airfeed, model.BU_Kitchen, model.BU_Bathroom,
                model.BU_Hall, model.BU_Fireprevention, model.BU_Elevator, model.BU_Other,
                model.BU_Developer, model.BU_Prowebsite, model.BU_DeveloperTell, model.BU_DeveloperFox,
                model.BU_Landscapedesign, model.BU_Businessagent, model.BU_Propertycompany, model.BU_Buildingannouncement,
            };
            SqlParameter[] parameters = new SqlParameter[Columns.Length];
            for (int i = 0; i < Columns.Length; i++)
            {
                // Every column is sent as NVarChar text, whatever its type in the table.
                parameters[i] = new SqlParameter("@" + Columns[i], SqlDbType.NVarChar);
                // 空的项存为 NULL (BU_Avgprice 等列按数值比较)
                parameters[i].Value = string.IsNullOrEmpty(values[i]) ? (object)DBNull.Value : values[i];
            }
            // Each call returns a new array holding one parameter per entry in Columns.
            return parameters;
        }
    }
}
