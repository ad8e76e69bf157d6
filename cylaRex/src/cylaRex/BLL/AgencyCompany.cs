using System.Collections.Generic;
using cylaRex;
using cylaRex.DALFactory;
using cylaRex.IDAL;
using cylaRex.Model;

namespace cylaRex.BLL
{
    /// <summary>
    /// 代理公司帐户表
    /// </summary>
    public class AgencyCompany
    {
        /// <summary>
        /// A single static data-access object, created once per application domain and shared by
        /// all requests, so it must not keep per-request state.
        /// </summary>
        private static readonly IAgencyCompany dal = DataAccess.CretateAgencyCompany();
        /// <summary>
        /// 根据公司ID,查找该公司的详细信息
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public AgencyCompanyInfo GetAgencyCompanyAccountInfo(string accountId)
        {
            // A null or empty id returns null without touching the database, so a null result can
            // mean either "no id given" or "no company found".
            if (string.IsNullOrEmpty(accountId))
            {
                return null;
            }
            return dal.GetAgencyCompanyAccountInfo(accountId);
        }
        /// <summary>
        /// 设置代理公司账户信息
        /// </summary>
        /// <param name="agName"></param>
        /// <param name="agArea"></param>
        /// <param name="agAddress"></param>
        /// <param name="agDescription"></param>
        /// <param name="agLinkMan"></param>
        /// <param name="agEmail"></param>
        /// <param name="agMobile"></param>
        /// <param name="agPhone"></param>
        /// <param name="zongJi"></param>
        /// <param name="agPassword"></param>
        /// <param name="BuildDate"></param>
        /// <param name="ShopCount"></param>
        /// <returns></returns>
        public AgencyCompanyInfo SetAgencyCompanyAccountInfo(string agName, string agArea, string agAddress, string agDescription, string agLinkMan, string agEmail, string agMobile, string agPhone, string zongJi, string agPassword, string BuildDate, string ShopCount)
        {
            // All values, including the password and the numeric-looking BuildDate and ShopCount,
            // are passed on as strings with no checks at this layer.
            return dal.SetAgencyCompanyAccountInfo(agName, agArea, agAddress, agDescription, agLinkMan, agEmail, agMobile, agPhone, zongJi, agPassword,BuildDate,ShopCount);
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="info"></param>
        public void Insert(AgencyCompanyInfo info)
        {
            // The info object is passed on without any null or field checks here.
            dal.Insert(info);
        }

        /// <summary>
        /// 返还所有代理公司实体
        /// </summary>
        /// <returns></returns>
        public IList<AgencyCompanyInfo> GetAllAgencyCompanyInfo()
        {
            return dal.GetAllAgencyCompanyInfo();
        }
        /// <summary>
        /// 根据公司姓名取得公司ID
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public AgencyCompanyInfo GetAgencyCompanyIdByName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            return dal.GetAgencyCompanyIdByName(name);
        }

        /// <summary>
        /// 公司登陆
        /// </summary>
        /// <param name="name"></param>
        /// <param name="Password"></param>
        /// <returns></returns>
        public bool SiteIn(string name, string Password)
        {
            // An empty name or password fails the login at once, without a database call.
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(Password))
            {
                return false;
            }
            return dal.SiteIn(name,Password);
        }
        /// <summary>
        /// 根据公司登陆名取得公司ID
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public AgencyCompanyInfo GetAgencyCompanyIdByUserName(string userName)
        {
            // Like the other lookups, a null or empty user name returns null instead of calling
            // the data layer.
            if (string.IsNullOrEmpty(userName))
            {
                return null;
            }
            return dal.GetAgencyCompanyIdByUserName(userName);
        }
    }
}
