/*
 * Lets a signed-in user upload, list, delete and recommend four kinds of pictures for one
 * building. All four kinds are rows of YX_Building_Household, told apart by Hou_Type 1 to 4.
 * Page_Load takes the id from the session and fills the four DataLists on the first request only.
 * Each upload handler checks the file, saves it under Upload with a time-stamped name, resizes and
 * watermarks that saved file, inserts a row of its type and then calls SetDefault for that type.
 * The delete and recommend handlers act on the clicked DataList row, limited to the session's id,
 * and rebind only that list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using cylaRex.BLL;

using cylaRex.Web;

public partial class Member_Member_SellFlats_UploadPic : System.Web.UI.Page
{
    /// <summary>
    /// One resizing helper, used by all four upload handlers on the file each has just saved.
    /// </summary>
    private UpFile uF = new UpFile();
    /// <summary>
    /// Set from the session on every request in Page_Load, which runs before any button handler on
    /// a postback, so every insert below uses the current session's id.
    /// </summary>
    int BU_ID;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without an admin session the user is sent to logion.aspx. Response.Redirect with one
        // argument ends the request, so the lines below only run when the session has that entry.
        if (Session["admin"] == null || Session["adminid"].ToString() == null)
        {
            Response.Redirect("../../logion.aspx");
        }
        
        // The session id is used as BU_ID in every query on this page, so a user only sees and
        // changes rows stored under their own id. Convert.ToInt32 throws if the session value
        // isn't a whole number.
        BU_ID = Convert.ToInt32(Session["adminid"].ToString());

       

        // The lists are bound only on the first request; on postbacks they come back from view
        // state. That is why each delete or recommend handler rebinds its own list after changing
        // the table.
        if (!IsPostBack)
        {
            dataBind(BU_ID);
            dataBind2(BU_ID);
            dataBind3(BU_ID);
            dataBind4(BU_ID);
        }
    }
    // The first picture of each kind stays the development's default one (Hou_Isdefault), which
    // the site's development lists show, as TJTPTuPianCL does for a listing's pictures.
    void SetDefault(int houType)
    {
        // Marks the lowest Hou_ID of this id and type, but only when no row of that type is marked
        // yet, so later uploads never move the mark. Example: type 3 rows 7 and 9 with no mark
        // make 7 the default; a new row 12 leaves 7 marked. The delete handlers don't call this,
        // so after the marked row is removed, a new one is picked only at the next upload of that
        // type.
        sqlHelper.ExecuteNonQuery(sqlHelper.ConnectionStringLocalTransaction, CommandType.Text,
            "update YX_Building_Household set Hou_Isdefault=1 where Hou_ID=(select min(Hou_ID) from YX_Building_Household where BU_ID=@BU_ID and Hou_Type=@Hou_Type)"
            + " and not exists (select Hou_ID from YX_Building_Household where BU_ID=@BU_ID and Hou_Type=@Hou_Type and Hou_Isdefault=1)",
            new SqlParameter("@BU_ID", BU_ID), new SqlParameter("@Hou_Type", houType));
    }
    //绑定效果图
    public void dataBind(int id)
    {
       
        // There is no ORDER BY, so SQL Server decides which two rows TOP returns. Type 1 here must
        // match what btnSubmit_Click passes to Intupian, or new pictures won't show in DataList1.
        string sql = "select top 2 * from YX_Building_Household where BU_ID=" + id + " and Hou_Type=1";
        YX_Building yx_building = new YX_Building();
        DataSet ds = yx_building.DsBind(sql);
        DataList1.DataSource = ds;
        DataList1.DataBind();
    }
    //绑定位置图
    public void dataBind2(int BU_ID)
    {
       
        // Type 2 rows, at most two, matching what btnSend_Click stores, shown in DataList2.
        string sql = "select top 2 * from YX_Building_Household   where   BU_ID=" + BU_ID + " and  Hou_Type=2";
        YX_Building yx_building = new YX_Building();
        DataSet ds = yx_building.DsBind(sql);
        DataList2.DataSource = ds;
        DataList2.DataBind();
    }
    //绑定户型图
    public void dataBind3(int BU_ID)
    {
        
        // Type 3 rows, at most eight, carrying the room sizes and dropdown values that
        // btnSubmit1_Click inserts.
        string sql = "select top 8 * from YX_Building_Household   where   BU_ID=" + BU_ID + " and  Hou_Type=3";
        YX_Building yx_building = new YX_Building();
        DataSet ds = yx_building.DsBind(sql);
        DataList3.DataSource = ds;
        DataList3.DataBind();
    }
    //绑定展示图
    public void dataBind4(int BU_ID)
    {
        
        // Type 4 rows, at most eight, each with the Hou_Picinfo text that btnSubmit2_Click
        // inserts.
        string sql = "select top 8 * from YX_Building_Household   where   BU_ID=" + BU_ID + " and  Hou_Type=4";
        YX_Building yx_building = new YX_Building();
        DataSet ds = yx_building.DsBind(sql);
        DataList4.DataSource = ds;
        DataList4.DataBind();
    }
    //上传效果图
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        
        // The checks run in order: file present, allowed extension, then size accepted by
        // CheckBytes. Each failure writes its own alert, and nothing is saved or inserted unless
        // all three pass.
        if (this.FileUpload1.HasFile)  //检查客户端是否指定了要上传的文件。
        {
            if (UpFile.IsAllowedExtension(FileUpload1))  //判断客户端指定要上传的文件是否合法。
            {
               
                    if (UpFile.CheckBytes(FileUpload1.PostedFile.ContentLength))
                    {
                        //获取当前时间
                        string bstrFileName, bstrDateTime, filesuffixes, truefilename;
                        //当前时间
                        bstrDateTime = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                        //真实文件名
                        filesuffixes = this.FileUpload1.PostedFile.FileName.Substring((this.FileUpload1.PostedFile.FileName.LastIndexOf(".") + 1));
                        // The stored name is the time stamp plus the text after the last dot of
                        // the client's file name. The time parts are not zero-padded, so month 3,
                        // day 7, hour 9, minute 5 and second 2 append "37952" after the year. A
                        // client name with no dot makes LastIndexOf return -1, so the whole name
                        // becomes the suffix.
                        bstrFileName = bstrDateTime + "." + filesuffixes;

                        // MapPath resolves two levels up from this page's folder to the Upload
                        // folder at the site root. The folder is kept apart from the file name
                        // because DrawImg takes them as separate values.
                        truefilename = Server.MapPath("../../Upload/");
                        // The file has to be on disk first, because ThumbnailImage, ReducedImage
                        // and DealImage each open it by this path, in that order.
                        this.FileUpload1.SaveAs(truefilename + bstrFileName);
                        
                        uF.ThumbnailImage(truefilename + bstrFileName);

                        //缩小图片为原来的0.9
                        uF.ReducedImage(0.9, truefilename + bstrFileName);
                        //调用加水印
                        DrawImg aa = new DrawImg();
                        // DrawImg gets the same folder and the bare saved name, so both must match
                        // the SaveAs target above; the font text and water.bmp are the watermark
                        // inputs for DealImage.
                        aa.PublicWorkingDirectory = Server.MapPath("../../Upload/");
                        aa.PublicImageName = bstrFileName;
                        aa.PublicFontString = "示例地产";
                        aa.PublicImageWater = "water.bmp";
                        //给照片添加水印
                        aa.DealImage();
                        GC.Collect();
                        YX_Building yxbuilding = new YX_Building();
                        // Type 1 matches the filter in dataBind, so the stored picture can appear
                        // in DataList1.
                        yxbuilding.Intupian(BU_ID, 1, bstrFileName);
                        // SetDefault runs after the insert, so when this is the first picture of
                        // its type, the new row is the one that gets marked.
                        SetDefault(1);
                        // Response.Write only adds a script to the output; the page still goes on
                        // to render after it.
                        Response.Write("<script>alert('效果图上传成功');window.location.href('UploadPic.aspx')</script>");
                    }
                    else
                    {
                        // CheckBytes sets the actual limit; the size in this message is only text.
                        Response.Write("<script>alert('对不起，图片大小超过了2M！请您重新上传！');window.location.href('UploadPic.aspx')</script>");
                    }
        }
            else
            {
                Response.Write("<script>alert('对不起,上传失败');window.location.href('UploadPic.aspx')</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('效果图片不能为空');window.location('UploadPic.aspx')</script>");
        }
    }
   //上传位置图
    protected void btnSend_Click(object sender, EventArgs e)
    {

        // Same flow as btnSubmit_Click, using FileUpload2 and Hou_Type 2.
        if (this.FileUpload2.HasFile)  //检查客户端是否指定了要上传的文件。
        {
            if (UpFile.IsAllowedExtension(FileUpload2))  //判断客户端指定要上传的文件是否合法。
            {
                
                    if (UpFile.CheckBytes(FileUpload2.PostedFile.ContentLength))
                    {
                        //获取当前时间
                        string bstrFileName, bstrDateTime, filesuffixes, truefilename;
                        //当前时间
                        bstrDateTime = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                        //真实文件名
                        filesuffixes = this.FileUpload2.PostedFile.FileName.Substring((this.FileUpload2.PostedFile.FileName.LastIndexOf(".") + 1));
                        // Same unpadded time-stamp name as in btnSubmit_Click.
                        bstrFileName = bstrDateTime + "." + filesuffixes;

                        truefilename = Server.MapPath("../../Upload/");

                        this.FileUpload2.SaveAs(truefilename + bstrFileName);
                        uF.ThumbnailImage(truefilename + bstrFileName);

                        //缩小图片为原来的0.9
                        uF.ReducedImage(0.9, truefilename + bstrFileName);
                        //调用加水印
                        DrawImg aa = new DrawImg();
                        aa.PublicWorkingDirectory = Server.MapPath("../../Upload/");
                        aa.PublicImageName = bstrFileName;
                        aa.PublicFontString = "示例地产";
                        aa.PublicImageWater = "water.bmp";
                        //给照片添加水印
                        aa.DealImage();
                        GC.Collect();
                        YX_Building yxbuilding = new YX_Building();
                        // Type 2 matches dataBind2, so the picture can appear in DataList2.
                        yxbuilding.Intupian(BU_ID, 2, bstrFileName);
                        // Marks this row only if no type 2 row is marked yet.
                        SetDefault(2);
                        Response.Write("<script>alert('位置图上传成功');window.location.href('UploadPic.aspx')</script>");
                    }
                    else
                    {
                        Response.Write("<script>alert('对不起，图片大小超过了2M！请您重新上传！');window.location.href('UploadPic.aspx')</script>");
                    
            }
        }
            else
            {
                Response.Write("<script>alert('对不起,上传失败');window.location.href('UploadPic.aspx')</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('位置图不能为空');window.location.href('UploadPic.aspx')</script>");
        }
    }

    //上传户型图
    protected void btnSubmit1_Click(object sender, EventArgs e)
    {
        //判断户型信息不能为空
        if (DropDownList1.SelectedValue == "0" || DropDownList2.SelectedValue == "请选择" || DropDownList3.SelectedValue == "请选择" || DropDownList4.SelectedValue == "请选择")
       {
                // All four dropdowns must be chosen: DropDownList1 rejects value 0, and the other
                // three reject their 请选择 item. The return comes before any file check, so nothing
                // is saved.
                Response.Write("<script>alert('请选择户型')</script>");
                return;
        }
        // TextBox2, 5, 3 and 4, in that order, feed Hou_ShiSize, Hou_TingSize, Hou_WeiSize and
        // Hou_ChuSize; the box numbers don't follow the column order.
        string txtshi = this.TextBox2.Text.ToString();
        string txting = this.TextBox5.Text.ToString();
        string txtwei = this.TextBox3.Text.ToString();
        string txtchu = this.TextBox4.Text.ToString();
        // An empty box counts as 0, so the sum below still converts.
        if (txtshi.Length == 0 || txtshi == null)
        {
            txtshi = "0";
        }

        if (txting.Length == 0 || txting == null)
        {
            txting = "0";
        }
        if (txtwei.Length == 0 || txtwei == null)
        {
            txtwei = "0";
        }
        if (txtchu.Length == 0 || txtchu == null)
        {
            txtchu = "0";
        }
        // Hou_ZongSize is the integer sum of the four boxes; for example 12, 20, 5 and 6 give
        // "43". Text that isn't a whole number, such as 12.5, makes Convert.ToInt32 throw
        // FormatException before any file is saved.
        string txtzong = Convert.ToString(Convert.ToInt32(txtshi) + Convert.ToInt32(txting) + Convert.ToInt32(txtwei) + Convert.ToInt32(txtchu));
        // The four dropdown values go, in order, to Hou_Shi, Hou_Ting, Hou_Wei and Hou_Chu.
        string txtdDP_DPYT = this.DropDownList1.SelectedValue.ToString();
        string txtdDP_DPJH = this.DropDownList2.SelectedValue.ToString();
        string txtdDP_DPPT = this.DropDownList3.SelectedValue.ToString();
        string txtdDP_DPHX = this.DropDownList4.SelectedValue.ToString();
        // The connection string named "cylaRex" must exist in configuration, or this line throws
        // before the file checks.
        string conn = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        // The connection is only created here; it is opened just around the insert, after the
        // image work is done.
        SqlConnection myConnection = new SqlConnection(conn);
        if (this.FileUpload3.HasFile)  //检查客户端是否指定了要上传的文件。
        {
            if (UpFile.IsAllowedExtension(FileUpload3))  //判断客户端指定要上传的文件是否合法。
            {
               
                    if (UpFile.CheckBytes(FileUpload3.PostedFile.ContentLength))
                    {
                        //获取当前时间
                        string bstrFileName, bstrDateTime, filesuffixes, truefilename;
                        //当前时间
                        bstrDateTime = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                        //真实文件名
                        filesuffixes = this.FileUpload3.PostedFile.FileName.Substring((this.FileUpload3.PostedFile.FileName.LastIndexOf(".") + 1));
                        bstrFileName = bstrDateTime + "." + filesuffixes;


                        // Same Upload folder and naming as the other upload handlers.
                        truefilename = Server.MapPath("../../Upload/");

                        //图片的真实路径。
                        this.FileUpload3.SaveAs(truefilename + bstrFileName);
                        uF.ThumbnailImage(truefilename + bstrFileName);

                        //缩小图片为原来的0.9
                        uF.ReducedImage(0.9, truefilename + bstrFileName);
                        //调用加水印
                        DrawImg aa = new DrawImg();
                        aa.PublicWorkingDirectory = Server.MapPath("../../Upload/");
                        aa.PublicImageName = bstrFileName;
                        aa.PublicFontString = "示例地产";
                        aa.PublicImageWater = "water.bmp";
                        //给照片添加水印
                        aa.DealImage();
                        GC.Collect();

                        // Hou_Type is fixed at 3 in the SQL text, matching dataBind3. The size
                        // parameters are passed as the strings read above.
                        string strSql = "insert into YX_Building_Household(BU_ID,Hou_Type,Hou_Pic,Hou_ShiSize,Hou_TingSize,Hou_WeiSize,Hou_ChuSize,Hou_ZongSize,Hou_Shi,Hou_Ting,Hou_Wei,Hou_Chu) values(@BU_ID,3,@Hou_Pic,@Hou_ShiSize,@Hou_TingSize,@Hou_WeiSize,@Hou_ChuSize,@Hou_ZongSize,@Hou_Shi,@Hou_Ting,@Hou_Wei,@Hou_Chu)";
                        SqlCommand cmd = new SqlCommand(strSql, myConnection);
                        cmd.Parameters.AddWithValue("@BU_ID", BU_ID);
                        cmd.Parameters.AddWithValue("@Hou_Pic", bstrFileName);
                        cmd.Parameters.AddWithValue("@Hou_ShiSize", txtshi);
                        cmd.Parameters.AddWithValue("@Hou_TingSize", txting);
                        cmd.Parameters.AddWithValue("@Hou_WeiSize", txtwei);
                        cmd.Parameters.AddWithValue("@Hou_ChuSize", txtchu);
                        cmd.Parameters.AddWithValue("@Hou_ZongSize", txtzong);
                        cmd.Parameters.AddWithValue("@Hou_Shi", txtdDP_DPYT);
                        cmd.Parameters.AddWithValue("@Hou_Ting", txtdDP_DPJH);
                        cmd.Parameters.AddWithValue("@Hou_Wei", txtdDP_DPPT);
                        cmd.Parameters.AddWithValue("@Hou_Chu", txtdDP_DPHX);

                        // Open and Close bracket only this insert.
                        myConnection.Open();
                        cmd.ExecuteNonQuery();
                        myConnection.Close();
                        // Marks this row only if no type 3 row is marked yet.
                        SetDefault(3);
                        Response.Write("<script>alert('户型图上传成功');window.location.href('UploadPic.aspx');</script>");
                    
                    }
                    else
                    {
                        Response.Write("<script>alert('对不起，图片大小超过了2M！请您重新上传！');window.location.href('UploadPic.aspx')</script>");
                       
                    }
                }
            else
            {
                Response.Write("<script>alert('对不起,上传失败');window.location.href('UploadPic.aspx')</script>");
            }
            }
        
        else
        {
            Response.Write("<script>alert('户型图不能为空');window.location.href('UploadPic.aspx')</script>");
        }

    }
    /// <summary>
    /// Uploads a type 4 picture with a description. TextBox1 is checked before the file, so an
    /// empty description stops the request before anything is saved.
    /// </summary>
    protected void btnSubmit2_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(TextBox1.Text.ToString()))
        {
            Response.Write("<script>alert('展示图说明不能为空')</script>");
            return;
            
        }
        // Stored as Hou_Picinfo and shown with the picture in DataList4.
        string info = TextBox1.Text.ToString();
        if (this.FileUpload4.HasFile)  //检查客户端是否指定了要上传的文件。
        {
            if (UpFile.IsAllowedExtension(FileUpload4))  //判断客户端指定要上传的文件是否合法。
            {
                
                    if (UpFile.CheckBytes(FileUpload4.PostedFile.ContentLength))
                    {


                        string bstrFileName, bstrDateTime, filesuffixes, truefilename;
                        //当前时间
                        bstrDateTime = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                        //真实文件名
                        filesuffixes = this.FileUpload4.PostedFile.FileName.Substring((this.FileUpload4.PostedFile.FileName.LastIndexOf(".") + 1));
                        bstrFileName = bstrDateTime + "." + filesuffixes;


                        truefilename = Server.MapPath("../../Upload/");
                        // Same save, resize and watermark order as the other handlers, all on the
                        // same path.
                        this.FileUpload4.SaveAs(truefilename + bstrFileName);
                        
                        uF.ThumbnailImage(truefilename + bstrFileName);

                        //缩小图片为原来的0.9
                        uF.ReducedImage(0.9, truefilename + bstrFileName);
                        //调用加水印
                        DrawImg aa = new DrawImg();
                        aa.PublicWorkingDirectory = Server.MapPath("../../Upload/");
                        aa.PublicImageName = bstrFileName;
                        aa.PublicFontString = "示例地产";
                        aa.PublicImageWater = "water.bmp";
                        //给照片添加水印
                        aa.DealImage();
                        GC.Collect();
                        // Here the connection is created and opened only after the image work has
                        // finished.
                        string conn = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
                        SqlConnection myConnection = new SqlConnection(conn);
                        myConnection.Open();
                        // Hou_Type 4 in the SQL text matches dataBind4.
                        string strSql = "insert into YX_Building_Household(BU_ID,Hou_Type,Hou_Pic,Hou_Picinfo) values(@BU_ID,4,@Hou_Pic,@Hou_Picinfo)";
                        SqlCommand cmd = new SqlCommand(strSql, myConnection);
                        cmd.Parameters.AddWithValue("@BU_ID", BU_ID);
                        cmd.Parameters.AddWithValue("@Hou_Pic", bstrFileName);
                        cmd.Parameters.AddWithValue("@Hou_Picinfo", info);

                        cmd.ExecuteNonQuery();
                        myConnection.Close();
                        // Marks this row only if no type 4 row is marked yet.
                        SetDefault(4);
                        Response.Write("<script>alert('展示图上传成功');window.location.href('UploadPic.aspx')</script>");
                    }
                    else
                    {
                        Response.Write("<script>alert('对不起，图片大小超过了2M！请您重新上传！');window.location.href('UploadPic.aspx')</script>");
                        return;
                    }
            }
            else
            {
                Response.Write("<script>alert('对不起,上传失败');window.location.href('UploadPic.aspx')</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('展示图不能为空');window.location.href('UploadPic.aspx')</script>");
        }

    }
    //删除效果图
    protected void DataList1_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        // Reads the session id again into a local that hides the field. The delete matches both
        // Hou_ID and BU_ID, so a key belonging to another id's row deletes nothing.
        int BU_ID = Convert.ToInt32(Session["adminid"]);
        // DataKeys holds each row's key-field value in display order, so the clicked item's
        // ItemIndex picks the key of that row.
        string Hou_ID = DataList1.DataKeys[e.Item.ItemIndex].ToString();
        string conn = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection myConnection = new SqlConnection(conn);
        myConnection.Open();
        string strSql = "delete from YX_Building_Household where Hou_ID=@Hou_ID and BU_ID=@BU_ID";
        SqlCommand cmd = new SqlCommand(strSql, myConnection);
        cmd.Parameters.AddWithValue("@Hou_ID", Hou_ID);
        cmd.Parameters.AddWithValue("@BU_ID", BU_ID);

        // Only the database row is removed; the file under Upload stays on disk, and the default
        // mark is not moved to another row here.
        cmd.ExecuteNonQuery();
        myConnection.Close();
        // Rebinding is needed because Page_Load binds only on the first request; without it the
        // removed row would stay listed.
        dataBind(BU_ID);

    }
    //删除位置图
    protected void DataList2_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        // Same as DataList1_DeleteCommand, for type 2 rows in DataList2.
        int BU_ID = Convert.ToInt32(Session["adminid"]);
        string Hou_ID = DataList2.DataKeys[e.Item.ItemIndex].ToString();
        string conn = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection myConnection = new SqlConnection(conn);
        myConnection.Open();
        string strSql = "delete from YX_Building_Household where Hou_ID=@Hou_ID and BU_ID=@BU_ID";
        SqlCommand cmd = new SqlCommand(strSql, myConnection);
        cmd.Parameters.AddWithValue("@Hou_ID", Hou_ID);
        cmd.Parameters.AddWithValue("@BU_ID", BU_ID);

        cmd.ExecuteNonQuery();
        myConnection.Close();
        // Rebinds only DataList2; the other lists keep their view state.
        dataBind2(BU_ID);

    }
    //删除户型图
    protected void DataList3_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        // Same delete, for type 3 rows in DataList3.
        int BU_ID = Convert.ToInt32(Session["adminid"]);
        string Hou_ID = DataList3.DataKeys[e.Item.ItemIndex].ToString();
        string conn = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection myConnection = new SqlConnection(conn);
        myConnection.Open();
        string strSql = "delete from YX_Building_Household where Hou_ID=@Hou_ID and BU_ID=@BU_ID"; 
        SqlCommand cmd = new SqlCommand(strSql, myConnection);
        cmd.Parameters.AddWithValue("@Hou_ID", Hou_ID);
        cmd.Parameters.AddWithValue("@BU_ID", BU_ID);

        cmd.ExecuteNonQuery();
        myConnection.Close();
        dataBind3(BU_ID);

    }
    //推荐户型图
    protected void DataList3_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        int BU_ID = Convert.ToInt32(Session["adminid"]);
        string Hou_ID = DataList3.DataKeys[e.Item.ItemIndex].ToString();
        string conn = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection myConnection = new SqlConnection(conn);
        myConnection.Open();
        // Sets the recommendation flag on the clicked room-type row. Nothing on this page clears
        // the flag, so several rows can be flagged at once, and clicking again leaves it at 1.
        string strSql = "update  YX_Building_Household set Hou_IsRecommendation=1 where Hou_ID=@Hou_ID and BU_ID=@BU_ID"; 
        SqlCommand cmd = new SqlCommand(strSql, myConnection);
        cmd.Parameters.AddWithValue("@Hou_ID", Hou_ID);
        cmd.Parameters.AddWithValue("@BU_ID", BU_ID);

        cmd.ExecuteNonQuery();
        myConnection.Close();
        // The alert is written before the rebind; both go into the same response.
        Response.Write("<script>alert('推荐成功')</script>");
        dataBind3(BU_ID);

    }
    //推荐展示图
    protected void DataList4_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        int BU_ID = Convert.ToInt32(Session["adminid"]);
        string Hou_ID = DataList4.DataKeys[e.Item.ItemIndex].ToString();
        string conn = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection myConnection = new SqlConnection(conn);
        myConnection.Open();
        // Same flag update as DataList3_UpdateCommand, for type 4 rows in DataList4.
        string strSql = "update  YX_Building_Household set Hou_IsRecommendation=1 where Hou_ID=@Hou_ID and BU_ID=@BU_ID"; 
        SqlCommand cmd = new SqlCommand(strSql, myConnection);
        cmd.Parameters.AddWithValue("@Hou_ID", Hou_ID);
        cmd.Parameters.AddWithValue("@BU_ID", BU_ID);

        cmd.ExecuteNonQuery();
        myConnection.Close();
        Response.Write("<script>alert('推荐成功')</script>");
        dataBind4(BU_ID);

    }
    //删除展示图
    protected void DataList4_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        // Same delete, for type 4 rows in DataList4; the file stays on disk and the default mark
        // is not moved.
        int BU_ID = Convert.ToInt32(Session["adminid"]);
        string Hou_ID = DataList4.DataKeys[e.Item.ItemIndex].ToString();
        string conn = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
        SqlConnection myConnection = new SqlConnection(conn);
        myConnection.Open();
        string strSql = "delete from YX_Building_Household where Hou_ID=@Hou_ID and BU_ID=@BU_ID"; 
        SqlCommand cmd = new SqlCommand(strSql, myConnection);
        cmd.Parameters.AddWithValue("@Hou_ID", Hou_ID);
        cmd.Parameters.AddWithValue("@BU_ID", BU_ID);

        cmd.ExecuteNonQuery();
        myConnection.Close();
        dataBind4(BU_ID);

    }
}
