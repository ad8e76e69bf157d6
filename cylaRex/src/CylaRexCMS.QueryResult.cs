/*
 * Builds the HTML for a property search result from fields of the current web request. The "which"
 * field selects one of four searches. Each search starts from a fixed SELECT and adds WHERE pieces
 * picked from fixed text by matching other request fields against listed values, while any value
 * the user typed is bound as a SQL parameter. The query runs once, through a data reader for new
 * developments or by filling a DataSet for the other searches, and each row becomes a block of
 * nested tables whose database values pass through EncodeListingField. Every search except the
 * first also writes a pager and a closing table tag, so its output has to sit inside a table the
 * caller has already opened.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;
using CylaRex.InterfaseHtml;

/// <summary>
///CylaRexCMS 的摘要说明
///供外部调用接口
///</summary>
public partial class CylaRexCMS : IHtmlTag
    {
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="imgWidth">图片宽度</param>
        /// <param name="imgHeight">图片高度</param>
        protected string cylaRex_ReturnQueryResult(int width, int height, int imgWidth, int imgHeight)
        {

            // One builder collects the markup for whichever list is chosen. If "which" is missing
            // or matches no case, no branch runs and the method returns an empty string.
            StringBuilder sb = new StringBuilder();

            // The "which" request field picks the list: yx1 for new developments, yx2 for
            // second-hand sale or wanted, yx3 for rentals offered or sought, yx6 for agencies.
            switch (System.Web.HttpContext.Current.Request["which"])
            {
                // New developments. The filter text built here is joined to the query after "and",
                // so it has to begin with a condition, which the first assignment supplies.
                case "yx1":
                     // Starting with Hou_Isdefault=1 means only picture rows flagged 1 are joined.
                     // It also gives every later piece a condition to follow with " and ...".
                     string selectSqlQueryYx1= "a.Hou_Isdefault=1 ";
                     // The userArea text never goes into the SQL string itself. It reaches the
                     // server as @userArea, which the ExecuteReader call below binds on every
                     // request, used or not.
                     if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["userArea"]))
                     {
                         selectSqlQueryYx1 += " and BU_Avgprice=@userArea";
                     }
                     // A null or empty userHousingType adds no condition. A non-empty value is
                     // then checked against the fixed text in the next test.
                     if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["userHousingType"]))
                     {
                         // The comparison is exact and case-sensitive. Only this precise text is
                         // treated as "no type filter"; any other non-empty value must equal
                         // BU_Propertytype through @userHousingType.
                         if (System.Web.HttpContext.Current.Request["userHousingType"].Equals("物业内型"))
                         {
                             // Appending an empty string leaves the filter unchanged, so this
                             // branch behaves the same as an empty field.
                             selectSqlQueryYx1 += "";
                         }
                         else
                         {
                             selectSqlQueryYx1 += "  and  BU_Propertytype=@userHousingType";
                         }
                     }
                     // shouJian picks a band on BU_Avgprice. An empty field, case "0" or any value
                     // outside "0" to "6" adds no price condition.
                     if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["shouJian"]))
                     {
                         switch (System.Web.HttpContext.Current.Request["shouJian"])
                         {
                             // Case "0" appends nothing, so it gives the same query as leaving
                             // shouJian empty.
                             case "0":
                                 selectSqlQueryYx1 += "";
                                 break;
                             case "1":
                                 // Band 1 includes 3000 itself through <=, and band 2 starts
                                 // strictly above 3000, so a price of exactly 3000 belongs to band
                                 // 1 only.
                                 selectSqlQueryYx1 += " and BU_Avgprice <=3000";
                                 break;
                             case "2":
                                 // Band 2 excludes both ends. A price of 4999 matches it, while
                                 // 5000 falls to band 3, which starts at 5000 inclusive.
                                 selectSqlQueryYx1 += " and BU_Avgprice>3000 and BU_Avgprice<5000";
                                 break;
                             case "3":
                                 selectSqlQueryYx1 += " and BU_Avgprice >= 5000 and  BU_Avgprice<8000";
                                 break;
                             case "4":
                                 // From band 3 on, each band includes its lower bound and excludes
                                 // its upper one. For example, 8000 matches band 4 and 12000
                                 // matches band 5.
                                 selectSqlQueryYx1 += " and BU_Avgprice>=8000 and BU_Avgprice<12000";
                                 break;
                             case "5":
                                 selectSqlQueryYx1 += " and BU_Avgprice >=12000 and BU_Avgprice<20000";
                                 break;
                             case "6":
                                 // Band 6 includes 20000, the upper bound that band 5 excludes, so
                                 // the bands from 3 to 6 cover every price from 5000 up without a
                                 // gap.
                                 selectSqlQueryYx1 += " and BU_Avgprice>=20000";
                                 break;
                         }
                     }
                     // userProject decides which column txtName is compared with: "0" BU_Name, "1"
                     // BU_Projectaddress, "2" BU_Education, "3" BU_Developer, "4"
                     // BU_Transportation. An empty txtName, or a userProject outside these five,
                     // adds no text condition.
                     if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["userProject"]))
                     {
                         switch (System.Web.HttpContext.Current.Request["userProject"])
                         {
                             case "0":
                                 if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["txtName"]))
                                 {
                                     // @txtName is bound below with % on both sides, so this is a
                                     // contains match. For txtName 花园 the pattern sent is %花园%,
                                     // which matches any name with 花园 anywhere in it.
                                     selectSqlQueryYx1 += " and BU_Name like @txtName";
                                 }
                                 break;
                             case "1":
                                 if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["txtName"]))
                                 {
                                     selectSqlQueryYx1 += " and BU_Projectaddress like @txtName";
                                 }
                                 break;
                             case "2":
                                 if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["txtName"]))
                                 {
                                     selectSqlQueryYx1 += " and BU_Education like @txtName";
                                 }
                                 break;
                             case "3":
                                 if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["txtName"]))
                                 {
                                     selectSqlQueryYx1 += " and BU_Developer like @txtName";
                                 }
                                 break;
                             case "4":
                                 if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["txtName"]))
                                 {
                                     selectSqlQueryYx1 += " and BU_Transportation like @txtName";
                                 }
                                 break;

                         }
                     }
                     // i is set once and is not changed inside the loop. The row-break test is its
                     // only reader.
                     int i = 1;
                     // Each picture is paired with its own building, then the filters built above
                     // apply. It returns at most 8 rows, newest building id first.
                     string selectCommandTextYx1="select top 8 a.hou_pic,b.bu_name,b.bu_region,b.BU_Avgprice,b.BU_Salescondition,b.BU_Hotline,b.BU_Developer,b.BU_Propertytype,b.BU_Xq,b.BU_Openingdate from YX_Building_Household as a,YX_Building as b where a.BU_ID=b.BU_ID and " + selectSqlQueryYx1 + " order by b.bu_id desc";
                     // The reader is closed in the finally below and disposed again when the using
                     // block ends. Closing a reader twice is harmless.
                     using (SqlDataReader dr = YXSQL.ExecuteReader(CommandType.Text, selectCommandTextYx1, new SqlParameter("@userArea", (object)System.Web.HttpContext.Current.Request["userArea"] ?? DBNull.Value), new SqlParameter("@userHousingType", (object)System.Web.HttpContext.Current.Request["userHousingType"] ?? DBNull.Value), new SqlParameter("@txtName", "%" + System.Web.HttpContext.Current.Request["txtName"] + "%")))
                     {
                        // The outer table and its first row are opened here. The statements after
                        // the loop close them.
                        sb.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
                        // This is the row that the first listing cell goes into. Later rows are
                        // opened by the break test at the end of each pass.
                        sb.Append("<tr>");
                        // The try wraps only the reading loop. If ExecuteReader itself fails in
                        // the using header, the exception reaches the caller before anything has
                        // been written to sb.
                        try
                        {

                        // Each Read moves to the next joined picture-and-building row. The loop
                        // ends after at most 8 rows, the query's TOP limit, or sooner when fewer
                        // rows match.
                        while (dr.Read())
                        {
                            // Each listing is one cell of the outer row and holds its own inner
                            // table with a fixed five-row layout, followed by divider divs.
                            sb.Append("<td>");
                            // The width and height parameters are ints, so they go into the
                            // attributes as plain digits and need no encoding.
                            sb.Append("<table width='" + width + "' border='0' cellpadding='0' cellspacing='0' style='font-family:宋体; font-size:12px;' height='" + height + "'>");
                            // The first inner row starts with the picture cell, which has rowspan
                            // 6 so that it stays to the left of the text rows that follow.
                            sb.Append("<tr>");
                            // Every database value passes through EncodeListingField before it
                            // reaches the markup, including the picture file name inside src.
                            sb.Append("<td width='19%' rowspan='6' valign='top'><div style='width:130px;height:120px;border:#999999 1px solid'><img src='UpLoad/" + EncodeListingField(dr["hou_pic"]) + "' width='" + imgWidth + "px' height='" + imgHeight + "' border='0'></div></td>");
                            // The narrow &nbsp; cell spaces the picture from the text. The same
                            // spacer opens every later inner row, so the text columns line up.
                            sb.Append("<td width='2%' height='25' align='left' valign='top'>&nbsp;</td>");
                            // The SELECT names this column b.bu_region in lower case. The reader's
                            // name lookup tries an exact match first and then a case-insensitive
                            // one, so "BU_Region" still finds it.
                            sb.Append("<td width='31%' height='25' align='left' class='dashed'>区域范围:" + EncodeListingField(dr["BU_Region"]) + "</td>");
                            sb.Append("<td width='23%' align='left' class='dashed'>楼盘类型:" + EncodeListingField(dr["BU_Propertytype"]) + "</td>");
                            // BU_Avgprice is printed as stored. The shouJian bands above compare
                            // the same column as a number.
                            sb.Append("<td width='25%' align='left' class='dashed'>楼盘价格:" + EncodeListingField(dr["BU_Avgprice"]) + "</td>");
                            sb.Append("</tr>");
                            sb.Append("<tr>");
                            sb.Append("<td height='25' align='left' valign='top'>&nbsp;</td>");
                            // The developer and status values sit inside font tags for colour. The
                            // text is encoded before it goes in, so stored markup is shown as
                            // text.
                            sb.Append("<td height='25' colspan='2' align='left' class='dashed'>开发商:<font color='#FF6600'>" + EncodeListingField(dr["BU_Developer"]) + "</font></td>");
                            sb.Append("<td align='left' class='dashed'>楼盘状态:<font color='#FF6600'>" + EncodeListingField(dr["BU_Xq"]) + "</font></td>");
                            sb.Append("</tr>");
                            sb.Append("<tr>");
                            sb.Append("<td height='25' align='left' valign='top'>&nbsp;</td>");
                            sb.Append("<td height='25' align='left' class='dashed'>销售状态:" + EncodeListingField(dr["BU_Salescondition"]) + "</td>");
                            // The opening date goes through Convert.ToString. If the column holds
                            // a date type, it appears in the current culture's default date and
                            // time format.
                            sb.Append("<td colspan='2' align='left' class='dashed'>开盘时间:" + EncodeListingField(dr["BU_Openingdate"]) + "</td>");
                            sb.Append("</tr>");

                            sb.Append("<tr>");
                            sb.Append("<td height='25' align='left' valign='top'>&nbsp;</td>");
                            // colspan 3 lets the hotline use the whole width right of the spacer,
                            // since this row has no second field.
                            sb.Append("<td height='25' colspan='3' align='left' class='dashed'>销售热线:<font color='#FF6600'>" + EncodeListingField(dr["BU_Hotline"]) + "</font></td>");
                            sb.Append(" </tr>");
                            sb.Append("<tr>");
                            sb.Append(" <td height='22' align='left' valign='top'>&nbsp;</td>");
                            // The last inner row shows the fixed picture images/xx.jpg, the same
                            // for every listing, with two empty cells after it to fill the row.
                            sb.Append("<td height='25' align='left'><img src='images/xx.jpg' width='80' height='22' /></td>");
                            sb.Append(" <td align='left'>&nbsp;</td>");
                            sb.Append(" <td align='left'>&nbsp;</td>");
                            sb.Append("</tr>");
                            // The inner table is closed before the divider divs, so the dividers
                            // sit under it inside the same outer cell.
                            sb.Append("</table>");
                            // Three divs separate one listing from the next: a 3px gap, an 8px
                            // strip with images/line.gif as its background, and another 3px gap.
                            sb.Append("<div style='width:548px; height:3px; overflow:hidden'></div>");
                            sb.Append("<div style='width:710px; height:8px; overflow:hidden;background:url(images/line.gif)'></div>");
                            sb.Append("<div style='width:548px; height:3px; overflow:hidden'></div>");
                            // Closing the cell ends this listing. The test below then decides
                            // whether the next listing starts a new row.
                            sb.Append("</td>");
                            // Any integer mod 1 is 0, so this is always true. Every listing closes
                            // its row and opens a new one, giving one listing per row.
                            if (i % 1 == 0)
                            {
                                sb.Append("</tr><tr>");
                            }
                        }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            // The catch above is empty, so a failure during Read leaves whatever
                            // rows were already written in sb. This block still closes the reader
                            // in that case.
                            dr.Close();
                            dr.Dispose();
                        }

                        // This closes the row that the last iteration opened. With no rows it
                        // closes the row opened before the loop.
                        sb.Append("</tr>");
                        // The outer table is closed inside the using block after the finally. It
                        // is therefore written even when Read failed part way through the loop.
                        sb.Append("</table>");
                     }
                 // yx1 ends without a pager and without the extra closing tag the other searches
                 // write, so its output is a complete table of its own.
                 break;
             // Second-hand houses. oldHouse chooses between houses for sale in CylaRex and
             // purchase requests in YX_CoustomerSouce, and both read the same filter fields.
             case "yx2":
                  // TOP 2 limits the sale search to two rows. The trailing spaces keep the select
                  // apart from the " where " added to it later.
                  string selectSqlQueryYx2ContorlOldHouse = "select top 2 * from CylaRex  ";
                  // Purchase requests get the same two-row cap, with their own table and their own
                  // order text.
                  string selectSqlQueryYx2ContorlOldBuyHouse = "select top 2 * from YX_CoustomerSouce  ";
                  // The ORDER BY parts are kept apart from the select text so they can be appended
                  // after all filters. The filters must therefore never end with their own ORDER
                  // BY. Both sort on the id descending, so the newest entries come first.
                  string selectSqlQueryYx2ContorlOrderByOldHouse = "ORDER BY house_id desc";
                  string selectSqlQueryYx2ContorlOrderByOldBuyHouse = "ORDER BY CS_ID desc";
                    // ToString is called on the raw request value, so "oldHouse" must be present.
                    // Without it this line throws NullReferenceException before any query runs.
                    switch (System.Web.HttpContext.Current.Request["oldHouse"].ToString())
                    {
                    // Each case appends to its own select string and runs only that one, so the
                    // other string built above is left untouched for this request.
                    case "出售信息":
                    // " where " is appended before any filter is known. What follows must begin
                    // with a condition, not with "and".
                    selectSqlQueryYx2ContorlOldHouse += " where ";
                    
                         // The two catch-all choices match any housetype, so only a specific type
                         // is sent through @oldHouseType.
                         if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["oldHouse_Type"]))
                         {
                             // Equals is exact and case-sensitive, so only these two precise
                             // strings count as catch-alls. Any other non-empty value is sent as
                             // @oldHouseType.
                             if (System.Web.HttpContext.Current.Request["oldHouse_Type"].Equals("类型不限"))
                             {
                                 // LIKE '%%' keeps a condition right after where. It matches every
                                 // non-null housetype, so rows whose housetype is NULL are still
                                 // left out.
                                 selectSqlQueryYx2ContorlOldHouse += " housetype LIKE '%%'";
                             }
                             else if (System.Web.HttpContext.Current.Request["oldHouse_Type"].Equals("其它"))
                             {
                                 selectSqlQueryYx2ContorlOldHouse += "  housetype like '%%'";
                             }
                             else
                             {
                                 // A specific type must equal housetype exactly. @oldHouseType is
                                 // bound from the same oldHouse_Type field at the adapter below.
                                 selectSqlQueryYx2ContorlOldHouse += "  housetype=@oldHouseType ";
                             }
                         }
                         else
                         {
                             // With no type given, the same pattern fills the slot after where, so
                             // the text never ends in a bare where before other filters or ORDER
                             // BY.
                             selectSqlQueryYx2ContorlOldHouse += " housetype like '%%'";
                         }
                         // Area_id is compared through the @oldHouseArea parameter, which is
                         // filled from the same request field at the adapter below.
                         if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["oldHouseArea"]))
                         {
                             // AddWithValue gives @oldHouseArea the type of the request value, a
                             // string. Any conversion to the type of Area_id happens on the
                             // server.
                             selectSqlQueryYx2ContorlOldHouse += " and Area_id=@oldHouseArea ";
                         }
                         // oldHouseUnit chooses whether oldHousePrice is read as a price band or
                         // as a floor-area band. The same request field carries both.
                         if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["oldHouseUnit"]))
                         {
                             switch (System.Web.HttpContext.Current.Request["oldHouseUnit"])
                             {
                                 // 价格 reads oldHousePrice as a price band on inputprice. An empty
                                 // oldHousePrice adds no price condition.
                                 case "价格":
                                     if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["oldHousePrice"]))
                                     {
                                         switch (System.Web.HttpContext.Current.Request["oldHousePrice"])
                                         {
                                             // Each label maps to fixed bounds on inputprice.
                                             // 200以上 needs a value strictly greater than 200.
                                             case "200以上":
                                                 selectSqlQueryYx2ContorlOldHouse += " and inputprice>200";
                                                 break;
                                             case "20万以下":
                                                 selectSqlQueryYx2ContorlOldHouse += " and inputprice<=20";
                                                 break;
                                             // This band includes 20 and excludes 40. A stored 30
                                             // matches, while a stored 40 falls to the next band,
                                             // which starts at 40.
                                             case "20-40万":
                                                 selectSqlQueryYx2ContorlOldHouse += " and inputprice>=20 and inputprice<40 ";
                                                 break;
                                             case "40-70万":
                                                 selectSqlQueryYx2ContorlOldHouse += " and inputprice>=40 and inputprice<70";
                                                 break;
                                             case "70-120万":
                                                 selectSqlQueryYx2ContorlOldHouse += " and inputprice>=70 and inputprice<120";
                                                 break;
                                             case "120-200万":
                                                 selectSqlQueryYx2ContorlOldHouse += " and inputprice>=120 and inputprice<200";
                                                 break;
                                             default:
                                                 selectSqlQueryYx2ContorlOldHouse += " and CS_PriceMin like '%%' or CS_PriceMax like '%%'";
                                                 break;
                                         }
                                     }
                                     // This break ends the unit switch only. A unit other than 价格
                                     // or 面积 adds nothing.
                                     break;
                                 // 面积 reads the same oldHousePrice field as a floor-area band on
                                 // housesize1, so the option the user picked names a size, not a
                                 // price.
                                 case "面积":
                                     if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["oldHousePrice"]))
                                     {
                                         switch (System.Web.HttpContext.Current.Request["oldHousePrice"])
                                         {
                                             case "180㎡以上":
                                                 selectSqlQueryYx2ContorlOldHouse += " and housesize1>180";
                                                 break;
                                             // 40㎡以内 includes 40 itself through <=.
                                             case "40㎡以内":
                                                 selectSqlQueryYx2ContorlOldHouse += "  and housesize1<=40";
                                                 break;
                                             case "40-60㎡":
                                                 selectSqlQueryYx2ContorlOldHouse += "  and housesize1>40 and housesize1<60 ";
                                                 break;
                                             case "60-80㎡":
                                                 selectSqlQueryYx2ContorlOldHouse += "  and housesize1>60 and housesize1<80 ";
                                                 break;
                                             case "80-120㎡":
                                                 selectSqlQueryYx2ContorlOldHouse += "  and housesize1>80 and housesize1<120 ";
                                                 break;
                                             case "120-180㎡":
                                                 selectSqlQueryYx2ContorlOldHouse += "  and housesize1>120 and housesize1<180 ";
                                                 break;
                                             default:
                                                 selectSqlQueryYx2ContorlOldHouse += " and housesize1 like '%%' or housesize1 like '%%'";
                                                 break;
                                         }
                                     }
                                     break;
                             }
                         }

                        
                        // The connection is opened and closed by Fill and released when the using
                        // block ends.
                        using (SqlConnection sqlConnectionOldHouse = new SqlConnection(YXSQL.SQLConnString))
                        {
                            // The ORDER BY text is added here after every filter, which is why it
                            // was held in a separate string.
                            SqlDataAdapter sqlDataAdapterOldHouse = new SqlDataAdapter(selectSqlQueryYx2ContorlOldHouse + selectSqlQueryYx2ContorlOrderByOldHouse, sqlConnectionOldHouse);
                            // Both parameters are always added, whether or not the text uses them.
                            // A missing request value is sent as DBNull.Value rather than null,
                            // because AddWithValue with a null value does not send the parameter.
                            sqlDataAdapterOldHouse.SelectCommand.Parameters.AddWithValue("@oldHouseType", (object)System.Web.HttpContext.Current.Request["oldHouse_Type"] ?? DBNull.Value);
                            sqlDataAdapterOldHouse.SelectCommand.Parameters.AddWithValue("@oldHouseArea", (object)System.Web.HttpContext.Current.Request["oldHouseArea"] ?? DBNull.Value);
                            // The single SELECT fills one table, read below as Tables[0]. It has
                            // no rows when nothing matches, and then no listing is written.
                            DataSet oldHouseDataSet = new DataSet();
                            // There is no try around Fill. A server error, such as a failed
                            // conversion of a bound value, reaches the caller, and nothing from
                            // this branch is added to sb.
                            sqlDataAdapterOldHouse.Fill(oldHouseDataSet);
                            // Fill has already read every row into memory, so the connection is
                            // not needed while the markup is built.
                            foreach (DataRow row in oldHouseDataSet.Tables[0].Rows)
                            {
                                // Each row is wrapped in <tr><td> inside the caller's table, so
                                // every listing is one row of it.
                                sb.Append("<tr><td>");
                                sb.Append("<TABLE class='list_inner_tbl_btm' cellSpacing='0' cellPadding='0' border='0'>");
                                // The left cell, with class xf_bg_left and height 150, gives the
                                // block its height. The 111-wide picture column follows it.
                                sb.Append("<TR><TD class=\"xf_bg_left\" height=\"150\"></TD><TD align=\"center\" width=\"111\">");
                                sb.Append("<TABLE class=\"xf_table_tuijian\" cellSpacing=\"0\" cellPadding=\"0\" width=\"109\" border=\"0\">");
                                
                                // A small framed table inside the picture column holds the image,
                                // 97 wide and 57 high as set by its attributes.
                                sb.Append("<TR><TD height=\"90\"><TABLE class=\"table_border_image\" height=\"57\" cellSpacing=\"0\" cellPadding=\"0\" width=\"97\"border=\"0\"><TR>");
                                // housepicture is placed after ../, so stored paths resolve from
                                // the parent of the page's folder. The anchor's href is #, so
                                // clicking the picture opens no other page.
                                sb.Append("<TD><a href='#' target=_blank><img src='../" + EncodeListingField(row["housepicture"]) + "' border='0' width='" + imgWidth + "' height='" + imgHeight + "' /></a></TD></TR></TABLE></TD></TR><TR>");
                                sb.Append("<TD height=\"50\"><TABLE class=\"xf_m2\" height=\"44\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\" border=\"0\">");
                                // The caption under the picture is fixed text and is the same for
                                // every listing.
                                sb.Append("<TR><TD class=\"table_border_buttom \" height=\"20\">图片</TD></TR>");
                                sb.Append("<TR><TD class=\"table_buttom_backcolor\" height=\"4\"></TD></TR></TABLE>");
                                // This closes the picture column, adds the right-edge cell and
                                // opens the text table in a 462-wide cell.
                                sb.Append("</TD></TR></TABLE></TD><TD class=\"xf_bg_right\"></TD><TD class=\"xf_p15 xf_b5_hui\" width=\"462\"><TABLE class=\"table_border_text TD tbl_border_btm\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\"border=\"0\"><TR>");
                                // int.Parse needs Area_id to hold digits. A DBNull or text value
                                // makes ToString give something int.Parse rejects, and the whole
                                // request fails with FormatException.
                                sb.Append("<TD class=\"xf_left_p5\" align=\"left\" width=\"75\" height=\"24\">区域范围：</TD><TD class=\"xf_youbian text_hui\" align=\"left\" width=\"134\"><span id=\"DataList1__ctl0_Area\">" + ConvertToAreaName(int.Parse(row["Area_id"].ToString())) + " </span></TD><TD class=\"xf_left_p5\" align=\"left\" width=\"77\">房屋类型：</TD><TD class=\"text_hui\" align=\"left\" width=\"150\"><span id=\"DataList1__ctl0_HouseType\">" + EncodeListingField(row["houseusetype"]) + "</span></TD></TR>");
                                // 元 and 年 are fixed suffixes. A NULL value still shows the suffix
                                // alone, because EncodeListingField turns it into an empty string.
                                sb.Append("<TR><TD class=\"xf_left_p5\" align=\"left\" height=\"24\">价格：</TD><TD class=\"xf_youbian text_hui\" align=\"left\">" + EncodeListingField(row["inputprice"]) + "元</TD><TD class=\"xf_left_p5\" align=\"left\">建筑时间：</TD><TD class=\"text_hui\" align=\"left\"><span id=\"DataList1__ctl0_Distribution\">" + EncodeListingField(row["buildyear"]) + " 年</span></TD></TR>");
                                // housecondition is passed to TransformsTheEquivalentCharacter
                                // instead of EncodeListingField, so whatever that method returns
                                // goes into the markup as is.
                                sb.Append("<TR><TD class=\"xf_left_p5\" align=\"left\" height=\"24\">销售状态：</TD><TD class=\"xf_youbian text_hui\" align=\"left\"><span id=\"DataList1__ctl0_Salestatus\">" + TransformsTheEquivalentCharacter(row["housecondition"].ToString()) + " </span></TD><TD class=\"xf_left_p5\" align=\"left\">发布时间：</TD><TD class=\"text_hui txt_px_color\" align=\"left\">" + EncodeListingField(row["ReleaseDay"]) + "天</TD></TR>");
                                // Each phone number gets its own row spanning three columns, since
                                // no second field shares the line.
                                sb.Append("<TR><TD class=\"xf_left_p5\" align=\"left\" height=\"24\">移动电话：</TD><TD class=\"text_hui\" align=\"left\" colSpan=\"3\">" + EncodeListingField(row["houseownerphone1"]) + "</TD></TR>");
                                sb.Append("<TR><TD class=\"table_border_text1 xf_left_p5\" align=\"left\" height=\"24\">固定电话：</TD><TD class=\"table_border_text1 text_hui\" align=\"left\" colSpan=\"3\">" + EncodeListingField(row["houseownerphone2"]) + "</TD></TR>");
                                sb.Append("</TABLE></td></tr></table>");
                                sb.Append("</tr></td>");
                            }
                        }
                    // This break leaves only the oldHouse switch. Control goes on to the pager
                    // below and then to the break of the yx2 case.
                    break;
                    // Wanted listings live in YX_CoustomerSouce. They are filtered on the CS_
                    // columns, which mirror the sale filters above.
                    case "求购信息":
                       
                     //客户资源
                    selectSqlQueryYx2ContorlOldBuyHouse += " where ";
                    // The NULL rule of LIKE '%%' applies here as well: requests whose CS_HomeType
                    // is NULL are never returned unless a specific type is chosen.
                    if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["oldHouse_Type"]))
                    {
                        if (System.Web.HttpContext.Current.Request["oldHouse_Type"].Equals("类型不限"))
                        {
                            selectSqlQueryYx2ContorlOldBuyHouse += " CS_HomeType LIKE '%%'";
                        }
                        else if (System.Web.HttpContext.Current.Request["oldHouse_Type"].Equals("其它"))
                        {
                            selectSqlQueryYx2ContorlOldBuyHouse += "  CS_HomeType like '%%'";
                        }
                        else
                        {
                            // A specific type must equal CS_HomeType through @oldHouseType, bound
                            // from the same oldHouse_Type field.
                            selectSqlQueryYx2ContorlOldBuyHouse += "  CS_HomeType=@oldHouseType ";
                        }
                    }
                    else
                    {
                        selectSqlQueryYx2ContorlOldBuyHouse += " CS_HomeType like '%%'";
                    }
                    // The area filter goes through the @oldHouseArea parameter, like the sale
                    // branch.
                    if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["oldHouseArea"]))
                    {
                        // CS_Area is compared with the same @oldHouseArea parameter that the sale
                        // branch uses for Area_id.
                        selectSqlQueryYx2ContorlOldBuyHouse += " and CS_Area=@oldHouseArea ";
                    }
                    else
                    {
                        // Appending an empty string changes nothing. The empty else branches in
                        // this case only mark that the field was absent.
                        selectSqlQueryYx2ContorlOldBuyHouse += "";
                    }
                    // The unit and band fields are read as for sales, but the comparisons test the
                    // requester's stated minimum and maximum instead of one value.
                    if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["oldHouseUnit"]))
                    {
                        switch (System.Web.HttpContext.Current.Request["oldHouseUnit"])
                        {
                            case "价格":
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["oldHousePrice"]))
                                {
                                    switch (System.Web.HttpContext.Current.Request["oldHousePrice"])
                                    {
                                        case "200以上":
                                            // For 200以上 only CS_priceMin is tested, and for 20万以下
                                            // only CS_PriceMax, so a single bound decides each end
                                            // band.
                                            selectSqlQueryYx2ContorlOldBuyHouse += " and CS_priceMin>200";
                                            break;
                                        case "20万以下":
                                            selectSqlQueryYx2ContorlOldBuyHouse += " and CS_PriceMax<=20";
                                            break;
                                        case "20-40万":
                                            // The middle bands need the whole requested range
                                            // inside the band. For 20-40万, a range of 25 to 35
                                            // matches, while 15 to 35 fails on CS_PriceMin.
                                            selectSqlQueryYx2ContorlOldBuyHouse += " and CS_PriceMin>=20 and CS_PriceMax<40 ";
                                            break;
                                        case "40-70万":
                                            selectSqlQueryYx2ContorlOldBuyHouse += " and CS_PriceMin>=40 and CS_PriceMax<70";
                                            break;
                                        case "70-120万":
                                            selectSqlQueryYx2ContorlOldBuyHouse += " and CS_PriceMin>=70 and CS_PriceMax<120";
                                            break;
                                        case "120-200万":
                                            selectSqlQueryYx2ContorlOldBuyHouse += " and CS_PriceMin>=120 and CS_PriceMax<200";
                                            break;
                                        default:
                                            selectSqlQueryYx2ContorlOldBuyHouse += " and CS_PriceMin like '%%' or CS_PriceMax like '%%'";
                                            break;
                                    }
                                }
                                else
                                {
                                    selectSqlQueryYx2ContorlOldBuyHouse += "";
                                }
                                break;
                            case "面积":
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["oldHousePrice"]))
                                {
                                    switch (System.Web.HttpContext.Current.Request["oldHousePrice"])
                                    {
                                        case "180㎡以上":
                                            // 180㎡以上 tests only CS_SizeMin, and 40㎡以内 tests only
                                            // CS_SizeMax, including 40 itself.
                                            selectSqlQueryYx2ContorlOldBuyHouse += " and CS_SizeMin>180";
                                            break;
                                        case "40㎡以内":
                                            selectSqlQueryYx2ContorlOldBuyHouse += "  and CS_SizeMax<=40";
                                            break;
                                        case "40-60㎡":
                                            selectSqlQueryYx2ContorlOldBuyHouse += "  and CS_SizeMin>40 and CS_SizeMax>60 ";
                                            break;
                                        case "60-80㎡":
                                            selectSqlQueryYx2ContorlOldBuyHouse += "  and CS_SizeMin>60 and CS_SizeMax>80 ";
                                            break;
                                        case "80-120㎡":
                                            selectSqlQueryYx2ContorlOldBuyHouse += "  and CS_SizeMin>80 and CS_SizeMax>120 ";
                                            break;
                                        case "120-180㎡":
                                            selectSqlQueryYx2ContorlOldBuyHouse += "  and CS_SizeMin>120 and CS_SizeMax>180 ";
                                            break;
                                        default:
                                            selectSqlQueryYx2ContorlOldBuyHouse += " and CS_SizeMin like '%%' or CS_SizeMax like '%%'";
                                            break;
                                    }
                                }
                                else
                                {
                                    selectSqlQueryYx2ContorlOldBuyHouse += "";
                                }
                                break;
                        }
                    }
                    else
                    {
                        selectSqlQueryYx2ContorlOldBuyHouse += "";
                    }
                   
                    // The same two parameter names are bound as in the sale branch, so the shared
                    // filter text can refer to either.
                    using (SqlConnection sqlConnectionOldBuyHouse = new SqlConnection(YXSQL.SQLConnString))
                    {
                        // The query for requests is the select, the filters, then CS_ID
                        // descending, so the newest requests come first.
                        SqlDataAdapter sqlDataAdapterOldhouse = new SqlDataAdapter(selectSqlQueryYx2ContorlOldBuyHouse + selectSqlQueryYx2ContorlOrderByOldBuyHouse, sqlConnectionOldBuyHouse);
                        sqlDataAdapterOldhouse.SelectCommand.Parameters.AddWithValue("@oldHouseType", (object)System.Web.HttpContext.Current.Request["oldHouse_Type"] ?? DBNull.Value);
                        sqlDataAdapterOldhouse.SelectCommand.Parameters.AddWithValue("@oldHouseArea", (object)System.Web.HttpContext.Current.Request["oldHouseArea"] ?? DBNull.Value);
                        DataSet oldBuyHouseDataSet = new DataSet();
                        // As in the sale branch, nothing catches a failure here, so an error
                        // leaves no request rows in sb.
                        sqlDataAdapterOldhouse.Fill(oldBuyHouseDataSet);
                        // Each request row becomes one row of the caller's table, with no picture
                        // column.
                        foreach (DataRow row in oldBuyHouseDataSet.Tables[0].Rows)
                        {
                            sb.Append("<tr><td>");
                            sb.Append("<TABLE class='list_inner_tbl_btm' cellSpacing='0' cellPadding='0' border='0'>");
                            // The text cell comes straight after the left cell. No picture table
                            // or right-edge cell is written in this block.
                            sb.Append("<TR><TD class=\"xf_bg_left\" height=\"150\"></TD><TD align=\"center\" width=\"111\">");
                            sb.Append("<TD class=\"xf_p15 xf_b5_hui\" width=\"462\"><TABLE class=\"table_border_text TD tbl_border_btm\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\"border=\"0\"><TR>");
                            // CS_Area must hold digits for int.Parse, as with Area_id above.
                            sb.Append("<TD class=\"xf_left_p5\" align=\"left\" width=\"75\" height=\"24\">区域范围：</TD><TD class=\"xf_youbian text_hui\" align=\"left\" width=\"134\"><span id=\"DataList1__ctl0_Area\">" + ConvertToAreaName(int.Parse(row["CS_Area"].ToString())) + " </span></TD><TD class=\"xf_left_p5\" align=\"left\" width=\"77\">求购类型：</TD><TD class=\"text_hui\" align=\"left\" width=\"150\"><span id=\"DataList1__ctl0_HouseType\">" + EncodeListingField(row["CS_HouseType"]) + "</span></TD></TR>");
                            // Only CS_PriceMax is shown as the asking price, followed by a fixed
                            // 元. CS_PriceMin, used by the band filter, is not displayed.
                            sb.Append("<TR><TD class=\"xf_left_p5\" align=\"left\" height=\"24\">求购价格：</TD><TD class=\"xf_youbian text_hui\" align=\"left\">" + EncodeListingField(row["CS_PriceMax"]) + "元</TD><TD class=\"xf_left_p5\" align=\"left\">建筑时间：</TD><TD class=\"text_hui\" align=\"left\"><span id=\"DataList1__ctl0_Distribution\">" + EncodeListingField(row["CS_BuildYear"]) + " 年</span></TD></TR>");
                            // The requester's name and publish day fill the third row, and 天
                            // follows the day value.
                            sb.Append("<TR><TD class=\"xf_left_p5\" align=\"left\" height=\"24\">求购者姓名：</TD><TD class=\"xf_youbian text_hui\" align=\"left\"><span id=\"DataList1__ctl0_Salestatus\">" + EncodeListingField(row["CS_Name"]) + " </span></TD><TD class=\"xf_left_p5\" align=\"left\">发布时间：</TD><TD class=\"text_hui txt_px_color\" align=\"left\">" + EncodeListingField(row["CS_PublishDay"]) + "天</TD></TR>");
                            sb.Append("<TR><TD class=\"xf_left_p5\" align=\"left\" height=\"24\">移动电话：</TD><TD class=\"text_hui\" align=\"left\" colSpan=\"3\">" + EncodeListingField(row["CS_MobilePhone"]) + "</TD></TR>");
                            // The landline row uses class table_border_text1 on both cells, as in
                            // the sale listing's last row.
                            sb.Append("<TR><TD class=\"table_border_text1 xf_left_p5\" align=\"left\" height=\"24\">固定电话：</TD><TD class=\"table_border_text1 text_hui\" align=\"left\" colSpan=\"3\">" + EncodeListingField(row["CS_Tel"]) + "</TD></TR>");
                            sb.Append("</TABLE></td></tr></table>");
                            sb.Append("</tr></td>");
                        }
                    }
                    // Like the sale case, this break only leaves the inner switch, so the pager
                    // below is still written.
                    break;
                    }




                    // The pager is appended after whichever yx2 branch ran, and also when neither
                    // ran. Its links all point to "#", and the page number comes back only through
                    // the submitted "pageon" field.
                    sb.Append("<tr align='right'><td>");
                    sb.Append("<a href='#' style='text-decoration:none;color:#000000'>第一页</a> ");
                    sb.Append("<a href='#' style='text-decoration:none;color:#000000'>上一页</a> ");
                    sb.Append("<a href='#' style='text-decoration:none;color:#000000'>下一页</a> ");
                    sb.Append("<a href='#' style='text-decoration:none;color:#000000'>末页</a> ");
                    sb.Append("<input type='text' size='1' name='pageon' />");
                    // A submit button sends the whole surrounding form, so the other search fields
                    // travel back along with pageon.
                    sb.Append("<input value='GO' name='sub' type='submit' />");
                    sb.Append("</tr></td>");
                    // This closes a table that is not opened in this method, so the caller must
                    // place the yx2, yx3 and yx6 output inside an open table.
                    sb.Append("</table>");
                 // This break ends the yx2 case of the outer switch, and the method returns what
                 // sb holds.
                 break;
                case "yx3":
                //求租出租信息
                    string selectSqlQueryYx3ContorlOldRen = "select top 2 * from CylaRexRental ";
                    // HR_ID descending puts the newest offered rental first. The offered branch
                    // appends this after its own where text.
                    string selectSqlQueryYx3ContorlOldRenOrderByTime = "ORDER BY HR_ID desc";
                    // cylaRexHire holds sought rentals. TOP 2 caps them at two rows, and the
                    // trailing space keeps " where " apart from the table name.
                    string selectSqlQueryYx3ContorlOldChu = "select top 2 * from cylaRexHire ";
                    // TE_ID descending puts the newest request first. It is appended only after
                    // all the sought filters.
                    string selectSqlQueryYx3ContorlOldChuOrderByTime = "ORDER BY TE_ID desc";
                    // "求租信息" reads sought rentals from cylaRexHire. "出租信息" reads offered rentals
                    // from CylaRexRental. Each has its own column names.
                    switch (System.Web.HttpContext.Current.Request["qiuZhuInfo"])
                    {
                        case "求租信息":
                            selectSqlQueryYx3ContorlOldChu += " where ";
                            // Without a type, the like '%%' clause stands in as the first
                            // condition so that the later " and ..." pieces still follow a
                            // condition.
                            if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["qiuZhuType"]))
                            {
                                // @qiuZhuType must equal TE_HouseUse exactly. A non-empty type is
                                // never treated as a catch-all here.
                                selectSqlQueryYx3ContorlOldChu += "TE_HouseUse= @qiuZhuType ";
                            }
                            else
                            {
                                selectSqlQueryYx3ContorlOldChu += "TE_HouseUse like '%%'";
                            }
                            if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["qiuZhuArea"]))
                            {
                                // TE_Area is compared with @qiuZhuArea, bound from the same
                                // qiuZhuArea field at the adapter below.
                                selectSqlQueryYx3ContorlOldChu += " and TE_Area=@qiuZhuArea ";
                            }
                            // fangWuQueryMethod chooses whether fangWuCondtion is a room layout or
                            // a rent band. The same field carries both.
                            if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["fangWuQueryMethod"]))
                            {
                                switch (System.Web.HttpContext.Current.Request["fangWuQueryMethod"])
                                {
                                    // 户型 picks a layout. The number before 室 is tested on
                                    // TE_HouseHoldA and the number before 厅 on TE_HouseOfficeA.
                                    // For 2室1厅 both must match, while 2室 tests only the first.
                                    case "户型":
                                        if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["fangWuCondtion"]))
                                        {
                                            switch (System.Web.HttpContext.Current.Request["fangWuCondtion"])
                                            {
                                                case "1室":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HouseHoldA=1";
                                                    break;
                                                case "1室1厅":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HouseHoldA=1 and TE_HouseOfficeA=1";
                                                    break;
                                                case "2室":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HouseHoldA=2";
                                                    break;
                                                case "2室1厅":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HouseHoldA=2 and TE_HouseOfficeA=1";
                                                    break;
                                                case "3室":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HouseHoldA=3";
                                                    break;
                                                case "3室1厅":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HouseHoldA=3 and TE_HouseOfficeA=1";
                                                    break;
                                                case "3室2厅":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HouseHoldA=3 and TE_HouseOfficeA=2";
                                                    break;
                                                case "4室":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HouseHoldA=4";
                                                    break;
                                                case "4室2厅":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HouseHoldA=4 and TE_HouseOfficeA=2";
                                                    break;
                                                default:
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HouseHoldA like '%%' and TE_HouseOfficeA like '%%'";
                                                    break;
                                            }
                                        }
                                        break;
                                    // 租金 reads the same fangWuCondtion field as a rent band
                                    // applied to the seeker's minimum and maximum.
                                    case "租金":
                                        if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["fangWuCondtion"]))
                                        {
                                            switch (System.Web.HttpContext.Current.Request["fangWuCondtion"])
                                            {
                                                // Each rent band needs the sought minimum to be at
                                                // least the lower bound and the sought maximum to be
                                                // below the upper bound. For "1000-1500", a seeker
                                                // asking 1000 to 1400 matches, while one asking 900
                                                // to 1400 does not.
                                                case "500以内":
                                                    // 500以内 tests only TE_HireMax, so a seeker whose top
                                                    // rent is below 500 matches whatever the minimum.
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMax<500";
                                                    break;
                                                case "500-1000":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=500 and TE_HireMax<1000";
                                                    break;
                                                case "1000-1500":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=1000 and TE_HireMax<1500";
                                                    break;
                                                case "1500-2000":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=1500 and TE_HireMax<2000";
                                                    break;
                                                case "2000-2500":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=2000 and TE_HireMax<2500";
                                                    break;
                                                case "2500-3000":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=2500 and TE_HireMax<3000";
                                                    break;
                                                case "3000-3500":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=3000 and TE_HireMax<3500";
                                                    break;
                                                case "3500-4000":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=3500 and TE_HireMax<4000";
                                                    break;
                                                case "4000-4500":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=4000 and TE_HireMax<4500";
                                                    break;
                                                case "4500-5000":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=4500 and TE_HireMax<5000";
                                                    break;
                                                case "5000-5500":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=5000 and TE_HireMax<5500";
                                                    break;
                                                case "5500-6000":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=5500 and TE_HireMax<6000";
                                                    break;
                                                case "6000-6500":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=6000 and TE_HireMax<6500";
                                                    break;
                                                case "6500-7000":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=6500 and TE_HireMax<7000";
                                                    break;
                                                case "7000-7500":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=7000 and TE_HireMax<7500";
                                                    break;
                                                case "7500-8000":
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin>=7500 and TE_HireMax<8000";
                                                    break;
                                                case "8000以上":
                                                    // 8000以上 tests only TE_HireMax. A seeker asking 3000
                                                    // to 9000 matches, because only the top of the range
                                                    // is checked.
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMax>8000";
                                                    break;
                                                default:
                                                    selectSqlQueryYx3ContorlOldChu += " and TE_HireMin like '%%' and TE_HireMax like '%%'";
                                                    break;
                                            }
                                        }
                                        break;
                                }
                            }
                            // The box's own hint text is treated the same as an empty box, so an
                            // untouched search field adds no filter.
                            if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["txtfangWu"]))
                            {
                                if (System.Web.HttpContext.Current.Request["txtfangWu"].Equals("请输入地址小区"))
                                {
                                    selectSqlQueryYx3ContorlOldChu += "";
                                }
                                else
                                {
                                    // The same @txtfangWu value is compared with both TE_Address
                                    // and TE_SmoallArea.
                                    selectSqlQueryYx3ContorlOldChu += " and TE_Address like @txtfangWu or TE_SmoallArea like @txtfangWu ";
                                }
                            }
                            // @txtfangWu is bound to the raw text with no wildcards, so like
                            // behaves as an exact match unless the user types % or _ themselves.
                            using (SqlConnection sqlConnectionOldChu = new SqlConnection(YXSQL.SQLConnString))
                            {
                                // The sought query is the select, the filters and the TE_ID order,
                                // joined in that order.
                                SqlDataAdapter sqlDataAdapterOldChu = new SqlDataAdapter(selectSqlQueryYx3ContorlOldChu+selectSqlQueryYx3ContorlOldChuOrderByTime, sqlConnectionOldChu);
                                sqlDataAdapterOldChu.SelectCommand.Parameters.AddWithValue("@qiuZhuType", (object)System.Web.HttpContext.Current.Request["qiuZhuType"] ?? DBNull.Value);
                                sqlDataAdapterOldChu.SelectCommand.Parameters.AddWithValue("@qiuZhuArea", (object)System.Web.HttpContext.Current.Request["qiuZhuArea"] ?? DBNull.Value);
                                // @txtfangWu is bound even when the hint text was sent. In that
                                // case the query text has no reference to it, and the value is
                                // unused.
                                sqlDataAdapterOldChu.SelectCommand.Parameters.AddWithValue("@txtfangWu", (object)System.Web.HttpContext.Current.Request["txtfangWu"] ?? DBNull.Value);
                                DataSet oldChuDataSet = new DataSet();
                                // Nothing catches an error from Fill, so a failure here ends the
                                // whole method with an exception.
                                sqlDataAdapterOldChu.Fill(oldChuDataSet);
                                foreach (DataRow row in oldChuDataSet.Tables[0].Rows)
                                {
                                    // Each sought rental becomes one row of the caller's table.
                                    sb.Append("<tr><td>");
                                    sb.Append("<TABLE  cellSpacing='0' cellPadding='0' border='0'>");
                                    // The picture column is cut to an empty cell 10 wide, so the
                                    // text table sits near the left edge.
                                    sb.Append("<TR><TD class=\"xf_bg_left\" height=\"150\"></TD><TD align=\"center\" width=\"10\">");
                                   sb.Append("</TD><TD class=\"xf_bg_right\"></TD><TD class=\"xf_p15 xf_b5_hui\" width=\"462\"><TABLE class=\"table_border_text TD tbl_border_btm\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\"border=\"0\"><TR>");
                                    // TE_Area must hold digits for int.Parse.
                                    sb.Append("<TD class=\"xf_left_p5\" align=\"left\" width=\"75\" height=\"24\">求租范围：</TD><TD class=\"xf_youbian text_hui\" align=\"left\" width=\"134\"><span id=\"DataList1__ctl0_Area\">" + ConvertToAreaName(int.Parse(row["TE_Area"].ToString())) + " </span></TD><TD class=\"xf_left_p5\" align=\"left\" width=\"77\">求租地址：</TD><TD class=\"text_hui\" align=\"left\" width=\"150\"><span id=\"DataList1__ctl0_HouseType\">" + EncodeListingField(row["TE_Address"]) + "</span></TD></TR>");
                                    // Only TE_HireMax and TE_SizeMax are shown. The minimums used
                                    // by the rent filter are not displayed.
                                    sb.Append("<TR><TD class=\"xf_left_p5\" align=\"left\" height=\"24\">求租价格：</TD><TD class=\"xf_youbian text_hui\" align=\"left\">" + EncodeListingField(row["TE_HireMax"]) + "元</TD><TD class=\"xf_left_p5\" align=\"left\">求租面积：</TD><TD class=\"text_hui\" align=\"left\"><span id=\"DataList1__ctl0_Distribution\">" + EncodeListingField(row["TE_SizeMax"]) + " </span></TD></TR>");
                                    // TE_Validity is printed as stored, with no suffix, after the
                                    // mobile number.
                                    sb.Append("<TR><TD class=\"xf_left_p5\" align=\"left\" height=\"24\">联系方式：</TD><TD class=\"xf_youbian text_hui\" align=\"left\"><span id=\"DataList1__ctl0_Salestatus\">" + EncodeListingField(row["TE_MobilePhone"]) + " </span></TD><TD class=\"xf_left_p5\" align=\"left\" width=30%>发布有效时间：</TD><TD class=\"text_hui txt_px_color\" align=\"left\">" + EncodeListingField(row["TE_Validity"]) + "</TD></TR>");
                                    sb.Append("</TABLE></td></tr></table>");
                                    sb.Append("</tr></td>");
                                }
                            }
                            // This break leaves the qiuZhuInfo switch, and the rental pager below
                            // is still written.
                            break;
                        case "出租信息":
                                // The select and its where part are kept in separate strings here.
                                // The order text from the top of yx3 is appended last.
                                string sql = "select top 2 * from CylaRexRental ";
                                // comKeyWord starts with where, so every path below adds a first
                                // condition before any " and ..." piece.
                                string comKeyWord = " where ";
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["qiuZhuType"]))
                                {
                                    if (System.Web.HttpContext.Current.Request["qiuZhuType"].Equals("类型不限"))
                                    {
                                        // "类型不限" is matched against rows stored with Ht_content
                                        // '不限', not against every type.
                                        comKeyWord += "Ht_content='不限'";
                                    }
                                    else
                                    {
                                        // Any other non-empty type must equal Ht_content through
                                        // @qiuZhuType.
                                        comKeyWord += "Ht_content= @qiuZhuType ";
                                    }
                                }
                                else
                                {
                                    // Without a type, Ht_content like '%%' fills the first slot.
                                    // It still leaves out rows whose Ht_content is NULL.
                                    comKeyWord += "Ht_content like '%%'";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["qiuZhuArea"]))
                                {
                                    // area_id is matched through @qiuZhuArea, the same parameter
                                    // the sought branch uses for TE_Area.
                                    comKeyWord += " and area_id=@qiuZhuArea ";
                                }
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["fangWuQueryMethod"]))
                                {
                                    switch (System.Web.HttpContext.Current.Request["fangWuQueryMethod"])
                                    {
                                        case "户型":
                                            if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["fangWuCondtion"]))
                                            {
                                                switch (System.Web.HttpContext.Current.Request["fangWuCondtion"])
                                                {
                                                    case "1室":
                                                        // Offered rentals test HR_Household and
                                                        // HR_HouseOffice with the same labels as the sought
                                                        // branch. 1室 tests only the room count.
                                                        comKeyWord += " and HR_Household=1";
                                                        break;
                                                    case "1室1厅":
                                                        comKeyWord += " and HR_Household=1 and HR_HouseOffice=1";
                                                        break;
                                                    case "2室":
                                                        comKeyWord += " and HR_Household=2";
                                                        break;
                                                    case "2室1厅":
                                                        comKeyWord += " and HR_Household=2 and HR_HouseOffice=1";
                                                        break;
                                                    case "3室":
                                                        comKeyWord += " and HR_Household=3";
                                                        break;
                                                    case "3室1厅":
                                                        comKeyWord += " and HR_Household=3 and HR_HouseOffice=1";
                                                        break;
                                                    case "3室2厅":
                                                        comKeyWord += " and HR_Household=3 and HR_HouseOffice=2";
                                                        break;
                                                    case "4室":
                                                        comKeyWord += " and HR_Household=4";
                                                        break;
                                                    case "4室2厅":
                                                        comKeyWord += " and HR_Household=4 and HR_HouseOffice=2";
                                                        break;
                                                    default:
                                                        comKeyWord += " and HR_Household like '%%' and HR_HouseOffice like '%%'";
                                                        break;
                                                }
                                            }
                                            break;
                                        case "租金":
                                            if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["fangWuCondtion"]))
                                            {
                                                switch (System.Web.HttpContext.Current.Request["fangWuCondtion"])
                                                {
                                                    case "500以内":
                                                        // 500以内 excludes 500 itself, which the next band's
                                                        // BETWEEN includes.
                                                        comKeyWord += " and HR_HouseHirePrice<500";
                                                        break;
                                                    case "500-1000":
                                                        // BETWEEN includes both ends, so a rent of exactly
                                                        // 1000 matches both "500-1000" and "1000-1500".
                                                        comKeyWord += " and HR_HouseHirePrice between 500 and 1000";
                                                        break;
                                                    case "1000-1500":
                                                        comKeyWord += " and HR_HouseHirePrice between 1000 and 1500";
                                                        break;
                                                    case "1500-2000":
                                                        comKeyWord += " and HR_HouseHirePrice between 1500 and 2000";
                                                        break;
                                                    case "2000-2500":
                                                        comKeyWord += " and HR_HouseHirePrice between 2000 and 2500";
                                                        break;
                                                    case "2500-3000":
                                                        comKeyWord += " and HR_HouseHirePrice between 2500 and 3000";
                                                        break;
                                                    case "3000-3500":
                                                        comKeyWord += " and HR_HouseHirePrice between 3000 and 3500";
                                                        break;
                                                    case "3500-4000":
                                                        comKeyWord += " and HR_HouseHirePrice between 3500 and 4000";
                                                        break;
                                                    case "4000-4500":
                                                        comKeyWord += " and HR_HouseHirePrice between 4000 and 4500";
                                                        break;
                                                    case "4500-5000":
                                                        comKeyWord += " and HR_HouseHirePrice between 4500 and 5000";
                                                        break;
                                                    case "5000-5500":
                                                        comKeyWord += " and HR_HouseHirePrice between 5000 and 5500";
                                                        break;
                                                    case "5500-6000":
                                                        comKeyWord += " and HR_HouseHirePrice between 5500 and 6000";
                                                        break;
                                                    case "6000-6500":
                                                        comKeyWord += " and HR_HouseHirePrice between 6000 and 6500";
                                                        break;
                                                    case "6500-7000":
                                                        comKeyWord += " and HR_HouseHirePrice between 6500 and 7000";
                                                        break;
                                                    case "7000-7500":
                                                        comKeyWord += " and HR_HouseHirePrice between 7000 and 7500";
                                                        break;
                                                    case "7500-8000":
                                                        comKeyWord += " and HR_HouseHirePrice between 7500 and 8000";
                                                        break;
                                                    case "8000以上":
                                                        // 8000以上 excludes 8000, which 7500-8000 includes
                                                        // through BETWEEN.
                                                        comKeyWord += " and HR_HouseHirePrice>8000";
                                                        break;
                                                    default:
                                                        comKeyWord += " and HR_HouseHirePrice like '%%'";
                                                        break;
                                                }

                                            }
                                            break;
                                    }
                                }
                                // As in the sought branch, the hint text counts as no filter.
                                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["txtfangWu"]))
                                {
                                    if (System.Web.HttpContext.Current.Request["txtfangWu"].Equals("请输入地址小区"))
                                    {
                                        comKeyWord += "";
                                    }
                                    else
                                    {
                                        // The parentheses keep the two LIKE tests as one term, so
                                        // the earlier conditions apply to both alternatives.
                                        comKeyWord += " and (smallarea_Address like @txtfangWu or hr_smoallarea like @txtfangWu) ";
                                    }
                                }
                                // The three parameters are always bound, even when the text does
                                // not reference them.
                                using (SqlConnection sqlConnectionOldHouse = new SqlConnection(YXSQL.SQLConnString))
                                {
                                    // The offered query is sql, then comKeyWord, then the HR_ID
                                    // order from the top of the yx3 case.
                                    SqlDataAdapter sqlDataAdapterOldRent = new SqlDataAdapter(sql + comKeyWord+selectSqlQueryYx3ContorlOldRenOrderByTime, sqlConnectionOldHouse);
                                    sqlDataAdapterOldRent.SelectCommand.Parameters.AddWithValue("@qiuZhuType", (object)System.Web.HttpContext.Current.Request["qiuZhuType"] ?? DBNull.Value);
                                    sqlDataAdapterOldRent.SelectCommand.Parameters.AddWithValue("@qiuZhuArea", (object)System.Web.HttpContext.Current.Request["qiuZhuArea"] ?? DBNull.Value);
                                    sqlDataAdapterOldRent.SelectCommand.Parameters.AddWithValue("@txtfangWu", (object)System.Web.HttpContext.Current.Request["txtfangWu"] ?? DBNull.Value);
                                    DataSet OldRentDataSet = new DataSet();
                                    // No try surrounds Fill, so a server error reaches the caller
                                    // with no rental rows written.
                                    sqlDataAdapterOldRent.Fill(OldRentDataSet);
                                    foreach (DataRow row in OldRentDataSet.Tables[0].Rows)
                                    {
                                        sb.Append("<tr><td>");
                                        sb.Append("<TABLE class='list_inner_tbl_btm' cellSpacing='0' cellPadding='0' border='0'>");
                                        sb.Append("<TR><TD class=\"xf_bg_left\" height=\"150\"></TD><TD align=\"center\" width=\"111\">");

                                        sb.Append("<TABLE class=\"xf_table_tuijian\" cellSpacing=\"0\" cellPadding=\"0\" width=\"109\" border=\"0\">");
                                        sb.Append("<TR><TD height=\"90\"><TABLE class=\"table_border_image\" height=\"57\" cellSpacing=\"0\" cellPadding=\"0\" width=\"97\"border=\"0\"><TR>");
                                        // HR_Picture is placed after ../, as with the sale
                                        // pictures, and its anchor also points to #.
                                        sb.Append("<TD><a href='#' target=_blank><img src='../" + EncodeListingField(row["HR_Picture"]) + "' border='0' width='" + imgWidth + "' height='" + imgHeight + "' /></a></TD></TR></TABLE></TD></TR><TR>");
                                        sb.Append("<TD height=\"50\"><TABLE class=\"xf_m2\" height=\"44\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\" border=\"0\">");
                                        sb.Append("<TR><TD class=\"table_border_buttom \" height=\"20\"> 图片</TD></TR>");
                                        sb.Append("<TR><TD class=\"table_buttom_backcolor\" height=\"4\"></TD></TR></TABLE>");
                                        sb.Append("</TD></TR></TABLE></TD><TD class=\"xf_bg_right\"></TD><TD class=\"xf_p15 xf_b5_hui\" width=\"462\"><TABLE class=\"table_border_text TD tbl_border_btm\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\"border=\"0\"><TR>");
                                        // Area_ID must hold digits for int.Parse.
                                        sb.Append("<TD class=\"xf_left_p5\" align=\"left\" width=\"75\" height=\"24\">区域范围：</TD><TD class=\"xf_youbian text_hui\" align=\"left\" width=\"134\"><span id=\"DataList1__ctl0_Area\">" + ConvertToAreaName(int.Parse(row["Area_ID"].ToString())) + " </span></TD><TD class=\"xf_left_p5\" align=\"left\" width=\"77\">住宅地址：</TD><TD class=\"text_hui\" align=\"left\" width=\"150\"><span id=\"DataList1__ctl0_HouseType\">" + EncodeListingField(row["HR_SmoallArea"]) + "</span></TD></TR>");
                                        // The price is followed by a fixed 元. No unit column is
                                        // read here.
                                        sb.Append("<TR><TD class=\"xf_left_p5\" align=\"left\" height=\"24\">价格：</TD><TD class=\"xf_youbian text_hui\" align=\"left\">" + EncodeListingField(row["HR_HouseHirePrice"]) + "元</TD><TD class=\"xf_left_p5\" align=\"left\">详细地址：</TD><TD class=\"text_hui\" align=\"left\"><span id=\"DataList1__ctl0_Distribution\">" + EncodeListingField(row["smallarea_Address"]) + " </span></TD></TR>");
                                        // HR_InTime goes through Convert.ToString. If it is a date
                                        // column, it shows in the current culture's date and time
                                        // format.
                                        sb.Append("<TR><TD class=\"xf_left_p5\" align=\"left\" height=\"24\">联系方式：</TD><TD class=\"xf_youbian text_hui\" align=\"left\"><span id=\"DataList1__ctl0_Salestatus\">" + EncodeListingField(row["telpho"]) + " </span></TD><TD class=\"xf_left_p5\" align=\"left\">发布时间：</TD><TD class=\"text_hui txt_px_color\" align=\"left\">" + EncodeListingField(row["HR_InTime"]) + "</TD></TR>");
                                        sb.Append("</TABLE></td></tr></table>");
                                        sb.Append("</tr></td>");
                                    }
                                }
                                // This break leaves the qiuZhuInfo switch, and the pager below is
                                // still written.
                                break;
                    }

                    // The rental pager follows either branch and closes the caller's table, just
                    // like the yx2 pager.
                    sb.Append("<tr align='right'><td>");
                    sb.Append("<a href='#' style='text-decoration:none;color:#000000'>第一页</a> ");
                    sb.Append("<a href='#' style='text-decoration:none;color:#000000'>上一页</a> ");
                    sb.Append("<a href='#' style='text-decoration:none;color:#000000'>下一页</a> ");
                    sb.Append("<a href='#' style='text-decoration:none;color:#000000'>末页</a> ");
                    sb.Append("<input type='text' size='1' name='pageon' />");
                    sb.Append("<input value='GO' name='sub' type='submit' />");
                    sb.Append("</tr></td>");
                    sb.Append("</table>");
                 // This break ends the yx3 case, and the method returns the builder's text.
                 break;
               // The agency search reads member users. No ORDER BY is appended, so the two rows
               // returned follow whatever order the server picks.
               case "yx6":
                 //搜中介，搜商铺
                    string zhiZhaoInfo = "select top 2 * from yx_member_user";
                    // where 1=1 is always true, so each optional filter can start with and whether
                    // or not another came before it.
                    string SQLtiaojian = "     where 1=1 ";
                    if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["shopArea"]))
                    {
                        // Intermediary_address must equal @shopArea exactly. An empty shopArea
                        // adds no area condition.
                        SQLtiaojian += " and Intermediary_address=@shopArea ";
                    }
                    if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request["shopNameorshopAddress"]))
                    {
                        // The box's hint text counts as no filter.
                        if (System.Web.HttpContext.Current.Request["shopNameorshopAddress"].Equals("请输入店铺名或者地址"))
                        {
                            SQLtiaojian += " ";
                        }
                        else
                        {
                            // Both columns are compared with the same @shopNameorshopAddress
                            // value. It is bound as typed with no % added, so LIKE matches only
                            // equal text unless the user types wildcards.
                            SQLtiaojian += " and CompanyName like @shopNameorshopAddress or projectAddress like @shopNameorshopAddress ";
                        }
                    }
                    using (SqlConnection sqlConnectionOldHouse = new SqlConnection(YXSQL.SQLConnString))
                    {
                        // The query is the select plus its conditions only. No order text is
                        // appended in this case.
                        SqlDataAdapter sqlDataAdapterOldRent = new SqlDataAdapter(zhiZhaoInfo + SQLtiaojian, sqlConnectionOldHouse);
                        // A missing value is sent as DBNull.Value, as in the other branches.
                        sqlDataAdapterOldRent.SelectCommand.Parameters.AddWithValue("@shopArea", (object)System.Web.HttpContext.Current.Request["shopArea"] ?? DBNull.Value);
                        sqlDataAdapterOldRent.SelectCommand.Parameters.AddWithValue("@shopNameorshopAddress", (object)System.Web.HttpContext.Current.Request["shopNameorshopAddress"] ?? DBNull.Value);
                        DataSet OldRentDataSet = new DataSet();
                        // Nothing catches an error from Fill, so a failure here reaches the
                        // caller.
                        sqlDataAdapterOldRent.Fill(OldRentDataSet);
                        foreach (DataRow row in OldRentDataSet.Tables[0].Rows)
                        {
                            sb.Append("<tr><td>");
                            sb.Append("<TABLE class='list_inner_tbl_btm' cellSpacing='0' cellPadding='0' border='0'>");
                            sb.Append("<TR><TD class=\"xf_bg_left\" height=\"150\"></TD><TD align=\"center\" width=\"111\">");

                            sb.Append("<TABLE class=\"xf_table_tuijian\" cellSpacing=\"0\" cellPadding=\"0\" width=\"109\" border=\"0\">");
                            sb.Append("<TR><TD height=\"90\"><TABLE class=\"table_border_image\" height=\"57\" cellSpacing=\"0\" cellPadding=\"0\" width=\"97\"border=\"0\"><TR>");
                            // User_Face is placed after ../ like the other pictures, inside an
                            // anchor that points to #.
                            sb.Append("<TD><a href='#' target=_blank><img src='../" + EncodeListingField(row["User_Face"]) + "' border='0' width='" + imgWidth + "' height='" + imgHeight + "' /></a></TD></TR></TABLE></TD></TR><TR>");
                            sb.Append("<TD height=\"50\"><TABLE class=\"xf_m2\" height=\"44\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\" border=\"0\">");
                            // The caption is fixed text. Unlike the other picture blocks, no
                            // 4-high strip row follows it before the table closes.
                            sb.Append("<TR><TD class=\"table_border_buttom \" height=\"20\">公司图片</TD></TR>");
                            sb.Append("</TABLE>");
                            sb.Append("</TD></TR></TABLE></TD><TD class=\"xf_bg_right\"></TD><TD class=\"xf_p15 xf_b5_hui\" width=\"462\"><TABLE class=\"table_border_text TD tbl_border_btm\" cellSpacing=\"0\" cellPadding=\"0\" width=\"100%\"border=\"0\"><TR>");
                            // CompanyName and the other fields go through EncodeListingField, so
                            // stored markup is shown as text.
                            sb.Append("<TD class=\"xf_left_p5\" align=\"left\" width=\"75\" height=\"24\">公司名称：</TD><TD class=\"xf_youbian text_hui\" align=\"left\" width=\"134\"><span id=\"DataList1__ctl0_Area\">" + EncodeListingField(row["CompanyName"]) + " </span></TD><TD class=\"xf_left_p5\" align=\"left\" width=\"77\">公司地址：</TD><TD class=\"text_hui\" align=\"left\" width=\"150\"><span id=\"DataList1__ctl0_HouseType\">" + EncodeListingField(row["companyAddress"]) + "</span></TD></TR>");
                            // companyRegDate goes through Convert.ToString. If it is a date
                            // column, it appears in the current culture's date and time format.
                            sb.Append("<TR><TD class=\"xf_left_p5\" align=\"left\" height=\"24\">成立时间:</TD><TD class=\"xf_youbian text_hui\" align=\"left\">" + EncodeListingField(row["companyRegDate"]) + "</TD><TD class=\"xf_left_p5\" align=\"left\">联系人：</TD><TD class=\"text_hui\" align=\"left\"><span id=\"DataList1__ctl0_Distribution\">" + EncodeListingField(row["LinkMan"]) + " </span></TD></TR>");
                            // The agency phone gets a full-width row spanning three columns.
                            sb.Append("<TR><TD class=\"xf_left_p5\" align=\"left\" height=\"24\">联系电话：</TD><TD class=\"text_hui\" align=\"left\" colSpan=\"3\">" + EncodeListingField(row["PhoneZongJie"])  + "</TD></TR>");
                            sb.Append("</TABLE></td></tr></table>");
                            sb.Append("</tr></td>");
                        }
                    }
                    
                 



                    // The agency pager closes the caller's table like the others.
                    sb.Append("<tr align='right'><td>");
                    sb.Append("<a href='#' style='text-decoration:none;color:#000000'>第一页</a> ");
                    sb.Append("<a href='#' style='text-decoration:none;color:#000000'>上一页</a> ");
                    sb.Append("<a href='#' style='text-decoration:none;color:#000000'>下一页</a> ");
                    sb.Append("<a href='#' style='text-decoration:none;color:#000000'>末页</a> ");
                    sb.Append("<input type='text' size='1' name='pageon' />");
                    sb.Append("<input value='GO' name='sub' type='submit' />");
                    sb.Append("</tr></td>");
                    sb.Append("</table>");
                 // This break ends the yx6 case. A "which" value other than the four cases matches
                 // no branch and leaves sb empty.
                 break;
            }
            // Only one branch runs, so at most one list and one pager reach the caller.
            return sb.ToString();
        }

        /// <summary>
        /// Turns any column value into text that is safe to place inside element content or a
        /// single-quoted attribute. A null or DBNull value gives an empty string.
        /// </summary>
        private static string EncodeListingField(object value)
        {
            // The markup here uses single-quoted attributes, so apostrophes become &#39; after
            // HtmlEncode. Otherwise a stored ' could end the attribute.
            return HttpUtility.HtmlEncode(Convert.ToString(value)).Replace("'", "&#39;");
        }
    }
