using System.Data.Common;
namespace SQLServer
{
    /// <summary>
    /// 数据层访问数据库接口
    /// </summary>
   public interface IDbBase
    {
        /// <summary>
        /// 创建连接
        /// </summary>
        /// <returns>数据连接</returns>
        DbConnection CreateConnection();
        /// <summary>
        /// 创建数据适配器
        /// </summary>
        /// <returns>数据适配器</returns>
        DbDataAdapter CreateDataAdapter();
        /// <summary>
        /// 创建命令
        /// </summary>
        /// <returns>数据库命令</returns>
        DbCommand CreateCommand();
        /// <summary>
        /// 创建参数对象
        /// </summary>
        /// <returns>数据库参数</returns>
        DbParameter CreateParameter();
    }
}
