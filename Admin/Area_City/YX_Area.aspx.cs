/*
 * An admin page for two levels of regions: city-level areas and the smaller areas that belong to
 * each city. Each request first requires a logged-in "YX_Admin" user. Every add, edit or delete
 * calls a YXArea method and then rebuilds the lists through BindArea, which fills both city lists
 * and then loads the small areas of the city selected in arealist. Several image buttons only show
 * or hide input panels, and a later postback of the matching submit button does the actual write.
 * Results and input errors reach the user as JavaScript alerts registered on the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class Admin_Area_City_YX_Area : System.Web.UI.Page
{
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // A user who fails the check is sent to the index page. Response.Redirect(url) ends the
        // response by default, so nothing below runs for that user.
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {

            Response.Redirect("../index.aspx");
        }
        // Binding happens only on the first GET. On postbacks, view state keeps the lists and what
        // the user selected, and the event handlers rebind after they change data.
        if (!Page.IsPostBack)
        {
            BindArea();

        }
        // The confirm attributes are added on every request. If the user cancels the dialog, the
        // postback that runs the delete handlers never happens.
        delareabtn.Attributes.Add("onclick", "javascript:return confirm('你确认要删除吗?')");
        delsmallbtn.Attributes.Add("onclick", "javascript:return confirm('你确认要删除吗?')");
    }

    /// <summary>
    /// Two separate Select_Area calls fill two lists. areanamelist is the parent picker used when
    /// adding a small area, and arealist is the main city list that drives smalllist.
    /// </summary>
    public void BindArea()
    {

        areanamelist.DataSource = YXArea.Select_Area();
        areanamelist.DataTextField = "area_name";
        areanamelist.DataValueField = "area_id";
        areanamelist.DataBind();
       
        arealist.DataSource = YXArea.Select_Area();
        arealist.DataTextField = "area_name";
        arealist.DataValueField = "area_id";
        arealist.DataBind();

        BindSmallArea();

    }

    /// <summary>
    /// Nothing happens when arealist is empty, so smalllist keeps its old items. When a city is
    /// selected, kindname shows that city's name and smalllist is loaded with its rows, keyed by
    /// "id".
    /// </summary>
    public void BindSmallArea()
    {

        if (arealist.Items.Count > 0)
        {
            if (arealist.SelectedIndex > -1)
            {
                kindname.Text = "属于<font color=red><b>" + arealist.SelectedItem.ToString() + "</b></font>→";
                smalllist.DataSource = YXArea.Select_SmallArea(arealist.SelectedValue.ToString());
                smalllist.DataValueField = "id";
                smalllist.DataTextField = "smallarea_name";
                smalllist.DataBind();

            }
            else
            {
                smalllist.Items.Clear(); 

            }
        }
    
    }

    /// <summary>
    /// The insert runs only when CleanString.InputText returns a non-empty result for the text.
    /// Insert_Area's result picks the alert: 1 means success, -1 gets its own message, and 0 and
    /// any other value share the same message.
    /// </summary>
    protected void add_city_Click(object sender, EventArgs e)
    {
        
        if (CleanString.InputText(city.Text.ToString(), city.Text.ToString().Length) != "")
        {

            int add = YXArea.Insert_Area(city.Text.ToString());
            switch (add)
            {
              
                // Only on success does the form close, the text box clear and the lists rebind, so
                // they show the new city.
                case 1:         
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "addarea", "<script language='javascript'>alert(' 添加市级区域成功！ ');</script>");
                    areapanel.Visible = false;
                    city.Text = "";
                    BindArea();
                    break;
               
                case -1:         
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "addarea", "<script language='javascript'>alert('对不起！ 添加市级区域失败！该名称已经存在,请另换一个！');</script>");
                    
                    break;
               
               case 0:         
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "addarea", "<script language='javascript'>alert(' 添加市级区域失败，未知的异常错误！');</script>");
                    
                    break;  

                    default:
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "addarea", "<script language='javascript'>alert(' 添加市级区域失败，未知的异常错误！');</script>");
                    
                    break; 
                    

            }
        }
        else
        {
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "addareaname", "<script language='javascript'>alert(' 请输入市级区域的名称！');</script>");
        }

    }
    
    /// <summary>
    /// The parent city comes from areanamelist, not from arealist. If areanamelist has items but
    /// none is selected, the handler does nothing and shows no alert.
    /// </summary>
    protected void add_smallarea_Click(object sender, EventArgs e)
    {
        if (CleanString.InputText(smallarea.Text.ToString(), smallarea.Text.ToString().Length) != "")
        {

            if (areanamelist.Items.Count > 0)
            {
                if (areanamelist.SelectedIndex > -1)
                {

                    // The city index in arealist is recorded here and written back before BindArea
                    // rebuilds the lists.
                    int selindex = arealist.SelectedIndex;
                    int add = YXArea.Insert_SmallArea(smallarea.Text.ToString(), areanamelist.SelectedValue);
                    switch (add)
                    {

                        case 1:
                            Page.ClientScript.RegisterClientScriptBlock(GetType(), "addsmallarea", "<script language='javascript'>alert(' 添加小区域成功！ ');</script>");
                            smallpanel.Visible = false;
                            smallarea.Text = "";
                            arealist.SelectedIndex = selindex;
                            BindArea();
                            break;

                        case -1:
                            Page.ClientScript.RegisterClientScriptBlock(GetType(), "addsmallarea", "<script language='javascript'>alert('对不起！ 添加小区域失败！该名称已经存在,请另换一个！');</script>");

                            break;

                        case 0:
                            Page.ClientScript.RegisterClientScriptBlock(GetType(), "addsmallarea", "<script language='javascript'>alert(' 添加小区域失败，未知的异常错误！');</script>");

                            break; 
                        default:
                            Page.ClientScript.RegisterClientScriptBlock(GetType(), "addsmallarea", "<script language='javascript'>alert(' 添加小区域失败，未知的异常错误！');</script>");

                            break;
                        
                    }
                }
            }
            else
            {
                // This alert is reached only when areanamelist has no items, meaning no city
                // exists yet.
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "addareano", "<script language='javascript'>alert(' 请先添加小区域名称后再添加小区域名称！');</script>");
            }

        }
        else
        {
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "addareaname", "<script language='javascript'>alert(' 请输入小区域名称！');</script>");
        }
    }
    
    /// <summary>
    /// This toggles the add-city panel. Both branches of the second test hide the small-area panel,
    /// so the two add forms are never shown together.
    /// </summary>
    protected void addareabtn_Click(object sender, ImageClickEventArgs e)
    {

        if (!areapanel.Visible)
        {
            areapanel.Visible = true;
        }
        else
        {
            areapanel.Visible = false;
        }

        if (smallpanel.Visible)
        {
            smallpanel.Visible = false;
        }
        else
        {
            smallpanel.Visible = false;
        }

    }

    
    protected void addsmallbtn_Click(object sender, ImageClickEventArgs e)
    {
        if (!smallpanel.Visible)
        {
            smallpanel.Visible = true;
        }
        else
        {
            smallpanel.Visible = false;
        }


        // Both branches hide the add-city panel, just as addareabtn_Click always hides the
        // small-area panel.
        if (areapanel.Visible)
        {
            areapanel.Visible = false;
        }
        else
        {
            areapanel.Visible = false;
        }


        if (arealist.Items.Count > 0)
        {
            if (arealist.SelectedIndex > -1)
            {
               
                // The parent picker is preset to the city chosen in the main list. The match is
                // made by index, so it holds only while both lists contain the same rows in the
                // same order.
                areanamelist.SelectedIndex = arealist.SelectedIndex;
               
            }

        }

    }
    /// <summary>
    /// Changing the city reloads only the small-area list. BindArea is not called, so the city
    /// lists are not touched.
    /// </summary>
    protected void arealist_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindSmallArea();
    }


    /// <summary>
    /// This toggles the rename panel and prefills it with the selected city's name. With an empty
    /// arealist, nothing happens.
    /// </summary>
    protected void editareabtn_Click(object sender, ImageClickEventArgs e)
    {
        if (arealist.Items.Count > 0)
        {
            if (arealist.SelectedIndex > -1)
            {
                if (!editareapanel.Visible)
                {
                    editareapanel.Visible = true;
                }
                else
                {
                    editareapanel.Visible = false;
                }

                modiareaname.Text = arealist.SelectedItem.ToString();

            }
            else
            {
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "addareaname", "<script language='javascript'>alert(' 请选择要修改的市级区域的名称！');</script>");
            }

        }
    }


    /// <summary>
    /// The city to rename is whatever arealist has selected at the time of this postback. The
    /// return value of Update_Area is not checked, so the panel closes and the lists rebind in any
    /// case.
    /// </summary>
    protected void editarea_btn_Click(object sender, EventArgs e)
    {
        if (CleanString.InputText(modiareaname.Text.ToString(), modiareaname.Text.ToString().Length) != "")
        {

            YXArea.Update_Area(arealist.SelectedValue.ToString(), modiareaname.Text.ToString());

            if (editareapanel.Visible)
            {
                editareapanel.Visible = false;
            }
            else
            {
                editareapanel.Visible = false;
            }

            BindArea();

        }
        else
        {
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "addareaname", "<script language='javascript'>alert(' 请输入修改的市级区域的名称！');</script>");
        }
    }


    /// <summary>
    /// This deletes the selected city by its area_id and rebuilds all lists. With an empty list,
    /// nothing happens and no alert is shown.
    /// </summary>
    protected void delareabtn_Click(object sender, ImageClickEventArgs e)
    {
        if (arealist.Items.Count > 0)
        {
            if (arealist.SelectedIndex > -1)
            {

                YXArea.Delete_Area(arealist.SelectedValue.ToString());

                BindArea();

            }
            else
            {
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "delareaname", "<script language='javascript'>alert(' 请选择要删除的市级区域的名称！');</script>");
            }

        }
    }
    protected void delsmallbtn_Click(object sender, ImageClickEventArgs e)
    {
        if (smalllist.Items.Count > 0)
        {
            if (smalllist.SelectedIndex > -1)
            {

                // The current city index is kept and written back before rebinding.
                int selindex = arealist.SelectedIndex;

                // The small area is deleted by its "id" value from smalllist.
                YXArea.Delete_SmallArea(smalllist.SelectedValue.ToString());


                arealist.SelectedIndex = selindex;
                BindArea();

            }
            else
            {
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "delareaname", "<script language='javascript'>alert(' 请选择要删除的小区域的名称！');</script>");
            }

        }
    }
    /// <summary>
    /// This toggles the small-area rename panel and copies the selected small area's name into
    /// modi_small.
    /// </summary>
    protected void editsmallbtn_Click(object sender, ImageClickEventArgs e)
    {
        if (smalllist.Items.Count > 0)
        {
            if (smalllist.SelectedIndex > -1)
            {
                if (!small_panel.Visible)
                {
                    small_panel.Visible = true;
                }
                else
                {
                    small_panel.Visible = false;
                }

                modi_small.Text = smalllist.SelectedItem.ToString();

            }
            else
            {
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "delsmallareaname", "<script language='javascript'>alert(' 请选择要删除的小区域的名称！');</script>");
            }

        }
    }


    /// <summary>
    /// Unlike the city rename, this handler does not pass the new name through CleanString before
    /// calling Update_SmallArea.
    /// </summary>
    protected void modismallbtn_Click(object sender, EventArgs e)
    {
        if (smalllist.Items.Count > 0)
        {
            if (smalllist.SelectedIndex > -1)
            {

                int selindex = smalllist.SelectedIndex;
                YXArea.Update_SmallArea(smalllist.SelectedValue.ToString(), modi_small.Text.ToString());

                if (small_panel.Visible)
                {
                    small_panel.Visible = false;
                }
                else
                {
                    small_panel.Visible = false;
                }

                // indexa falls back to 0 when no city is selected. For example, with three cities
                // and none selected, the first city becomes the one whose small areas are
                // reloaded.
                int indexa = 0;
                if (arealist.Items.Count > 0 && arealist.SelectedIndex > -1)
                {
                    
                    indexa = arealist.SelectedIndex; 

                }

                arealist.SelectedIndex = indexa;
                // Both indexes are set before BindArea. BindArea then rebinds arealist and
                // smalllist from fresh query results.
                smalllist.SelectedIndex = selindex;
                BindArea();

            }
            else
            {
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "modismallareaname", "<script language='javascript'>alert(' 请选择要修改的小区域的名称！');</script>");
            }

        }
    }
}
