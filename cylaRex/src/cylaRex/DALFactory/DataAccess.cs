/*
 * Creates data-access objects by reflection. Each static method appends a fixed class name to the
 * namespace read from the WebDAL app setting, loads that type by name, creates it with its
 * parameterless constructor and casts it to the matching cylaRex.IDAL interface. Callers depend
 * only on the interfaces, and configuration picks the implementing classes.
 */
using System;
using System.Data.SqlClient;

namespace cylaRex.DALFactory
{
    public sealed class DataAccess
    {
        /// <summary>
        /// Read once, on first use of the class. If the key is missing, path is null and the
        /// concatenation yields names such as ".AgencyCompany", which match no type.
        /// </summary>
        private static readonly string path = System.Configuration.ConfigurationManager.AppSettings["WebDAL"];
        public DataAccess()
        { }
        /// <summary>
        /// create AgencyCompany() interface
        /// </summary>
        /// <returns></returns>
        public static cylaRex.IDAL.IAgencyCompany CretateAgencyCompany()
        {
            string ClassNamespace = path + ".AgencyCompany";

            // Type.GetType with a name that has no assembly qualifier searches only the calling
            // assembly and mscorlib. On no match it returns null, and Activator.CreateInstance
            // throws ArgumentNullException. A type that does not implement the interface fails at
            // the cast with InvalidCastException.
            Type type = Type.GetType(ClassNamespace);
            return (cylaRex.IDAL.IAgencyCompany)Activator.CreateInstance(type);
        }

        public static cylaRex.IDAL.IAgencyShop CreateAgencyShop()
        {
            string ClassNamespace = path + ".AgencyShop";
            Type type = Type.GetType(ClassNamespace);
            return (cylaRex.IDAL.IAgencyShop)Activator.CreateInstance(type);
        }

        public static cylaRex.IDAL.IGeRenYH GeRenFaBu()
        {
            string ClassNamespace = path + ".GeRenFaBu";
            Type type = Type.GetType(ClassNamespace);
            return (cylaRex.IDAL.IGeRenYH)Activator.CreateInstance(type);
        }
        public static cylaRex.IDAL.IBuilding BuildingSell()
        {
            // This method builds ExecuBuilding as IBuilding; the BuildingSell class comes from
            // CreateBuildingSell below.
            string ClassNamespace = path + ".ExecuBuilding";
            Type type = Type.GetType(ClassNamespace);
            return (cylaRex.IDAL.IBuilding)Activator.CreateInstance(type);
        }

        public static cylaRex.IDAL.IBuildingSell CreateBuildingSell()
        {
            string ClassNamespace = path + ".BuildingSell";
            Type type = Type.GetType(ClassNamespace);
            return (cylaRex.IDAL.IBuildingSell)Activator.CreateInstance(type);
        }


        public static cylaRex.IDAL.IYX_Building_Registration CreateYX_Building_Registration()
        {
            string ClassNamespace = path + ".YX_Building_Registration";
            Type type = Type.GetType(ClassNamespace);
            return (cylaRex.IDAL.IYX_Building_Registration)Activator.CreateInstance(type);
        }
        public static cylaRex.IDAL.IYX_Building_Commentar CreateYX_Building_Commentar()
        {
            string ClassNamespace = path + ".YX_Building_Commentar";
            Type type = Type.GetType(ClassNamespace);
            return (cylaRex.IDAL.IYX_Building_Commentar)Activator.CreateInstance(type);
        }
        public static cylaRex.IDAL.IAgentPeople Instance()
        {
            string ClassNamespace = path + ".AgentPeople";
            Type type = Type.GetType(ClassNamespace);
            return (cylaRex.IDAL.IAgentPeople)Activator.CreateInstance(type);
        }
    }
}
