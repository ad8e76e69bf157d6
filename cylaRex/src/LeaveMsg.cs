/*
 * Appends a visitor's message to an XML file in the site as a new "Infomation" element (name,
 * telephone, email, content) under the "LeaveContent" root. Each call loads, changes and saves the
 * whole file inside a lock shared by all instances.
 */
using System.Web;
using System.Xml;
public class LeaveMsg
{
    /// <summary>
    /// Static, so concurrent calls cannot both load the old file and then lose one entry when they
    /// save.
    /// </summary>
    private static readonly object fileLock = new object();

    public LeaveMsg()
    {
    }

    public void addContent(string customerName,string Telephone,string Email, string Contnet)
    {
        lock (fileLock)
        {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        // The path is relative, so it resolves against the current request's folder, and the call
        // needs a live HttpContext.
        doc.Load(HttpContext.Current.Server.MapPath("LeaveConent\\leaveConent.xml"));

        XmlNode root = doc.SelectSingleNode("LeaveContent");

        XmlElement newinfo = doc.CreateElement("Infomation");

        XmlElement names = doc.CreateElement("name");
        XmlElement tel = doc.CreateElement("Telephone");
        XmlElement email = doc.CreateElement("Email");//引入email
        XmlElement content = doc.CreateElement("contnet");
        names.InnerText = customerName;
        tel.InnerText = Telephone;
        email.InnerText = Email;
        content.InnerText = Contnet;

        newinfo.AppendChild(names);
        newinfo.AppendChild(tel);
        newinfo.AppendChild(email);
        newinfo.AppendChild(content);


        root.AppendChild(newinfo);


        doc.Save(HttpContext.Current.Server.MapPath("LeaveConent\\leaveConent.xml"));
        }

        

    }

    
        
    
}
