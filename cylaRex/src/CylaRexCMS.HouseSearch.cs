/*
 * Builds an HTML fragment of property search results, picking one of several searches by the
 * request's "which" value. Each branch reads filter fields from the current HTTP request and grows
 * a SQL text piece by piece. Free text goes in as named parameters on a SqlCommand; area ids and
 * some prices are converted to numbers and written into the text. The branch then opens a
 * connection from the "cylaRex" connection string, runs the query and renders each row as a cell
 * of a nested HTML table. All state lives in locals of the one method, so calls share nothing; an
 * unknown "which" gives an empty string, and so do "yx2", "yx3" and "yx5" when their selector
 * field is missing or matches none of their cases.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using cylaRex.Web;
using cylaRex.BLL;
using System.Text;
using Standny.WebControls;
using CylaRex.InterfaseHtml;

public partial class CylaRexCMS : IHtmlTag
{


    #region IHtmlTag 成员
    /// <summary>
    /// Implements the IHtmlTag member. The width and height arguments size each building card in
    /// the "yx1" branch, and imgWidth and imgHeight size that card's picture; the other branches
    /// ignore all four. The method reads System.Web.HttpContext.Current, so it only works while an
    /// HTTP request is being handled. The result is the accumulated markup, or an empty string when
    /// no branch appends anything.
    /// </summary>
    public string XiaXunLouPansuch(int width, int height, int imgWidth, int imgHeight)
    {//下乡找楼盘
        // Only the branch chosen below appends to this builder, so its contents at the end are
        // exactly that branch's table, or nothing at all.
        StringBuilder strb = new StringBuilder();
        // A missing "which" value is null, which matches no case label and falls through to
        // default, so the method returns an empty string.
        string which = System.Web.HttpContext.Current.Request["which"];
        switch (which)
        {
            case "yx1":
                #region 找楼盘
                int i = 1;
                // Joins each building to its household picture rows on bu_id; the picture path
                // hou_pic and the building's descriptive columns are read by name in the rendering
                // loop, so any column renamed here must also be renamed there.
                string top = "select  a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate,b.bu_id from YX_Building_Household  a inner join YX_Building b  on a.bu_id=b.bu_id  ";
                // Only household rows flagged as default with type 1 are joined, so a building
                // appears once for each such row and is left out when it has none.
                string where = "where a.Hou_Isdefault=1 and a.hou_type=1";
                // Newest buildings first by descending bu_id. This piece is appended last, so
                // every filter must be added to the where text before the command text is
                // assembled.
                string order = "order by b.bu_id desc";
                // The command is created before the filters so each filter can attach its
                // parameter while its condition is appended; the connection and the text are set
                // only once all filters are known.
                SqlCommand buildingCmd = new SqlCommand();
                // Region filter. When the cleaned DropDownList1 value is null or empty only a
                // space is appended and no parameter is added, so the query keeps every region.
                if (CleanString.InputText(System.Web.HttpContext.Current.Request["DropDownList1"], 10) == null || CleanString.InputText(System.Web.HttpContext.Current.Request["DropDownList1"], 10) == "")
                {
                    where = where + " ";
                }
                else
                {
                    where = where + "  and  BU_Region=@BU_Region ";
                    // The raw DropDownList1 value is parsed with Convert.ToInt32 and passed
                    // through ZhuanHuaQuYu; a value that is not an integer makes Convert.ToInt32
                    // throw FormatException. The ?? string.Empty keeps the parameter from holding
                    // null, which SqlClient would treat as a parameter that was never supplied.
                    buildingCmd.Parameters.AddWithValue("@BU_Region", CleanString.InputText(ZhuanHuaQuYu(Convert.ToInt32(System.Web.HttpContext.Current.Request["DropDownList1"])), 10) ?? string.Empty);
                }
                // Property type filter: an exact match on BU_Propertytype against the cleaned
                // DropDownList2 value; empty input leaves the type unrestricted.
                if (CleanString.InputText(System.Web.HttpContext.Current.Request["DropDownList2"], 10) == null || CleanString.InputText(System.Web.HttpContext.Current.Request["DropDownList2"], 10) == "")
                {
                    where = where + " ";
                }
                else
                {
                    where = where + "  and  BU_Propertytype=@BU_Propertytype ";
                    buildingCmd.Parameters.AddWithValue("@BU_Propertytype", CleanString.InputText(System.Web.HttpContext.Current.Request["DropDownList2"], 10));
                }


                // Average price filter: BU_Avgprice is compared for equality with the cleaned
                // DropDownList4 text, so only the exact stored value matches, not a range.
                if (CleanString.InputText(System.Web.HttpContext.Current.Request["DropDownList4"], 10) == null || CleanString.InputText(System.Web.HttpContext.Current.Request["DropDownList4"], 10) == "")
                {
                    where = where + " ";
                }
                else
                {
                    where = where + "  and  BU_Avgprice=@BU_Avgprice ";
                    buildingCmd.Parameters.AddWithValue("@BU_Avgprice", CleanString.InputText(System.Web.HttpContext.Current.Request["DropDownList4"], 10));
                }
                // DropDownList5 picks which column the TextBox1 text is matched against. Each case
                // wraps the text in % so LIKE finds it anywhere: TextBox1 "abc" gives the
                // parameter "%abc%", which matches any value containing abc. An option that
                // matches no case, or an empty TextBox1, adds no condition.
                if (!string.IsNullOrEmpty(CleanString.InputText(System.Web.HttpContext.Current.Request["DropDownList5"], 10)))
                {
                    switch (CleanString.InputText(System.Web.HttpContext.Current.Request["DropDownList5"], 10))
                    {
                        // This option matches the text against BU_Name.
                        case "项目名称":
                            if (!string.IsNullOrEmpty(CleanString.InputText(System.Web.HttpContext.Current.Request["TextBox1"], 10)))
                            {
                                where += " and BU_Name like @BU_Name ";
                                buildingCmd.Parameters.AddWithValue("@BU_Name", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["TextBox1"], 100) + "%");
                            }
                            break;
                        // This option matches the text against BU_Projectaddress.
                        case "地址":
                            if (!string.IsNullOrEmpty(CleanString.InputText(System.Web.HttpContext.Current.Request["TextBox1"], 100)))
                            {
                                where += " and BU_Projectaddress like @BU_Projectaddress ";
                                buildingCmd.Parameters.AddWithValue("@BU_Projectaddress", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["TextBox1"], 100) + "%");
                            }
                            break;
                        // This option matches the text against BU_Education.
                        case "学校":
                            if (!string.IsNullOrEmpty(CleanString.InputText(System.Web.HttpContext.Current.Request["TextBox1"], 100)))
                            {
                                where += " and BU_Education like @BU_Education ";
                                buildingCmd.Parameters.AddWithValue("@BU_Education", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["TextBox1"], 100) + "%");
                            }
                            break;
                        // This option matches the text against BU_Developer; its emptiness check
                        // reads the raw request value rather than the cleaned one.
                        case "开发商名称":
                            if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["TextBox1"]))
                            {
                                where += " and BU_Developer like @BU_Developer ";
                                buildingCmd.Parameters.AddWithValue("@BU_Developer", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["TextBox1"], 100) + "%");
                            }
                            break;
                        // This option matches the text against BU_Transportation, with the same
                        // raw-value emptiness check as the developer option.
                        case "交通":
                            if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["TextBox1"]))
                            {
                                where += " and BU_Transportation like @BU_Transportation ";
                                buildingCmd.Parameters.AddWithValue("@BU_Transportation", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["TextBox1"], 100) + "%");
                            }
                            break;


                    }
                }

                // A new connection is opened on each call. If the "cylaRex" entry is missing,
                // ConfigurationManager.ConnectionStrings returns null and reading ConnectionString
                // throws NullReferenceException before anything is rendered.
                SqlConnection buildingCon = new SqlConnection(ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString);
                buildingCon.Open();
                buildingCmd.Connection = buildingCon;
                // Every filter step above appends at least one trailing space, which keeps the
                // "order by" piece apart from the last condition; the select piece also ends with
                // a space before "where".
                buildingCmd.CommandText = top + where + order;
                SqlDataReader dr4 = buildingCmd.ExecuteReader();
                // The outer table is opened with one row; each record adds a cell to the current
                // row.
                strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
                strb.Append("<tr>");
                while (dr4.Read())
                {

                    strb.Append("<td>");
                    // The card's outer width and height come from the method's width and height
                    // arguments.
                    strb.Append("<table width='" + width + "' border='0' cellpadding='0' cellspacing='0' style='font-family:宋体; font-size:12px;' height='" + height + "'>");
                    strb.Append("<tr>");
                    // The picture cell spans the card's six rows. Clicking it opens
                    // ShowLpInfo.aspx in a new window with the row's BU_ID, and the image is
                    // loaded from the UpLoad folder using hou_pic, sized by imgWidth and
                    // imgHeight.
                    strb.Append("<td width='19%' rowspan='6' valign='top'><div style='width:130px;height:120px;border:#999999 1px solid'><a href='#' onclick=window.open('Member/SellFlats/ShowLpInfo.aspx?BU_ID=" + dr4["BU_ID"] + "') style='text-decoration:none'><img src='UpLoad/" + dr4["hou_pic"] + "' width='" + imgWidth + "px' height='" + imgHeight + "px' border='0'></a></div></td>");
                    strb.Append("<td width='2%' height='25' align='left' valign='top'>&nbsp;</td>");
                    // The region, type and price shown here come straight from the row, not from
                    // the filter values the user sent.
                    strb.Append("<td width='31%' height='25' align='left' class='dashed'>区域范围:" + dr4["BU_Region"] + "</td>");
                    strb.Append("<td width='23%' align='left' class='dashed'>楼盘类型:" + dr4["BU_Propertytype"] + "</td>");
                    strb.Append("<td width='25%' align='left' class='dashed'>楼盘价格:" + dr4["BU_Avgprice"] + "</td>");
                    strb.Append("</tr>");
                    strb.Append("<tr>");
                    strb.Append("<td height='25' align='left' valign='top'>&nbsp;</td>");
                    strb.Append("<td height='25' colspan='2' align='left' class='dashed'>开发商:<font color='#FF6600'>" + dr4["BU_Developer"] + "</font></td>");
                    strb.Append("<td align='left' class='dashed'>楼盘状态:<font color='#FF6600'>" + dr4["BU_Xq"] + "</font></td>");
                    strb.Append("</tr>");
                    strb.Append("<tr>");
                    strb.Append("<td height='25' align='left' valign='top'>&nbsp;</td>");
                    strb.Append("<td height='25' align='left' class='dashed'>销售状态:" + dr4["BU_Salescondition"] + "</td>");
                    strb.Append("<td colspan='2' align='left' class='dashed'>开盘时间:" + dr4["BU_Openingdate"] + "</td>");
                    strb.Append("</tr>");
                    strb.Append("<tr>");
                    strb.Append("<td height='25' align='left' valign='top'>&nbsp;</td>");
                    strb.Append("<td height='25' colspan='3' align='left' class='dashed'>销售热线:<font color='#FF6600'>" + dr4["BU_Hotline"] + "</font></td>");
                    strb.Append(" </tr>");
                    strb.Append("<tr>");
                    strb.Append(" <td height='22' align='left' valign='top'>&nbsp;</td>");
                    // A second link to the same ShowLpInfo.aspx page, drawn with the images/xx.jpg
                    // button.
                    strb.Append("<td height='25' align='left'><a href='#' onclick=window.open('Member/SellFlats/ShowLpInfo.aspx?BU_ID=" + dr4["BU_ID"] + "') style='text-decoration:none'><img src='images/xx.jpg' width='80' height='22' border='0' /></a></td>");
                    strb.Append(" <td align='left'>&nbsp;</td>");
                    strb.Append(" <td align='left'>&nbsp;</td>");
                    strb.Append("</tr>");
                    strb.Append("</table>");
                    strb.Append("</td>");

                    // Any integer modulo 1 is 0, so a row break follows every card and the cards
                    // stack one per row; i is never changed after it is set.
                    if (i % 1 == 0)
                        strb.Append("</tr><tr>");
                }
                // Closes the row left open by the last break. With no records it closes the
                // initial row, giving an empty table.
                strb.Append("</tr>");
                strb.Append("</table>");
                #endregion
                break;
            #region 找房源
            case "yx2":
                // The sale branch reads at most 8 rows from YX_ChuShou.
                string selectstr = "select top 8 * from YX_ChuShou ";
                // The base condition keeps only rows whose House_Type contains the sale text;
                // later conditions are appended after this text's trailing space.
                string wherestr1 = "where House_Type like '%出售%' ";
                string orderstr = " order by house_id desc";
                // The purchase-request branch reads at most 8 rows from YX_QiuGou; its where piece
                // starts empty and is filled only in that branch.
                string lowstr = "select top 8 * from YX_QiuGou ";
                string wherestr2 = "";
                // The leading space keeps this order piece apart from whatever the where piece
                // ends with.
                string lowstr2 = " order by CS_ID desc";
                // p is only used for the row-break test in the two rendering loops.
                int p = 1;
                // One command serves both sub-branches; only the case that runs adds parameters,
                // so no parameter name is added twice.
                SqlCommand houseCmd = new SqlCommand();
                // chushouxinxi chooses between the sale listing and the purchase-request listing;
                // any other value runs no query and leaves the builder empty.
                if (!(string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["chushouxinxi"])))
                {
                    string type = CleanString.InputText(System.Web.HttpContext.Current.Request["chushouxinxi"], 50);
                    if (type != null)
                    {
                        switch (type)
                        {
                            case "出售":
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["leixin"]))
                                {
                                    // House_HouseType must contain the cleaned leixin text,
                                    // wrapped in % for a substring match.
                                    wherestr1 += "and House_HouseType like @House_HouseType ";
                                    houseCmd.Parameters.AddWithValue("@House_HouseType", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["leixin"], 50) + "%");
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["quyu"]))
                                {
                                    // The area id is converted to an integer and written into the
                                    // SQL text; a value that is not an integer makes
                                    // Convert.ToInt32 throw FormatException, so no query runs.
                                    wherestr1 += "and  Area_id=" + Convert.ToInt32(CleanString.InputText(System.Web.HttpContext.Current.Request["quyu"], 50)) + " ";
                                }
                                // jiage names a price band on House_InputPrice. Each band is
                                // half-open, so "3000-5000元" adds House_InputPrice>=3000 and
                                // House_InputPrice<5000, and a price of exactly 5000 falls into
                                // the next band. An unknown band text adds nothing.
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["jiage"]))
                                {
                                    string type12 = CleanString.InputText(System.Web.HttpContext.Current.Request["jiage"], 50);
                                    if (type12 != null)
                                    {
                                        switch (type12)
                                        {
                                            case "3000元以内":
                                                wherestr1 += " and House_InputPrice<3000";
                                                break;
                                            case "3000-5000元":
                                                wherestr1 += " and House_InputPrice>=3000 and House_InputPrice<5000";
                                                break;
                                            case "5000-8000元":
                                                wherestr1 += " and House_InputPrice>=5000 and House_InputPrice<8000";
                                                break;
                                            case "8000-12000元":
                                                wherestr1 += " and House_InputPrice>=8000 and House_InputPrice<12000";
                                                break;
                                            case "12000-20000元":
                                                wherestr1 += " and House_InputPrice>=12000 and House_InputPrice<20000";
                                                break;
                                            case "20000元以上":
                                                wherestr1 += " and House_InputPrice>20000";
                                                break;
                                        }
                                    }
                                }

                                // mianji names a size band on House_Size1 built the same way as
                                // the price bands; an unknown value adds no size condition.
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["mianji"]))
                                {
                                    string type13 = CleanString.InputText(System.Web.HttpContext.Current.Request["mianji"], 50);
                                    if (type13 != null)
                                    {
                                        switch (type13)
                                        {
                                            case "400":
                                                wherestr1 += " and House_Size1<40";
                                                break;
                                            case "40-60":
                                                wherestr1 += " and House_Size1>=40 and House_Size1<60";
                                                break;
                                            case "60-80":
                                                wherestr1 += " and House_Size1>=60 and House_Size1<80";
                                                break;
                                            case "80-120":
                                                wherestr1 += " and House_Size1>=80 and House_Size1<120";
                                                break;
                                            case "120-180":
                                                wherestr1 += " and House_Size1>=120 and House_Size1<180";
                                                break;
                                            case "180":
                                                wherestr1 += " and House_Size1>180";
                                                break;
                                        }
                                    }
                                }
                                // xiaoleixin picks which address column the TextBox1 text is
                                // matched against with a % substring pattern; the two cases use
                                // different columns and different parameter names.
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["xiaoleixin"]))
                                {
                                    string type14 = CleanString.InputText(System.Web.HttpContext.Current.Request["xiaoleixin"], 50);
                                    if (type14 != null)
                                    {
                                        switch (type14)
                                        {
                                            case "小区地址":
                                                wherestr1 += " and House_Addrinfo like @House_Addrinfo ";
                                                houseCmd.Parameters.AddWithValue("@House_Addrinfo", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["TextBox1"], 100) + "%");
                                                break;
                                            case "地址":
                                                wherestr1 += " and House_Addressinfo like @House_Addressinfo ";
                                                houseCmd.Parameters.AddWithValue("@House_Addressinfo", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["TextBox1"], 100) + "%");
                                                break;
                                        }
                                    }
                                }
                                // This branch opens its own connection from the same "cylaRex"
                                // connection string.
                                string Constring1 = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
                                SqlConnection sqlCon1 = new SqlConnection(Constring1);
                                sqlCon1.Open();
                                // cmd1 is the same object as houseCmd, so the parameters added
                                // above travel with it.
                                SqlCommand cmd1 = houseCmd;
                                // Final text is select, where and order pieces in that order;
                                // wherestr1 always starts with "where", so the sale query always
                                // filters on House_Type.
                                cmd1.CommandText = selectstr + wherestr1 + orderstr;
                                cmd1.Connection = sqlCon1;
                                SqlDataReader dr1 = cmd1.ExecuteReader();
                                // Same layout as the building list: one outer table whose row is
                                // closed and reopened after every card.
                                strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
                                strb.Append("<tbody>");
                                strb.Append("<tr>");
                                while (dr1.Read())
                                {
                                    strb.Append("<td>");
                                    strb.Append("<table width='100%' border='1' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px;'>");
                                    strb.Append("<tbody>");
                                    strb.Append("<tr>");
                                    // Area_id is converted with Convert.ToInt32 before being
                                    // passed to ZhuanHuaQuYu; a NULL Area_id arrives as DBNull and
                                    // makes Convert.ToInt32 throw InvalidCastException while
                                    // rendering.
                                    strb.Append("<td>区域范围:" + ZhuanHuaQuYu(Convert.ToInt32(dr1["Area_id"])) + "</td>");
                                    strb.Append("<td>小区地址:" + dr1["House_Addrinfo"] + "</td>");
                                    strb.Append("</tr>");
                                    strb.Append("<tr>");
                                    strb.Append("<td>发布者:" + dr1["U_Name"] + "</td>");
                                    strb.Append("<td>建筑面积:" + dr1["House_Size1"] + "</td>");
                                    strb.Append("</tr>");
                                    strb.Append("<tr>");
                                    strb.Append("<td>售价:" + dr1["House_InputPrice"] + "</td>");
                                    strb.Append("<td>几室几厅:" + dr1["House_RoomNum"] + "</td>");
                                    strb.Append("</tr>");
                                    strb.Append("<tr>");
                                    strb.Append("<td colspan='2'>详细地址:" + dr1["House_Addressinfo"] + "</td>");
                                    strb.Append("</tr>");
                                    strb.Append("<tr>");
                                    // The detail link passes the row's House_BianHao to
                                    // DetailChuShou.aspx in the same window.
                                    strb.Append("<td colspan='2'><a href='DetailChuShou.aspx?House_BianHao=" + dr1["House_BianHao"] + "' style='text-decoration:none'><img src='images/xx.jpg' width='80' height='22' border='0' /></a></td>");
                                    strb.Append("</tr>");
                                    strb.Append("</tbody>");
                                    strb.Append("</table>");
                                    strb.Append("</td>");
                                    // p % 1 is always 0, so each sale card gets its own row.
                                    if (p % 1 == 0)
                                        strb.Append("</tr><tr>");
                                }
                                strb.Append("</tr>");
                                strb.Append("</tbody>");
                                strb.Append("</table>");

                                break;
                            // Purchase-request search on YX_QiuGou, whose columns use the CS_
                            // prefix.
                            case "求购":
                                // With leixin present the where piece starts with a CS_HouseType
                                // substring match; without it the where piece becomes "where 1=1
                                // ", a condition that is always true. Either way the later filters
                                // can begin with " and ".
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["leixin"]))
                                {
                                    wherestr2 += "where CS_HouseType like @CS_HouseType ";
                                    houseCmd.Parameters.AddWithValue("@CS_HouseType", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["leixin"], 100) + "%");
                                }
                                else
                                {
                                    wherestr2 = "where 1=1 ";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["quyu"]))
                                {
                                    if (wherestr2 != "")
                                    {
                                        // The area id is parsed to an integer and written into the
                                        // SQL text, as in the sale branch.
                                        wherestr2 += "and  Area_id=" + Convert.ToInt32(CleanString.InputText(System.Web.HttpContext.Current.Request["quyu"], 50)) + " ";
                                    }
                                    else
                                    {
                                        wherestr2 += "where  Area_id=" + Convert.ToInt32(CleanString.InputText(System.Web.HttpContext.Current.Request["quyu"], 50)) + " ";
                                    }
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["jiage"]))
                                {

                                    // Price bands here apply to CS_PriceMin, using the same labels
                                    // and limits as the sale branch.
                                    string type123 = CleanString.InputText(System.Web.HttpContext.Current.Request["jiage"], 100);
                                    if (type123 != null)
                                    {
                                        switch (type123)
                                        {
                                            case "3000元以内":
                                                wherestr2 += " and CS_PriceMin<3000";
                                                break;
                                            case "3000-5000元":
                                                wherestr2 += " and CS_PriceMin>=3000 and CS_PriceMin<5000";
                                                break;
                                            case "5000-8000元":
                                                wherestr2 += " and CS_PriceMin>=5000 and CS_PriceMin<8000";
                                                break;
                                            case "8000-12000元":
                                                wherestr2 += " and CS_PriceMin>=8000 and CS_PriceMin<12000";
                                                break;
                                            case "12000-20000元":
                                                wherestr2 += " and CS_PriceMin>=12000 and CS_PriceMin<20000";
                                                break;
                                            case "20000元以上":
                                                wherestr2 += " and CS_PriceMin>20000";
                                                break;
                                        }
                                    }
                                }

                                // Size bands here apply to CS_SizeMin, using the same labels and
                                // limits as the sale branch.
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["mianji"]))
                                {

                                    string type13 = CleanString.InputText(System.Web.HttpContext.Current.Request["mianji"], 50);
                                    if (type13 != null)
                                    {
                                        switch (type13)
                                        {
                                            case "400":
                                                wherestr2 += " and CS_SizeMin<40";
                                                break;
                                            case "40-60":
                                                wherestr2 += " and CS_SizeMin>=40 and CS_SizeMin<60";
                                                break;
                                            case "60-80":
                                                wherestr2 += " and CS_SizeMin>=60 and CS_SizeMin<80";
                                                break;
                                            case "80-120":
                                                wherestr2 += " and CS_SizeMin>=80 and CS_SizeMin<120";
                                                break;
                                            case "120-180":
                                                wherestr2 += " and CS_SizeMin>=120 and CS_SizeMin<180";
                                                break;
                                            case "180":
                                                wherestr2 += " and CS_SizeMin>180";
                                                break;
                                        }
                                    }
                                }
                                // Both xiaoleixin options match TextBox1 against CS_Address under
                                // the same parameter name; only one case can run, so the name is
                                // added at most once.
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["xiaoleixin"]) && wherestr2 != "")
                                {

                                    string type14 = CleanString.InputText(System.Web.HttpContext.Current.Request["xiaoleixin"], 50);
                                    if (type14 != null)
                                    {
                                        switch (type14)
                                        {
                                            case "小区地址":
                                                wherestr2 += " and CS_Address like @CS_Address ";
                                                houseCmd.Parameters.AddWithValue("@CS_Address", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["TextBox1"], 100) + "%");
                                                break;
                                            case "地址":
                                                wherestr2 += " and CS_Address like @CS_Address ";
                                                houseCmd.Parameters.AddWithValue("@CS_Address", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["TextBox1"], 100) + "%");
                                                break;
                                        }
                                    }
                                }
                                string Constring2 = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
                                SqlConnection sqlCon2 = new SqlConnection(Constring2);
                                sqlCon2.Open();
                                // cmd2 is the same object as houseCmd, carrying the parameters
                                // added in this branch.
                                SqlCommand cmd2 = houseCmd;
                                // lowstr ends with a space and lowstr2 starts with one, so the
                                // pieces join cleanly around the where text.
                                cmd2.CommandText = lowstr + wherestr2 + lowstr2;
                                cmd2.Connection = sqlCon2;
                                SqlDataReader dr2 = cmd2.ExecuteReader();
                                strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
                                strb.Append("<tbody>");
                                strb.Append("<tr>");
                                while (dr2.Read())
                                {
                                    strb.Append("<td>");
                                    strb.Append("<table width='100%' border='1' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px;'>");
                                    strb.Append("<tbody>");
                                    strb.Append("<tr>");
                                    // The region label is ZhuanHuaQuYu of the row's Area_id, with
                                    // the same DBNull behavior as the sale cards.
                                    strb.Append("<td>区域范围:" + ZhuanHuaQuYu(Convert.ToInt32(dr2["Area_id"])) + "</td>");
                                    strb.Append("<td>小区地址:" + dr2["CS_XiaoQuDZ"] + "</td>");
                                    strb.Append("</tr>");
                                    strb.Append("<tr>");
                                    strb.Append("<td>发布者:" + dr2["U_Name"] + "</td>");
                                    strb.Append("<td>建筑面积:" + dr2["CS_SizeMin"] + "</td>");
                                    strb.Append("</tr>");
                                    strb.Append("<tr>");
                                    strb.Append("<td>售价:" + dr2["CS_PriceMin"] + "</td>");
                                    strb.Append("<td>几室几厅:" + dr2["CS_RoomNum1"] + "</td>");
                                    strb.Append("</tr>");
                                    strb.Append("<tr>");
                                    strb.Append("<td colspan='2'>详细地址:" + dr2["CS_Address"] + "</td>");
                                    strb.Append("</tr>");
                                    strb.Append("<tr>");
                                    // The detail link passes CS_BianHao to DetailQiuGou.aspx.
                                    strb.Append("<td colspan='2'><a href='DetailQiuGou.aspx?CS_BianHao=" + dr2["CS_BianHao"] + "' style='text-decoration:none'><img src='images/xx.jpg' width='80' height='22' border='0' /></a></td>");
                                    strb.Append("</tr>");
                                    strb.Append("</tbody>");
                                    strb.Append("</table>");
                                    strb.Append("</td>");
                                    if (p % 1 == 0)
                                        strb.Append("</tr><tr>");
                                }
                                strb.Append("</tr>");
                                strb.Append("</tbody>");
                                strb.Append("</table>");

                                break;


                        }
                    }
                }
                break;
            #endregion
            // Rental search: the whole SQL text, select included, is built in seletstr3, so
            // nothing is queried unless zhufang matches one of the two cases.
            case "yx3":
                #region 找住房
                string seletstr3 = "";
                string order1str = " order by hr_id desc";
                string order2str = " order by te_id desc";
                // Shared by both rental cases; each case adds only its own parameters.
                SqlCommand rentCmd = new SqlCommand();
                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["zhufang"]))
                {
                    // zhufang chooses between the to-let listing on YX_ChuZu and the to-rent
                    // request listing on YX_QiuZu.
                    string type = CleanString.InputText(System.Web.HttpContext.Current.Request["zhufang"], 100);
                    if (type != null)
                    {
                        switch (type)
                        {
                            case "出租信息":
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["zhufangleixin"]))
                                {
                                    // The listing is limited to rows whose hr_type contains the
                                    // to-let text; when zhufangleixin is given, hr_use must also
                                    // equal it exactly.
                                    seletstr3 += "select * from YX_ChuZu where hr_type like '%出租%'and  hr_use=@hr_use ";
                                    // The ?? string.Empty makes sure the parameter never holds
                                    // null, which SqlClient would send as a missing parameter.
                                    rentCmd.Parameters.AddWithValue("@hr_use", CleanString.InputText(System.Web.HttpContext.Current.Request["zhufangleixin"], 100) ?? string.Empty);
                                }
                                else
                                {
                                    seletstr3 += "select * from YX_ChuZu where hr_type like '%出租%'";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["zhufangquyu"]))
                                {
                                    // The area id is parsed to an integer and written straight
                                    // into the SQL text.
                                    seletstr3 += " and area_id=" + Convert.ToInt32(CleanString.InputText(System.Web.HttpContext.Current.Request["zhufangquyu"], 100)) + "";
                                }
                                else
                                {
                                    seletstr3 += "";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["zhufangzijiage"]))
                                {
                                    // hr_househireprice must equal the posted value exactly;
                                    // Convert.ToDecimal parses the text and throws FormatException
                                    // when it is not a number.
                                    seletstr3 += " and hr_househireprice=" + Convert.ToDecimal(CleanString.InputText(System.Web.HttpContext.Current.Request["zhufangzijiage"], 100)) + "";
                                }
                                else
                                {
                                    seletstr3 += "";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["zhufangzihuxin"]))
                                {
                                    // hr_household is compared for equality with the posted
                                    // number, parsed with Convert.ToDecimal.
                                    seletstr3 += " and hr_household=" + Convert.ToDecimal(CleanString.InputText(System.Web.HttpContext.Current.Request["zhufangzihuxin"], 100)) + "";
                                }
                                else
                                {
                                    seletstr3 += "";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["zhufangziwenben"]))
                                {
                                    // hr_detailaddress must contain the zhufangziwenben text,
                                    // wrapped in % for a substring match.
                                    seletstr3 += " and hr_detailaddress like @hr_detailaddress ";
                                    rentCmd.Parameters.AddWithValue("@hr_detailaddress", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["zhufangziwenben"], 100) + "%");
                                }

                                string Constring3 = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
                                SqlConnection sqlCon3 = new SqlConnection(Constring3);
                                sqlCon3.Open();
                                SqlCommand cmd3 = rentCmd;
                                // The order piece starts with a space, so it can follow any of the
                                // conditions above.
                                cmd3.CommandText = seletstr3 + order1str;
                                cmd3.Connection = sqlCon3;
                                SqlDataReader dr3 = cmd3.ExecuteReader();
                                // q is only used for the row-break test below.
                                int q = 1;
                                strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
                                strb.Append("<tr>");
                                while (dr3.Read())
                                {
                                    strb.Append("<td>");
                                    strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px'>");
                                    strb.Append("<tr>");
                                    // Each to-let card shows only the row's u_name.
                                    strb.Append("<td align='left'>" + dr3["u_name"] + "</td>");
                                    strb.Append("</tr>");
                                    strb.Append("</table>");
                                    strb.Append("</td>");

                                    // q % 1 is always 0, so every card is followed by a row break.
                                    if (q % 1 == 0)
                                        strb.Append("</tr><tr>");
                                }
                                strb.Append("</tr>");
                                strb.Append("</table>");
                                break;
                            // To-rent requests come from YX_QiuZu; the WHERE keyword is written
                            // only when zhufangleixin is present, and then hr_use must equal that
                            // value.
                            case "求租信息":
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["zhufangleixin"]))
                                {
                                    seletstr3 += "select * from YX_QiuZu where  hr_use=@hr_use ";
                                    rentCmd.Parameters.AddWithValue("@hr_use", CleanString.InputText(System.Web.HttpContext.Current.Request["zhufangleixin"], 100) ?? string.Empty);
                                }
                                else
                                {
                                    seletstr3 += "select * from YX_QiuZu  ";
                                }
                                // The area condition is appended with a leading " and ".
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["zhufangquyu"]))
                                {
                                    if (seletstr3 != "")
                                    {
                                        seletstr3 += " and area_id=" + Convert.ToInt32(CleanString.InputText(System.Web.HttpContext.Current.Request["zhufangquyu"], 100)) + "";
                                    }
                                    else
                                    {
                                        seletstr3 += "area_id=" + Convert.ToInt32(CleanString.InputText(System.Web.HttpContext.Current.Request["zhufangquyu"], 100)) + "";
                                    }
                                }
                                else
                                {
                                    seletstr3 += "";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["zhufangzijiage"]))
                                {
                                    // The price and room filters compare hr_ columns with numbers
                                    // parsed by Convert.ToDecimal, as in the to-let case.
                                    seletstr3 += " and hr_househireprice=" + Convert.ToDecimal(CleanString.InputText(System.Web.HttpContext.Current.Request["zhufangzijiage"], 100)) + "";
                                }
                                else
                                {
                                    seletstr3 += "";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["zhufangzihuxin"]))
                                {
                                    seletstr3 += " and hr_household=" + Convert.ToDecimal(CleanString.InputText(System.Web.HttpContext.Current.Request["zhufangzihuxin"], 100)) + "";
                                }
                                else
                                {
                                    seletstr3 += "";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["zhufangziwenben"]))
                                {
                                    // zhufangziwenben is matched against TE_SmallArea as a %
                                    // substring pattern, not against an address column.
                                    seletstr3 += " and TE_SmallArea like @TE_SmallArea ";
                                    rentCmd.Parameters.AddWithValue("@TE_SmallArea", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["zhufangziwenben"], 100) + "%");
                                }

                                string Constring32 = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
                                SqlConnection sqlCon32 = new SqlConnection(Constring32);
                                sqlCon32.Open();
                                SqlCommand cmd32 = rentCmd;
                                // Requests are ordered by te_id, newest first.
                                cmd32.CommandText = seletstr3 + order2str;
                                cmd32.Connection = sqlCon32;
                                SqlDataReader dr32 = cmd32.ExecuteReader();
                                int q2 = 1;
                                strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
                                strb.Append("<tr>");
                                while (dr32.Read())
                                {
                                    strb.Append("<td>");
                                    strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px'>");
                                    strb.Append("<tr>");
                                    // Each request card shows only the row's u_name.
                                    strb.Append("<td align='left'>" + dr32["u_name"] + "</td>");
                                    strb.Append("</tr>");
                                    strb.Append("</table>");
                                    strb.Append("</td>");

                                    if (q2 % 1 == 0)
                                        strb.Append("</tr><tr>");
                                }
                                strb.Append("</tr>");
                                strb.Append("</table>");
                                break;
                        }




                    }
                }
                break;
            #endregion 
            // Shared-rent search on YX_QiuZu. hezhuleixin1 selects which TE_IsHeZu value to keep;
            // the two cases build identical filters and differ only in that value.
            case "yx5":
                #region 合租
                string wherehezhu = "";
                string datehezhu = " order by TE_ID desc";
                // Parameters are added to shareCmd while the text is built, and it is given its
                // text and connection only at the end.
                SqlCommand shareCmd = new SqlCommand();
                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["hezhuleixin1"]))
                {
                    string type = CleanString.InputText(System.Web.HttpContext.Current.Request["hezhuleixin1"], 100);
                    if (type != null)
                    {
                        switch (type)
                        {
                            case "短租有房":

                                // With hezhuleixin present, TE_HouseType must also contain it as a
                                // % substring; either way the text starts with the full select and
                                // its WHERE clause.
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["hezhuleixin"]))
                                {
                                    wherehezhu += "select * from YX_QiuZu where TE_IsHeZu='短租有房' and TE_HouseType like @TE_HouseType ";
                                    shareCmd.Parameters.AddWithValue("@TE_HouseType", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["hezhuleixin"], 100) + "%");
                                }
                                else
                                {
                                    wherehezhu += "select * from YX_QiuZu  where TE_IsHeZu='短租有房' ";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["hezhuquyu"]))
                                {
                                    // Area_ID is parsed to an integer and written into the text; a
                                    // value that is not an integer throws FormatException.
                                    wherehezhu += " and Area_ID=" + Convert.ToInt32(CleanString.InputText(System.Web.HttpContext.Current.Request["hezhuquyu"], 100)) + " ";
                                }
                                else
                                {
                                    wherehezhu += "  ";
                                }
                                // hezhujiage names a band on TE_HireMin. The top band uses
                                // >=20000, so a value of exactly 20000 belongs to it. An unknown
                                // label adds no price condition.
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["hezhujiage"]))
                                {
                                    string type2 = CleanString.InputText(System.Web.HttpContext.Current.Request["hezhujiage"], 100);
                                    if (type2 != null)
                                    {
                                        switch (type2)
                                        {
                                            case "3000元以内":
                                                wherehezhu += " and TE_HireMin<3000";
                                                break;
                                            case "3000-5000元":
                                                wherehezhu += " and TE_HireMin>=3000 and TE_HireMin<5000";
                                                break;
                                            case "5000-8000元":
                                                wherehezhu += " and TE_HireMin>=5000 and TE_HireMin<8000";
                                                break;
                                            case "8000-12000元":
                                                wherehezhu += " and TE_HireMin>=8000 and TE_HireMin<12000";
                                                break;
                                            case "12000-20000元":
                                                wherehezhu += " and TE_HireMin>=12000 and TE_HireMin<20000";
                                                break;
                                            case "20000元以上":
                                                wherehezhu += " and TE_HireMin>=20000";
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    wherehezhu += "";
                                }
                                // hezhuhuxin maps a room-count word to an exact TE_HouseHoldA
                                // value from 1 to 9; a word outside these nine adds no condition.
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["hezhuhuxin"]))
                                {
                                    string type3 = CleanString.InputText(System.Web.HttpContext.Current.Request["hezhuhuxin"], 100);
                                    if (type3 != null)
                                    {
                                        switch (type3)
                                        {
                                            case "一室":
                                                wherehezhu += " and TE_HouseHoldA=1";
                                                break;
                                            case "二室":
                                                wherehezhu += " and TE_HouseHoldA=2";
                                                break;
                                            case "三室":
                                                wherehezhu += " and TE_HouseHoldA=3";
                                                break;
                                            case "四室":
                                                wherehezhu += " and TE_HouseHoldA=4";
                                                break;
                                            case "五室":
                                                wherehezhu += " and TE_HouseHoldA=5";
                                                break;
                                            case "六室":
                                                wherehezhu += " and TE_HouseHoldA=6";
                                                break;
                                            case "七室":
                                                wherehezhu += " and TE_HouseHoldA=7";
                                                break;
                                            case "八室":
                                                wherehezhu += " and TE_HouseHoldA=8";
                                                break;
                                            case "九室":
                                                wherehezhu += " and TE_HouseHoldA=9";
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    wherehezhu += "";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["hezhuwenben"]))
                                {
                                    // hezhuwenben must appear somewhere in TE_SmallArea, matched
                                    // with a % pattern.
                                    wherehezhu += "and TE_SmallArea like @TE_SmallArea ";
                                    shareCmd.Parameters.AddWithValue("@TE_SmallArea", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["hezhuwenben"], 100) + "%");
                                }
                                else
                                {
                                    wherehezhu += "";
                                }


                                // Each shared-rent case opens its own connection from the same
                                // "cylaRex" entry.
                                string Constring33 = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
                                SqlConnection sqlCon33 = new SqlConnection(Constring33);
                                sqlCon33.Open();
                                SqlCommand cmd33 = shareCmd;
                                // The order piece starts with a space, so it can follow whatever
                                // condition came last.
                                cmd33.CommandText = wherehezhu + datehezhu;
                                cmd33.Connection = sqlCon33;
                                SqlDataReader dr33 = cmd33.ExecuteReader();
                                int q22 = 1;
                                strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
                                strb.Append("<tr>");
                                while (dr33.Read())
                                {
                                    strb.Append("<td>");
                                    strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px'>");
                                    strb.Append("<tr>");
                                    // Each shared-rent card shows only TE_CityName.
                                    strb.Append("<td align='left'>" + dr33["TE_CityName"] + "</td>");
                                    strb.Append("</tr>");
                                    strb.Append("</table>");
                                    strb.Append("</td>");

                                    // q22 % 1 is always 0, so each card gets its own row.
                                    if (q22 % 1 == 0)
                                        strb.Append("</tr><tr>");
                                }
                                strb.Append("</tr>");
                                strb.Append("</table>");

                                break;
                            // Same filters as the case above, with the other TE_IsHeZu value.
                            case "短租没房":

                                // TE_HouseType substring filter, applied when hezhuleixin is
                                // present.
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["hezhuleixin"]))
                                {
                                    wherehezhu += "select * from YX_QiuZu where TE_IsHeZu='短租没房' and TE_HouseType like @TE_HouseType ";
                                    shareCmd.Parameters.AddWithValue("@TE_HouseType", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["hezhuleixin"], 100) + "%");
                                }
                                else
                                {
                                    wherehezhu += "select * from YX_QiuZu  where TE_IsHeZu='短租没房' ";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["hezhuquyu"]))
                                {
                                    wherehezhu += " and Area_ID=" + Convert.ToInt32(CleanString.InputText(System.Web.HttpContext.Current.Request["hezhuquyu"], 100)) + " ";
                                }
                                else
                                {
                                    wherehezhu += "  ";
                                }
                                // Same TE_HireMin bands as the case above.
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["hezhujiage"]))
                                {
                                    string type2 = CleanString.InputText(System.Web.HttpContext.Current.Request["hezhujiage"], 100);
                                    if (type2 != null)
                                    {
                                        switch (type2)
                                        {
                                            case "3000元以内":
                                                wherehezhu += " and TE_HireMin<3000";
                                                break;
                                            case "3000-5000元":
                                                wherehezhu += " and TE_HireMin>=3000 and TE_HireMin<5000";
                                                break;
                                            case "5000-8000元":
                                                wherehezhu += " and TE_HireMin>=5000 and TE_HireMin<8000";
                                                break;
                                            case "8000-12000元":
                                                wherehezhu += " and TE_HireMin>=8000 and TE_HireMin<12000";
                                                break;
                                            case "12000-20000元":
                                                wherehezhu += " and TE_HireMin>=12000 and TE_HireMin<20000";
                                                break;
                                            case "20000元以上":
                                                wherehezhu += " and TE_HireMin>=20000";
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    wherehezhu += "";
                                }
                                // Same room-count mapping to TE_HouseHoldA as the case above.
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["hezhuhuxin"]))
                                {
                                    string type3 = CleanString.InputText(System.Web.HttpContext.Current.Request["hezhuhuxin"], 100);
                                    if (type3 != null)
                                    {
                                        switch (type3)
                                        {
                                            case "一室":
                                                wherehezhu += " and TE_HouseHoldA=1";
                                                break;
                                            case "二室":
                                                wherehezhu += " and TE_HouseHoldA=2";
                                                break;
                                            case "三室":
                                                wherehezhu += " and TE_HouseHoldA=3";
                                                break;
                                            case "四室":
                                                wherehezhu += " and TE_HouseHoldA=4";
                                                break;
                                            case "五室":
                                                wherehezhu += " and TE_HouseHoldA=5";
                                                break;
                                            case "六室":
                                                wherehezhu += " and TE_HouseHoldA=6";
                                                break;
                                            case "七室":
                                                wherehezhu += " and TE_HouseHoldA=7";
                                                break;
                                            case "八室":
                                                wherehezhu += " and TE_HouseHoldA=8";
                                                break;
                                            case "九室":
                                                wherehezhu += " and TE_HouseHoldA=9";
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    wherehezhu += "";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["hezhuwenben"]))
                                {
                                    wherehezhu += "and TE_SmallArea like @TE_SmallArea ";
                                    shareCmd.Parameters.AddWithValue("@TE_SmallArea", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["hezhuwenben"], 100) + "%");
                                }
                                else
                                {
                                    wherehezhu += "";
                                }


                                // The query runs on a fresh connection with shareCmd's parameters.
                                string Constring34 = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
                                SqlConnection sqlCon34 = new SqlConnection(Constring34);
                                sqlCon34.Open();
                                SqlCommand cmd34 = shareCmd;
                                cmd34.CommandText = wherehezhu + datehezhu;
                                cmd34.Connection = sqlCon34;
                                SqlDataReader dr34 = cmd34.ExecuteReader();
                                int q23 = 1;
                                strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
                                strb.Append("<tr>");
                                while (dr34.Read())
                                {
                                    strb.Append("<td>");
                                    strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px'>");
                                    strb.Append("<tr>");
                                    // Again only TE_CityName is shown for each row.
                                    strb.Append("<td align='left'>" + dr34["TE_CityName"] + "</td>");
                                    strb.Append("</tr>");
                                    strb.Append("</table>");
                                    strb.Append("</td>");

                                    if (q23 % 1 == 0)
                                        strb.Append("</tr><tr>");
                                }
                                strb.Append("</tr>");
                                strb.Append("</table>");
                                break;
                        }

                    }
                }

                break;
            #endregion
            // Agency shop search: at most 10 rows from YX_AgencyCompanyShop. The same @dzdp value
            // is used twice, so a shop appears only when both its address and its name contain the
            // text.
            case "yx6":
                #region 房产中介
                string sqlstr = "";
                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["zhongjiequyue"]))
                {



                    // When zhongjiequyue is present it is parsed from the raw request with
                    // Convert.ToInt32 and written into the text, limiting shops to that ac_areaId;
                    // a value that is not an integer throws FormatException.
                    sqlstr = "select top 10 * from YX_AgencyCompanyShop where acs_shopaddress like @dzdp and acs_shopname like @dzdp and ac_areaId=" + Convert.ToInt32(System.Web.HttpContext.Current.Request["zhongjiequyue"]) + "";
                }
                else
                {
                    sqlstr = "select top 10 * from YX_AgencyCompanyShop where acs_shopaddress like @dzdp and acs_shopname like @dzdp";
                }

                string propertyAgencyConstring = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
                SqlConnection propertyAgencyCon = new SqlConnection(propertyAgencyConstring);
                propertyAgencyCon.Open();
                SqlCommand propertyAgencycmd = new SqlCommand(sqlstr, propertyAgencyCon);
                // The text is wrapped in %: dzdp "abc" gives "%abc%". C# concatenation treats a
                // null as empty, so a missing value gives "%%", which matches any non-null address
                // and name.
                propertyAgencycmd.Parameters.AddWithValue("@dzdp", "%" + CleanString.InputText(System.Web.HttpContext.Current.Request["dzdp"], 100) + "%");
                SqlDataReader propertyAgencydr = propertyAgencycmd.ExecuteReader();
                // j4 is only used for the row-break test.
                int j4 = 1;
                strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
                strb.Append("<tr>");
                while (propertyAgencydr.Read())
                {
                    strb.Append("<td align='center'>");
                    strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px;'>");
                    strb.Append("<tr>");
                    // The shop name is URL-encoded with Server.UrlEncode before it goes into the
                    // ShowShop.aspx query string, so spaces and non-ASCII characters in the name
                    // survive the link.
                    strb.Append("<td align='left'><a href='#' onclick=window.open('Member/AgencyCompany/ShowShop/ShowShop.aspx?shopName=" + System.Web.HttpContext.Current.Server.UrlEncode(propertyAgencydr["acs_shopname"].ToString()) + "') style='text-decoration:none'>" + propertyAgencydr["acs_shopname"] + "</a></td>");
                    strb.Append("</tr>");
                    strb.Append("</table>");
                    strb.Append("</td>");
                    // j4 % 1 is always 0, so each shop gets its own row.
                    if (j4 % 1 == 0)
                        strb.Append("</tr><tr>");
                }
                strb.Append("</tr>");
                strb.Append("</table>");
                break;
            #endregion
            // Article search: dichanzhixun selects which class-name text the article's class must
            // contain, and guanjianizi, when given, is matched against yx_content.
            case "yx7":
                #region 地产咨询
                string wherestr = "";
                // No leading space: the piece is appended straight after the select text, which
                // ends in a closing parenthesis or a space.
                string orderstr1 = "order by YX_ID desc";
                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["dichanzhixun"]))
                {
                    string type = CleanString.InputText(System.Web.HttpContext.Current.Request["dichanzhixun"], 100);
                    if (type != null)
                    {
                        // The two cases differ only in the text used to pick article classes from
                        // YX_Article_CMSClass.
                        switch (type)
                        {
                            case "咨询":
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["guanjianizi"]))
                                {
                                    // Articles are picked through a subquery on
                                    // YX_Article_CMSClass, keeping those whose class name contains
                                    // the first option's text.
                                    wherestr = "select * from YX_CmsArticle where yx_newsclass in (select yx_id from YX_Article_CMSClass where yx_classname like '%咨询%') and yx_content like @guanjianizi ";
                                }
                                else
                                {
                                    wherestr = "select * from YX_CmsArticle where yx_newsclass in (select yx_id from YX_Article_CMSClass where yx_classname like '%咨询%')";
                                }
                                break;
                            case "专题":
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["guanjianizi"]))
                                {
                                    // Same subquery, keeping classes whose name contains the
                                    // second option's text.
                                    wherestr = "select * from YX_CmsArticle where yx_newsclass in (select yx_id from YX_Article_CMSClass where yx_classname like '%专题%') and yx_content like @guanjianizi ";
                                }
                                else
                                {
                                    wherestr = "select * from YX_CmsArticle where yx_newsclass in (select yx_id from YX_Article_CMSClass where yx_classname like '%专题%')";
                                }
                                break;
                        }
                    }

                }

                // This branch opens its connection and runs the query whatever dichanzhixun holds;
                // when no case matched, the text is just the order piece.
                string Constring35 = ConfigurationManager.ConnectionStrings["cylaRex"].ConnectionString;
                SqlConnection sqlCon35 = new SqlConnection(Constring35);
                sqlCon35.Open();
                SqlCommand cmd35 = new SqlCommand(wherestr + orderstr1, sqlCon35);
                // The parameter is always added, even when the chosen text has no @guanjianizi.
                // Its value has no % added, so LIKE matches only the keyword as written, plus any
                // wildcards the user typed; a null result becomes an empty string.
                cmd35.Parameters.AddWithValue("@guanjianizi", CleanString.InputText(System.Web.HttpContext.Current.Request["guanjianizi"], 100) ?? string.Empty);
                SqlDataReader dr35 = cmd35.ExecuteReader();
                // q24 is only used for the row-break test.
                int q24 = 1;
                strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
                strb.Append("<tr>");
                while (dr35.Read())
                {
                    strb.Append("<td>");
                    strb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0' style='font-family:宋体; font-size:12px;'>");
                    strb.Append("<tr>");
                    // Each article shows its YX_NewsTitle and opens YX_DetailNew.aspx with its
                    // YX_ID in a new window.
                    strb.Append("<td align='left'><a href='#' onclick=window.open('PingDao/YX_DetailNew.aspx?YX_ID=" + dr35["YX_ID"] + "') style='text-decoration:none'>" + dr35["YX_NewsTitle"] + "</a></td>");
                    strb.Append("</tr>");
                    strb.Append("</table>");
                    strb.Append("</td>");
                    // q24 % 1 is always 0, so each article gets its own row.
                    if (q24 % 1 == 0)
                        strb.Append("</tr><tr>");
                }
                strb.Append("</tr>");
                strb.Append("</table>");
                break;
            #endregion
           
            #region
            // Any other "which" value appends nothing, so the method returns an empty string.
            default:
                break;
            #endregion

        }

        // Returns the markup of the branch that ran, or an empty string when no branch appended
        // anything.
        return strb.ToString();
    }
    #endregion
}
