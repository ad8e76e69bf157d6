/*
 * Declares agent add, login check by name and password, and lookup by name.
 */
namespace cylaRex.IDAL
{
    /// <summary>
    /// 经纪人
    /// </summary>
    public interface IAgentPeople
    {
        bool Add(cylaRex.Model.AgentPeopleInof info);
        bool SiteIn(string name, string Password);
        cylaRex.Model.AgentPeopleInof GetIdByName(string name);
    }
}
