/*
 * Adds, updates and deletes building review rows in YX_Building_Commentar. GetParameters turns a
 * review model into four column parameters: Add uses them as they are, and Update extends them
 * with the Com_ID key from IdParameter. Delete needs only that key. Each call sends plain SQL text
 * through sqlHelper, and the number of affected rows is not returned to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using cylaRex.IDAL;

namespace cylaRex.SQLServerDAL
{
    /// <summary>
    /// YX_Building_Commentar 楼盘点评数据层操作
    /// </summary>
    public class YX_Building_Commentar : IYX_Building_Commentar
    {
        public YX_Building_Commentar()
        { }
        #region sql 语句
        /// <summary>
        /// Com_ID is not in the insert column list, so the insert does not set the row's key.
        /// </summary>
        private const string SQL_INSERT
            = @"insert into YX_Building_Commentar(BU_ID,BU_Name,Com_Content,Com_time) values(@BU_ID,@BU_Name,@Com_Content,@Com_time)";
        private const string SQL_UPDATE
            = @"update YX_Building_Commentar set BU_ID=@BU_ID,BU_Name=@BU_Name,Com_Content=@Com_Content,Com_time=@Com_time where Com_ID=@Com_ID";
        private const string SQL_DELETE
            = @"delete from YX_Building_Commentar where Com_ID=@Com_ID";
        #endregion

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(cylaRex.Model.YX_Building_Commentar model)
        {
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_INSERT, GetParameters(model));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(cylaRex.Model.YX_Building_Commentar model)
        {
            SqlParameter[] values = GetParameters(model);
            SqlParameter[] parameters = new SqlParameter[values.Length + 1];
            values.CopyTo(parameters, 0);
            // The key goes after the four values. For Com_ID 7 the array is BU_ID, BU_Name,
            // Com_Content, Com_time, then @Com_ID=7, which matches "where Com_ID=@Com_ID".
            parameters[values.Length] = IdParameter(model.Com_ID);
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_UPDATE, parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int Com_ID)
        {
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_DELETE, IdParameter(Com_ID));
        }

        /// <summary>
        /// Update and Delete both call this, and each call gets a fresh Int parameter.
        /// </summary>
        private static SqlParameter IdParameter(int Com_ID)
        {
            SqlParameter parameter = new SqlParameter("@Com_ID", SqlDbType.Int, 4);
            parameter.Value = Com_ID;
            return parameter;
        }

        /// <summary>
        /// Parameters are built fresh on each call, with size 50 for the name and 1000 for the
        /// content. Values are copied straight from the model, with no null or empty handling.
        /// </summary>
        private static SqlParameter[] GetParameters(cylaRex.Model.YX_Building_Commentar model)
        {
            SqlParameter[] parameters = {
                new SqlParameter("@BU_ID", SqlDbType.Int, 4),
                new SqlParameter("@BU_Name", SqlDbType.NVarChar, 50),
                new SqlParameter("@Com_Content", SqlDbType.NVarChar, 1000),
                new SqlParameter("@Com_time", SqlDbType.DateTime)
            };
            parameters[0].Value = model.BU_ID;
            parameters[1].Value = model.BU_Name;
            parameters[2].Value = model.Com_Content;
            parameters[3].Value = model.Com_time;
            return parameters;
        }
    }
}
