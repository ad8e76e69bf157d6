/*
 * Adds a channel from an admin form. Page_Load first checks the YX_Admin login. The click handler
 * then reads the form fields and sends them, with the current template ID, to the stored procedure
 * YX_CMSAddChannel. When the channel type is 1, it creates a folder under the site root and copies
 * either the Article or the Product folder into it, then shows a success message.
 */
using System;
using System.Data;

public partial class Admin_Channel_YX_AddChannel : System.Web.UI.Page
{
    protected Admin_YX_CheckLogin chk1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A failed check redirects the parent frame to the admin index, and Response.End stops the
        // page so no handler runs after it.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
    }
    /// <summary>
    /// 增加频道
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        // MyClass is used only to supply the template ID for parameter 7.
        CylaRexCMS MyClass = new CylaRexCMS();


        int Stat = 0;
        int Type = 0;
        int Model = 1;
        string Name = "";
        string Exc = "";
        string Url = "";
        string Dir = "";

        Name = Channelname.Text;
        // A non-numeric value makes Convert.ToInt32 throw; Model 1 later picks the Article source
        // folder, and any other value picks Product.
        Model = Convert.ToInt32(DropDownList1.Text);
        Exc = exc.Value;
        // A missing cmstype gives null, which Convert.ToInt16 turns into 0, so no folder is
        // created.
        Type = Convert.ToInt16(Request["cmstype"]);
        Dir = dir.Value;

        // Stat stays 0 unless RadioButton8 is checked.
        if (RadioButton8.Checked)
        {
            Stat = 1;
        }

        Url = url.Value;


        YXSQL Mysql = new YXSQL();
        Mysql.Open();

        // Eight entries, one per stored-procedure parameter, each given type, size, value,
        // direction and name.
        YXSQL.YX_ProceducreParameter[] parameter = new YXSQL.YX_ProceducreParameter[8];

        parameter[0].L_dbtPType = SqlDbType.VarChar;
        parameter[0].L_iPSize = 50;
        parameter[0].L_obPValue = Name;
        parameter[0].L_pdDirection = ParameterDirection.Input;
        parameter[0].L_strPName = "@YX_ChannelName";

        parameter[1].L_dbtPType = SqlDbType.VarChar;
        parameter[1].L_iPSize = 100;
        parameter[1].L_obPValue = Exc;
        parameter[1].L_pdDirection = ParameterDirection.Input;
        parameter[1].L_strPName = "@YX_ChannelExc";

        parameter[2].L_dbtPType = SqlDbType.Int;
        parameter[2].L_iPSize = 4;
        parameter[2].L_obPValue = Type;
        parameter[2].L_pdDirection = ParameterDirection.Input;
        parameter[2].L_strPName = "@YX_ChannelType";

        parameter[3].L_dbtPType = SqlDbType.Int;
        parameter[3].L_iPSize = 4;
        parameter[3].L_obPValue = Model;
        parameter[3].L_pdDirection = ParameterDirection.Input;
        parameter[3].L_strPName = "@YX_ChannelMode";

        parameter[4].L_dbtPType = SqlDbType.VarChar;
        parameter[4].L_iPSize = 10;
        parameter[4].L_obPValue = Dir;
        parameter[4].L_pdDirection = ParameterDirection.Input;
        parameter[4].L_strPName = "@YX_ChannelDir";

        parameter[5].L_dbtPType = SqlDbType.Int;
        parameter[5].L_iPSize = 4;
        parameter[5].L_obPValue = Stat;
        parameter[5].L_pdDirection = ParameterDirection.Input;
        parameter[5].L_strPName = "@YX_ChannelStat";

        parameter[6].L_dbtPType = SqlDbType.VarChar;
        parameter[6].L_iPSize = 50;
        parameter[6].L_obPValue = Url;
        parameter[6].L_pdDirection = ParameterDirection.Input;
        parameter[6].L_strPName = "@YX_ChannelUrl";

        parameter[7].L_dbtPType = SqlDbType.VarChar;
        parameter[7].L_iPSize = 50;
        parameter[7].L_obPValue = MyClass.TemplateID();
        parameter[7].L_pdDirection = ParameterDirection.Input;
        parameter[7].L_strPName = "@YX_Template";

        // The insert runs before any folder work, so an exception while creating or copying
        // folders leaves the new channel row in place.
        Mysql.YX_PROCEDURE_NonQuery("YX_CMSAddChannel", parameter);

        // With a site root of C:\site and a dir value of news, FName becomes C:\site/news.
        string FName = Server.MapPath(@"~") + "/" + dir.Value;
        string Cfile = "";

        if (Model == 1)
        {
            Cfile = Server.MapPath(@"~") + "/Article";
        }
        else
        {
            Cfile = Server.MapPath(@"~") + "/Product";
        }

        // Type 1 is the value the channel list labels as an internal channel; other types only get
        // the database row.
        if (Type == 1)
        {
            //创建文件夹
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(FName);
            // DirectoryInfo.Create does nothing if the folder already exists, so CopyDir is still
            // called with the existing folder as target.
            di.Create();
            DoDirfile Movefile = new DoDirfile();
            Movefile.CopyDir(Cfile, FName);
        }

        ShowMsg.ShowSucMessage("操作成功", null, 1);


    }
}
