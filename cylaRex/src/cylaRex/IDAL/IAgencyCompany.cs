using System.Collections.Generic;

namespace cylaRex.IDAL
{
    /// <summary>
    ///  经纪公司
    /// </summary>
    public interface IAgencyCompany
    {
        /// <summary>
        /// 根据经纪人ID查询经纪人的账户信息
        /// </summary>
        /// <param name="accountId">经纪人ID</param>
        /// <returns>经纪人账户实体类</returns>
        cylaRex.Model.AgencyCompanyInfo GetAgencyCompanyAccountInfo(string accountId);
        /// <summary>
        /// 经纪公司信息修改
        /// </summary>
        /// <param name="agName">登陆名</param>
        /// <param name="agArea">营业区域</param>
        /// <param name="agAddress">地址</param>
        /// <param name="description">公司简介</param>
        /// <param name="agLinkMan">联系人</param>
        /// <param name="agEmail">邮箱</param>
        /// <param name="agMobile">手机</param>
        /// <param name="agPhone">电话</param>
        /// <param name="zongJi">总机</param>
        /// <param name="agPassword">密码</param>
        /// <param name="BuildDate">成立日期</param>
        /// <param name="ShopCount">门店数量</param>
        /// <returns></returns>
        cylaRex.Model.AgencyCompanyInfo SetAgencyCompanyAccountInfo(string agName, string agArea, string agAddress, string description, string agLinkMan, string agEmail, string agMobile, string agPhone, string zongJi, string agPassword, string BuildDate, string ShopCount);
        /// <summary>
        /// 经纪商添加
        /// </summary>
        /// <param name="info">经纪公司实体</param>
        void Insert(cylaRex.Model.AgencyCompanyInfo info);
        /// <summary>
        /// 查询得到所有的经纪公司信息
        /// </summary>
        /// <returns>经纪公司列表</returns>
        IList<cylaRex.Model.AgencyCompanyInfo> GetAllAgencyCompanyInfo();
        /// <summary>
        /// 根据经纪公司名称查询得到公司ID
        /// </summary>
        /// <param name="name">经纪名称</param>
        /// <returns>公司ID</returns>
        cylaRex.Model.AgencyCompanyInfo GetAgencyCompanyIdByName(string name);
       /// <summary>
       /// 验证登陆
       /// </summary>
       /// <param name="name">登陆名</param>
       /// <param name="Password">登陆密码</param>
       /// <returns></returns>
        bool SiteIn(string name, string Password);
        /// <summary>
        /// Lookup by login user name, as opposed to GetAgencyCompanyIdByName above, which looks up
        /// by company name. The returned entity carries the company's identity.
        /// </summary>
        cylaRex.Model.AgencyCompanyInfo GetAgencyCompanyIdByUserName(string userName);
    }
}
