/*
 * Adds, updates and deletes registration rows in YX_Building_Registration. GetParameters maps the
 * eleven fields of a model to parameters in a fixed order, and Add sends them with the insert.
 * Update appends the Reg_ID parameter from IdParameter so its where clause can find the row, and
 * Delete uses only that key parameter. Each statement is plain text run through sqlHelper, and
 * none of the methods reports how many rows changed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using cylaRex.IDAL;

namespace cylaRex.SQLServerDAL
{
    /// <summary>
    /// YX_Building_Registration 楼盘报名数据层操作
    /// </summary>
    public class YX_Building_Registration : IYX_Building_Registration
    {
        public YX_Building_Registration()
        { }
        #region sql 语句
        /// <summary>
        /// The insert does not set Reg_ID; only the update and delete statements use it.
        /// </summary>
        private const string SQL_INSERT
            = @"insert into YX_Building_Registration(BU_ID,Reg_Type1,Reg_Name,Reg_Sex,Reg_Age,Reg_Handset,Reg_Officetele,Reg_Householdtele,Reg_Zip,Reg_Email,Reg_Adress) values(@BU_ID,@Reg_Type1,@Reg_Name,@Reg_Sex,@Reg_Age,@Reg_Handset,@Reg_Officetele,@Reg_Householdtele,@Reg_Zip,@Reg_Email,@Reg_Adress)";
        private const string SQL_UPDATE
            = @"update YX_Building_Registration set BU_ID=@BU_ID,Reg_Type1=@Reg_Type1,Reg_Name=@Reg_Name,Reg_Sex=@Reg_Sex,Reg_Age=@Reg_Age,Reg_Handset=@Reg_Handset,Reg_Officetele=@Reg_Officetele,Reg_Householdtele=@Reg_Householdtele,Reg_Zip=@Reg_Zip,Reg_Email=@Reg_Email,Reg_Adress=@Reg_Adress where Reg_ID=@Reg_ID";
        private const string SQL_DELETE
            = @"delete from YX_Building_Registration where Reg_ID=@Reg_ID";
        #endregion

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(cylaRex.Model.YX_Building_Registration model)
        {
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_INSERT, GetParameters(model));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(cylaRex.Model.YX_Building_Registration model)
        {
            // For Reg_ID 12, the array holds the eleven field parameters in slots 0 to 10, then
            // @Reg_ID=12 in slot 11, which is the parameter the where clause reads.
            SqlParameter[] values = GetParameters(model);
            SqlParameter[] parameters = new SqlParameter[values.Length + 1];
            values.CopyTo(parameters, 0);
            parameters[values.Length] = IdParameter(model.Reg_ID);
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_UPDATE, parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int Reg_ID)
        {
            sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_DELETE, IdParameter(Reg_ID));
        }

        /// <summary>
        /// Update and Delete both use this, and each call builds a fresh Int parameter for the key.
        /// </summary>
        private static SqlParameter IdParameter(int Reg_ID)
        {
            SqlParameter parameter = new SqlParameter("@Reg_ID", SqlDbType.Int, 4);
            parameter.Value = Reg_ID;
            return parameter;
        }

        private static SqlParameter[] GetParameters(cylaRex.Model.YX_Building_Registration model)
        {
            // Every text field is declared NVarChar of size 50, email and address included. The
            // two int fields, BU_ID and Reg_Age, are Int of size 4.
            SqlParameter[] parameters = {
                new SqlParameter("@BU_ID", SqlDbType.Int, 4),
                new SqlParameter("@Reg_Type1", SqlDbType.NVarChar, 50),
                new SqlParameter("@Reg_Name", SqlDbType.NVarChar, 50),
                new SqlParameter("@Reg_Sex", SqlDbType.NVarChar, 50),
                new SqlParameter("@Reg_Age", SqlDbType.Int, 4),
                new SqlParameter("@Reg_Handset", SqlDbType.NVarChar, 50),
                new SqlParameter("@Reg_Officetele", SqlDbType.NVarChar, 50),
                new SqlParameter("@Reg_Householdtele", SqlDbType.NVarChar, 50),
                new SqlParameter("@Reg_Zip", SqlDbType.NVarChar, 50),
                new SqlParameter("@Reg_Email", SqlDbType.NVarChar, 50),
                new SqlParameter("@Reg_Adress", SqlDbType.NVarChar, 50)
            };
            // Indexes 0 to 10 must follow the array above. Swapping two lines would put a value
            // under the wrong parameter name, and so into the wrong column.
            parameters[0].Value = model.BU_ID;
            parameters[1].Value = model.Reg_Type1;
            parameters[2].Value = model.Reg_Name;
            parameters[3].Value = model.Reg_Sex;
            // Reg_Age is an int, so an age that was never set is sent as 0.
            parameters[4].Value = model.Reg_Age;
            parameters[5].Value = model.Reg_Handset;
            parameters[6].Value = model.Reg_Officetele;
            parameters[7].Value = model.Reg_Householdtele;
            parameters[8].Value = model.Reg_Zip;
            parameters[9].Value = model.Reg_Email;
            parameters[10].Value = model.Reg_Adress;
            return parameters;
        }
    }
}
