/*
 * Adds friend links. Button1 reads the title, URL, introduction and order from the text boxes and
 * saves the uploaded logo under friendLink, named from the URL as in the edit page. It then
 * inserts the row and rebinds GridView1 so the list shows it. An upload without a gif, bmp or jpg
 * extension, or whose name would leave the folder, only produces an alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.IO;


public partial class admin_frindLink : System.Web.UI.Page
{
    /// <summary>
    /// This is the same containment check as in the edit page: the resolved file path must begin
    /// with the folder path plus a separator.
    /// </summary>
    private static bool IsInsideFolder(string folder, string fileName)
    {
        string basePath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string fullPath = Path.GetFullPath(folder + "\\" + fileName);
        return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string link_title = this.TextBox1.Text.Trim();
        string link_url = this.TextBox2.Text.Trim();
        string link_jianjie = this.TextBox3.Text.Trim();
        int link_px = Convert.ToInt32(this.TextBox4.Text.Trim());
        //上传地址
        string imgname = FileUpload1.PostedFile.FileName;//上传文件全名
        // With no file chosen, the extension is empty and the check below fails, so a link is
        // never inserted without a logo.
        string filenameBack = imgname.Substring(imgname.LastIndexOf(".") + 1);//获取扩展名

        //获取图片名称
        string logoname1 = link_url.Substring(link_url.LastIndexOf("//") < 0 ? 0 : link_url.LastIndexOf("//") + 2).Replace("/", "_");
        string logoname = logoname1 + "." + filenameBack;//图片名


        SqlConnection mycon21 = new SqlConnection(YXSQL.SQLConnString);

        mycon21.Open();

        if (((filenameBack == "gif") | (filenameBack == "bmp") | (filenameBack == "jpg")) && IsInsideFolder(Server.MapPath("friendLink"), logoname))
        {
            FileUpload1.SaveAs(Server.MapPath("friendLink") + "\\" + logoname);

            SqlCommand mycom21 = new SqlCommand("insert into friendlinks(friend_title,friend_url,friend_introduce,friend_pic,friend_order) values(@friend_title,@friend_url,@friend_introduce,@friend_pic,@friend_order)", mycon21);
            mycom21.Parameters.AddWithValue("@friend_title", link_title);
            mycom21.Parameters.AddWithValue("@friend_url", link_url);
            mycom21.Parameters.AddWithValue("@friend_introduce", link_jianjie);
            mycom21.Parameters.AddWithValue("@friend_pic", logoname);
            mycom21.Parameters.AddWithValue("@friend_order", link_px);
            mycom21.ExecuteNonQuery();

            Response.Write("<script language= javascript>alert('友情链接添加成功！');</script>");

            // Rebinding after the insert makes the grid query again and show the new row.
            GridView1.DataBind();
        }
        else
        {
            Response.Write("<script language= javascript>alert('请上传gif,bmp或jpg格式的图片！');</script>");
        }
    }
}
