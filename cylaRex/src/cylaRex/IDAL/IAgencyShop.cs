using System.Collections.Generic;

namespace cylaRex.IDAL
{
    /// <summary>
    /// 经纪公司店铺
    /// </summary>
   public interface IAgencyShop 
    {
        /// <summary>
        /// 根据经纪人ID查询店铺信息
        /// </summary>
        /// <param name="AccountId">经纪人ID</param>
        /// <returns>店铺信息</returns>
       Model.AgencyShopInfo GetShopInformation(string AccountId);
       /// <summary>
       /// 查询门店信息（所有门店）
       /// </summary>
       /// <returns>门店信息列表</returns>
       IList<Model.AgencyShopInfo> GetShopsInformation();
       /// <summary>
       /// 添加公司门店
       /// </summary>
       /// <param name="info">公司门店实体</param>
       void AddShops(cylaRex.Model.AgencyShopInfo info);
        /// <summary>
        /// 修改公司门店信息
        /// </summary>
        /// <param name="shopName">门店名称</param>
        /// <param name="shopLogo">门店LOGO</param>
        /// <param name="shopPositionImg">门店位置图</param>
        /// <param name="shopAdminPhoto">门店负责人照片</param>
        /// <param name="shopShow">门店图片展示</param>
        /// <param name="shopPhone">门店电话</param>
        /// <param name="shopFax">门店传真</param>
        /// <param name="shopAddress">门店地址</param>
        /// <param name="shopEmail">门店Email</param>
        /// <param name="shopZip">门店邮编</param>
        /// <param name="shopCredit">门店信用度</param>
        /// <param name="shopStyle">门店特色</param>
        /// <param name="shopDesc">门店介绍</param>
        /// <param name="shopAgencyID">经纪公司ID</param>
        /// <returns></returns>
        cylaRex.Model.AgencyShopInfo SetShopInfo(string shopName, string shopLogo, string shopPositionImg, string shopAdminPhoto, string shopShow, string shopPhone, string shopFax, string shopAddress, string shopEmail, string shopZip, int shopCredit, string shopStyle, string shopDesc, string shopAgencyID);
        /// <summary>
        /// 根据门店名称查询门店信息
        /// </summary>
        /// <param name="shopName">门店名称</param>
        /// <returns>门店信息实体类</returns>
        cylaRex.Model.AgencyShopInfo GetAllInfoByName(string shopName);
        /// <summary>
        /// 根据门店名称查询门店ID
        /// </summary>
        /// <param name="shopName">门店名称</param>
        /// <returns>门店id</returns>
        cylaRex.Model.AgencyShopInfo GetShopIdByName(string shopName);
        /// <summary>
        /// 更新页面使用
        /// </summary>
        /// <param name="shopName">门店名称</param>
        void Update(string shopName);
        /// <summary>
        /// 根据门店名称查询门店信息
        /// </summary>
        /// <param name="shopName">门店名称</param>
        /// <returns>门店信息实体类</returns>
        cylaRex.Model.AgencyShopInfo GetAllShopInfoByName(string shopName);
       /// <summary>
       /// 更新页面使用
       /// </summary>
       /// <param name="info">门店实体</param>
       /// <param name="name">门店名称</param>
        void UpdateShopInfo(cylaRex.Model.AgencyShopInfo info, string name);
    }
}
