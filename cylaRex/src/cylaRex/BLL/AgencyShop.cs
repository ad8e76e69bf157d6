/*
 * Business-layer wrapper for agency shops. It forwards each call unchanged to a data-access object
 * obtained from the factory and adds no checks or caching of its own.
 */
using cylaRex.DALFactory;
using cylaRex.IDAL;
using cylaRex.Model;

namespace cylaRex.BLL
{
    /// <summary>
    /// 经纪公司店铺
    /// </summary>
    public class AgencyShop
    {
        /// <summary>
        /// Created once when the class is first used and shared by every AgencyShop instance and
        /// every caller.
        /// </summary>
        private static readonly IAgencyShop dal = DataAccess.CreateAgencyShop();

        public AgencyShop()
        {
        }

        /// <summary>
        /// 根据门店名称查询门店信息(店铺首页与介绍页)
        /// </summary>
        public AgencyShopInfo GetAllInfoByName(string shopName)
        {
            return dal.GetAllInfoByName(shopName);
        }

        /// <summary>
        /// 根据门店名称查询门店的全部信息(店铺设置页)
        /// </summary>
        public AgencyShopInfo GetAllShopInfoByName(string shopName)
        {
            return dal.GetAllShopInfoByName(shopName);
        }

        /// <summary>
        /// 添加公司门店
        /// </summary>
        public void AddShops(AgencyShopInfo info)
        {
            dal.AddShops(info);
        }

        /// <summary>
        /// 修改门店信息
        /// </summary>
        public void UpdateShopInfo(AgencyShopInfo info, string id)
        {
            // The record is picked by the separate id argument, not by any value inside info.
            dal.UpdateShopInfo(info, id);
        }

        /// <summary>
        /// 门店被访问一次, 信用度加一
        /// </summary>
        public void Update(string shopName)
        {
            // Identifies the shop by name rather than by id, unlike UpdateShopInfo.
            dal.Update(shopName);
        }
    }
}
