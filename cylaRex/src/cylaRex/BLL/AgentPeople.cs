/*
 * Business layer for agent accounts that passes each call to a data-access object created once by
 * DataAccess.Instance; Add and SiteIn return false for null or empty input without calling it.
 */
using cylaRex.IDAL;
using cylaRex.DALFactory;
using cylaRex.Model;
namespace cylaRex.BLL
{
 public  class AgentPeople
    {
        /// <summary>
        /// Static, so every instance shares one data-access object.
        /// </summary>
        private static readonly IAgentPeople dal = DataAccess.Instance();
        public bool Add(AgentPeopleInof info)
        {
            if (info == null)
            {
                return false;
            }
            return dal.Add(info);
        }
        public bool SiteIn(string name, string Password)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(Password))
            {
                return false;
            }
            return dal.SiteIn(name, Password);
        }
        public AgentPeopleInof GetIdByName(string name)
        {
            return dal.GetIdByName(name);
        }
    }
}
