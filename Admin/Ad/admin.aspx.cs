/*
 * Manages advertisement entries stored in App_Data/ad.xml through a DataList. fill reads the XML
 * into a DataSet, binds its first table and keeps the DataSet in Session["dst"]. The add, update
 * and delete handlers change that session copy, write the whole DataSet back to the file and call
 * fill again, so the file and the list stay in step. fill runs on the first load, so the session
 * copy exists before any command handler uses it. Adding goes through Panel1, where an image can
 * be uploaded first and its path lands in padadr.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ad_admin : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            // Unlike the upload page, this checks the login on every request, postbacks included,
            // and ends the response when the check fails.
            Response.End();
        }
        ((Label)Master.FindControl("Label1")).Text = "广告信息管理";
        
        if (!IsPostBack)
        {
            // Runs only on the first load; the handlers call fill themselves after they change the
            // data.
            fill();
        }
    }

    protected void fill()
    {
        DataSet ds = new DataSet();
        ds.ReadXml(Server.MapPath("../../App_Data/ad.xml"));
        // The unsorted DefaultView keeps rows in table order, which the handlers rely on when they
        // use the item index as the row index.
        DataList1.DataSource = ds.Tables[0].DefaultView;
        DataList1.DataBind();
        Session["dst"] = ds;
    }

    protected void addbtn_Click(Object source, DataListCommandEventArgs e)
    {
        Panel1.Visible = true;
    }

    protected void uplink_Click(object sender, EventArgs e)
    {
        div2.Visible = true;
        padadr.Focus();
    }

    protected void upimg_Click(object sender, EventArgs e)
    {
        String localpath = Path.GetFileName(FileUpload1.FileName.ToString());
        Int32 size = Convert.ToInt32(FileUpload1.PostedFile.ContentLength);
        String filetype = FileUpload1.PostedFile.ContentType.ToString();
        string parsetype = filetype.Substring(0, 5);
        // A file is accepted only when the browser-sent content type begins with "image" and its
        // extension also maps to an image MIME type; the name is taken without its client path.
        if (parsetype == "image" && localpath.Length > 0 && MimeMapping.GetMimeMapping(localpath).StartsWith("image/", StringComparison.OrdinalIgnoreCase))
        {
            // 204800 bytes is 200 × 1024, the 200K limit given in the message.
            if (size < 204800)
            {
                FileUpload1.PostedFile.SaveAs(Server.MapPath("~/Admin/Ad/img/") + localpath);
                Image1.ImageUrl = "~/Admin/Ad/img/"+localpath;
                // The app-relative path goes into padadr, which addad stores as ImageUrl; when a
                // file is rejected, padadr holds the message instead.
                padadr.Text = "~/Admin/Ad/img/" + localpath;
            }
            else
            {
                padadr.Text = " 图片过大，请选择一张小于200Ｋ的图片";
            }
        }
        else
        {
            padadr.Text = "该文件类型不被允许上传";
        }
        padkey.Focus();
    }
    
    protected void addad_Click(object sender, EventArgs e)
    {
        // Uses the DataSet cached by fill rather than reading the file again.
        DataSet ds = (DataSet)Session["dst"];
        DataRow drow = ds.Tables[0].NewRow();
        drow["ImageUrl"] = padadr.Text.ToString();
        drow["NavigateUrl"] = padurl.Text.ToString();
        drow["AlternataText"] = padname.Text.ToString();
        drow["Keyword"] = padkey.Text.ToString();
        // Impressions is stored as the text typed into padqz.
        drow["Impressions"] = padqz.Text.ToString();
        ds.Tables[0].Rows.Add(drow);
        Session["dst"] = ds;
        // Rewrites the whole file, then fill reads it again so the list shows the new row.
        ds.WriteXml(Server.MapPath("../../App_Data/ad.xml"));
        fill();
        Panel1.Visible = false;
        padadr.Text = "";
        padurl.Text = "";
        padname.Text = "";
        padkey.Text = "";
        padqz.Text = "";
        Panel1.Visible = false;
    }
    protected void DataList1_EditCommand(object source, DataListCommandEventArgs e)
    {
        // Setting the index alone does not redraw the row as editable; fill rebinds so the edit
        // template appears.
        DataList1.EditItemIndex = (int)e.Item.ItemIndex;
        fill();
     
    }
    protected void DataList1_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        DataSet dss = (DataSet)Session["dst"];
        // ItemIndex is used as the row position in the table, which matches fill's unsorted
        // binding.
        dss.Tables[0].Rows.Remove(dss.Tables[0].Rows[e.Item.ItemIndex]);
        Session["dst"] = dss;
        dss.WriteXml(Server.MapPath("../../App_Data/ad.xml"));
        fill();
        
    }
    protected void DataList1_CancelCommand(object source, DataListCommandEventArgs e)
    {
        DataList1.EditItemIndex = -1;
        fill();
    }
    protected void DataList1_UpdateCommand(object source, DataListCommandEventArgs e)
    {

        DataSet ds = (DataSet)Session["dst"];
        // The edit template's text boxes tadadr, tadurl, tadname, tadkey and tadqz map to the same
        // columns as the add form.
        ds.Tables[0].Rows[e.Item.ItemIndex]["ImageUrl"] = ((TextBox)e.Item.FindControl("tadadr")).Text;
        ds.Tables[0].Rows[e.Item.ItemIndex]["NavigateUrl"] = ((TextBox)e.Item.FindControl("tadurl")).Text;
        ds.Tables[0].Rows[e.Item.ItemIndex]["AlternataText"] = ((TextBox)e.Item.FindControl("tadname")).Text;
        ds.Tables[0].Rows[e.Item.ItemIndex]["Keyword"] = ((TextBox)e.Item.FindControl("tadkey")).Text;
        ds.Tables[0].Rows[e.Item.ItemIndex]["Impressions"] = ((TextBox)e.Item.FindControl("tadqz")).Text;
        Session["dst"] = ds;
        ds.WriteXml(Server.MapPath("../../App_Data/ad.xml"));
        // Leaving edit mode before fill makes the rebind show the row read-only.
        DataList1.EditItemIndex = -1;
        fill();
    }
    protected void addbtn_Click1(object sender, EventArgs e)
    {
        Panel1.Visible = true;
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Cancels the add form by clearing its fields and hiding Panel1 without saving anything.
        padadr.Text = "";
        padurl.Text = "";
        padname.Text = "";
        padkey.Text = "";
        padqz.Text = "";
        Panel1.Visible = false;
    }
}
