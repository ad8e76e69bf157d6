/*
 * Builds HTML fragments for new-home listings by querying YX_Building and concatenating table
 * markup in a StringBuilder. Each of the four static methods opens its own SqlConnection and runs
 * one SELECT whose TOP count comes from the total argument. It then walks the reader row by row
 * and closes the reader and connection in a finally block, so calls share nothing but the
 * connection string and the HtmlText helper. Two methods produce ranked rows joined to YX_Area and
 * ordered by BU_Greenery descending, and two produce picture cards filtered by BU_PropertyType.
 * Every database value written into the markup passes through HtmlText first, while the instance
 * method Hope_HuXingCx emits a fixed set of links without touching the database.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using CylaRex.InterfaseHtml;

public partial class CylaRexCMS : IHtmlTag {

  /// <summary>
  /// Returns one table of ranked buildings with their area, starting price, average price and
  /// BU_Greenery percentage, optionally wrapped in a scrolling marquee. tupian chooses whether each
  /// row starts with a rank image, showZiShu caps the visible name length, logo is inserted raw
  /// before each link, and width1 to width5 set the five column widths in order.
  /// </summary>
  public static string Hope_XinFangLHV(
 int tupian,
    int total, int showZiShu, int isMarquee, int speed, string logo, int width1, int width2, int width3, int width4, int width5) {
        StringBuilder strBLP = new StringBuilder();
        if (!CleanString.IsNumber(System.Convert.ToString(total))) {
            total = 6;
        }
        // Any total of zero or below is replaced by 6, so the TOP clause always receives a
        // positive count.
        if (total <= 0) {
            total = 6;
        }
        string strLP = "select top 10 * from yx_building as a inner join  yx_area as b  on a.area_id=b.area_id  ORDER BY a.BU_Greenery DESC";
        if (total != 0) {
            // total is an int, so only digits reach the SQL text; for example total 8 gives
            // "SELECT top 8 * ... ORDER BY a.BU_Greenery DESC", returning the eight buildings with
            // the highest greenery first.
            strLP = "SELECT  top " + total + " * from yx_building as a inner join  yx_area as b  on a.area_id=b.area_id ORDER BY a.BU_Greenery DESC";
        }

        SqlConnection connLP = new SqlConnection(YXSQL.SQLConnString);
        // A failure to open the connection is rethrown as MyException with code "1001", and the
        // original exception is not kept.
        try {
            connLP.Open();

        } catch (Exception) {
            throw new MyException("1001", "数据库连接出错!");
        }
        SqlDataReader drLP;
        SqlCommand strLPCommand = new SqlCommand(strLP, connLP);
        // ExecuteReader sits outside the try blocks, so a query error propagates to the caller
        // instead of being swallowed by the catch below.
        drLP = strLPCommand.ExecuteReader();
        // With isMarquee 1 the whole table is wrapped in a marquee that scrolls upward at
        // scrollamount speed and pauses while the mouse is over it; the closing tag is added after
        // the table.
        if (isMarquee == 1) {
            strBLP.Append("<marquee align=\"top\" direction=\"up\" onMouseOut=\"this.start()\" onMouseOver=\"this.stop()\"  scrollamount='" + speed + "'>");
        }

        strBLP.Append("<table border=\"0\"><tr>");
        // i is the 1-based position of the current row in the result order and picks the rank
        // image file name.
        int i = 1;
        // Any exception thrown while reading or building rows is swallowed, so the method still
        // returns the rows built so far, followed by the closing tags.
        try {
            while (drLP.Read()) {
                // tupian 0 adds a rank image before the logo; any other value omits the image and
                // leaves the rest of the row unchanged.
                if (tupian == 0) {
                    // Names longer than showZiShu are cut to that many characters plus "...". For
                    // example, showZiShu 4 and a six-character name show the first four
                    // characters; a negative showZiShu makes Substring throw, which ends the loop
                    // through the swallowing catch.
                    if (drLP["BU_Name"].ToString().Length > showZiShu) {
                        // The rank image path is built from i, so the third row gets
                        // IMAGES/top3.jpg; the BU_ID and name are encoded before being placed
                        // inside the single-quoted href and the link text.
                        strBLP.Append("<td width='" + width1 + "'><img src='" + "IMAGES/top" + i + ".jpg'></img>" + logo + "<a href='../showLP.aspx?BU_ID=" + HtmlText(drLP["BU_ID"].ToString()) + "'  target=_blank>" + HtmlText(drLP["BU_Name"].ToString().Substring(0, showZiShu)) + "...</a></td>");
                        strBLP.Append("<td width='" + width2 + "'>" + HtmlText(drLP["Area_name"].ToString()) + "</td>");
                        strBLP.Append("<td width='" + width3 + "'>" + HtmlText(drLP["BU_FromPrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width4 + "'>" + HtmlText(drLP["BU_AveragePrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width5 + "'>" + HtmlText(drLP["BU_Greenery"].ToString()) + "%</td>");
                        strBLP.Append("</tr></tr>");
                        if (isMarquee == 0) {
                            strBLP.Append("<br>");
                        }
                    } else {
                        strBLP.Append("<td width='" + width1 + "'><img src='" + "IMAGES/top" + i + ".jpg'></img>" + logo + "<a href='../showLP.aspx?BU_ID=" + HtmlText(drLP["BU_ID"].ToString()) + "'  target=_blank>" + HtmlText(drLP["BU_Name"].ToString()) + "</a></td>");
                        strBLP.Append("<td width='" + width2 + "'>" + HtmlText(drLP["Area_name"].ToString()) + "</td>");
                        strBLP.Append("<td width='" + width3 + "'>" + HtmlText(drLP["BU_FromPrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width4 + "'>" + HtmlText(drLP["BU_AveragePrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width5 + "'>" + HtmlText(drLP["BU_Greenery"].ToString()) + "%</td>");
                        strBLP.Append("</tr></tr>");
                    }
                } else {
                    if (drLP["BU_Name"].ToString().Length > showZiShu) {
                        strBLP.Append("<td width='" + width1 + "'>" + logo + "<a href='../showLP.aspx?BU_ID=" + HtmlText(drLP["BU_ID"].ToString()) + "'  target=_blank>" + HtmlText(drLP["BU_Name"].ToString().Substring(0, showZiShu)) + "...</a></td>");
                        strBLP.Append("<td width='" + width2 + "'>" + HtmlText(drLP["Area_name"].ToString()) + "</td>");
                        strBLP.Append("<td width='" + width3 + "'>" + HtmlText(drLP["BU_FromPrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width4 + "'>" + HtmlText(drLP["BU_AveragePrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width5 + "'>" + HtmlText(drLP["BU_Greenery"].ToString()) + "%</td>");
                        strBLP.Append("</tr></tr>");
                        if (isMarquee == 0) {
                            strBLP.Append("<br>");
                        }
                    } else {
                        strBLP.Append("<td width='" + width1 + "'>" + logo + "<a href='../showLP.aspx?BU_ID=" + HtmlText(drLP["BU_ID"].ToString()) + "'  target=_blank>" + HtmlText(drLP["BU_Name"].ToString()) + "</a></td>");
                        strBLP.Append("<td width='" + width2 + "'>" + HtmlText(drLP["Area_name"].ToString()) + "</td>");
                        strBLP.Append("<td width='" + width3 + "'>" + HtmlText(drLP["BU_FromPrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width4 + "'>" + HtmlText(drLP["BU_AveragePrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width5 + "'>" + HtmlText(drLP["BU_Greenery"].ToString()) + "%</td>");
                        strBLP.Append("</tr></tr>");
                    }
                }
                // The counter only grows, so rank images keep numbering past any fixed set of
                // image files if total is large.
                i = i + 1;
            }

        } catch {

        }
        finally {
            // The reader is closed before the connection because it depends on the open
            // connection; this runs whether the loop finished or was cut short.
            drLP.Close();
            drLP.Dispose();
            connLP.Close();
            connLP.Dispose();
        }
        // These closing tags are appended even when no row was read, so an empty result still
        // yields a complete empty table.
        strBLP.Append("</tr></table>");
        if (isMarquee == 1) {
            strBLP.Append("</marquee>");
        }
        return strBLP.ToString();
    }
    /// <summary>
    /// Builds the same ranked table as Hope_XinFangLHV with the same query and greenery ordering,
    /// but the fifth column shows BU_ContainRate instead of BU_Greenery.
    /// </summary>
    public static string Hope_XinFangRJV(
     int tupian,
        int total, int showZiShu, int isMarquee, int speed, string logo, int width1, int width2, int width3, int width4, int width5) {
        StringBuilder strBLP = new StringBuilder();
        if (!CleanString.IsNumber(System.Convert.ToString(total))) {
            total = 6;
        }
        // As above, a total of zero or below becomes 6.
        if (total <= 0) {
            total = 6;
        }
        string strLP = "select top 10 * from yx_building as a inner join  yx_area as b  on a.area_id=b.area_id  ORDER BY a.BU_Greenery DESC";
        if (total != 0) {
            strLP = "SELECT  top " + total + " * from yx_building as a inner join  yx_area as b  on a.area_id=b.area_id ORDER BY a.BU_Greenery DESC";
        }

        SqlConnection connLP = new SqlConnection(YXSQL.SQLConnString);
        try {
            connLP.Open();

        } catch (Exception) {
            throw new MyException("1001", "数据库连接出错!");
        }
        SqlDataReader drLP;
        SqlCommand strLPCommand = new SqlCommand(strLP, connLP);
        drLP = strLPCommand.ExecuteReader();
        if (isMarquee == 1) {
            strBLP.Append("<marquee align=\"top\" direction=\"up\" onMouseOut=\"this.start()\" onMouseOver=\"this.stop()\"  scrollamount='" + speed + "'>");
        }

        strBLP.Append("<table border=\"0\"><tr>");
        int i = 1;
        try {
            while (drLP.Read()) {
                if (tupian == 0) {
                    if (drLP["BU_Name"].ToString().Length > showZiShu) {
                        strBLP.Append("<td width='" + width1 + "'><img src='" + "IMAGES/top" + i + ".jpg'></img>" + logo + "<a href='../showLP.aspx?BU_ID=" + HtmlText(drLP["BU_ID"].ToString()) + "'  target=_blank>" + HtmlText(drLP["BU_Name"].ToString().Substring(0, showZiShu)) + "...</a></td>");
                        strBLP.Append("<td width='" + width2 + "'>" + HtmlText(drLP["Area_name"].ToString()) + "</td>");
                        strBLP.Append("<td width='" + width3 + "'>" + HtmlText(drLP["BU_FromPrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width4 + "'>" + HtmlText(drLP["BU_AveragePrice"].ToString()) + "元/㎡</td>");
                        // Only the fifth column differs from the greenery list: BU_ContainRate is
                        // shown with a percent sign while rows are still ordered by BU_Greenery.
                        strBLP.Append("<td width='" + width5 + "'>" + HtmlText(drLP["BU_ContainRate"].ToString()) + "%</td>");
                        strBLP.Append("</tr></tr>");
                        if (isMarquee == 0) {
                            strBLP.Append("<br>");
                        }
                    } else {
                        strBLP.Append("<td width='" + width1 + "'><img src='" + "IMAGES/top" + i + ".jpg'></img>" + logo + "<a href='../showLP.aspx?BU_ID=" + HtmlText(drLP["BU_ID"].ToString()) + "'  target=_blank>" + HtmlText(drLP["BU_Name"].ToString()) + "</a></td>");
                        strBLP.Append("<td width='" + width2 + "'>" + HtmlText(drLP["Area_name"].ToString()) + "</td>");
                        strBLP.Append("<td width='" + width3 + "'>" + HtmlText(drLP["BU_FromPrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width4 + "'>" + HtmlText(drLP["BU_AveragePrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width5 + "'>" + HtmlText(drLP["BU_ContainRate"].ToString()) + "%</td>");
                        strBLP.Append("</tr></tr>");
                    }
                } else {
                    if (drLP["BU_Name"].ToString().Length > showZiShu) {
                        strBLP.Append("<td width='" + width1 + "'>" + logo + "<a href='../showLP.aspx?BU_ID=" + HtmlText(drLP["BU_ID"].ToString()) + "'  target=_blank>" + HtmlText(drLP["BU_Name"].ToString().Substring(0, showZiShu)) + "...</a></td>");
                        strBLP.Append("<td width='" + width2 + "'>" + HtmlText(drLP["Area_name"].ToString()) + "</td>");
                        strBLP.Append("<td width='" + width3 + "'>" + HtmlText(drLP["BU_FromPrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width4 + "'>" + HtmlText(drLP["BU_AveragePrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width5 + "'>" + HtmlText(drLP["BU_ContainRate"].ToString()) + "%</td>");
                        strBLP.Append("</tr></tr>");
                        if (isMarquee == 0) {
                            strBLP.Append("<br>");
                        }
                    } else {
                        strBLP.Append("<td width='" + width1 + "'>" + logo + "<a href='../showLP.aspx?BU_ID=" + HtmlText(drLP["BU_ID"].ToString()) + "'  target=_blank>" + HtmlText(drLP["BU_Name"].ToString()) + "</a></td>");
                        strBLP.Append("<td width='" + width2 + "'>" + HtmlText(drLP["Area_name"].ToString()) + "</td>");
                        strBLP.Append("<td width='" + width3 + "'>" + HtmlText(drLP["BU_FromPrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width4 + "'>" + HtmlText(drLP["BU_AveragePrice"].ToString()) + "元/㎡</td>");
                        strBLP.Append("<td width='" + width5 + "'>" + HtmlText(drLP["BU_ContainRate"].ToString()) + "%</td>");
                        strBLP.Append("</tr></tr>");
                    }
                }
                i = i + 1;
            }

        } catch {

        }
        finally {
            // The reader and connection are closed here even after the catch has swallowed an
            // exception thrown mid-loop.
            drLP.Close();
            connLP.Close();
            connLP.Dispose();
        }
        strBLP.Append("</tr></table>");
        if (isMarquee == 1) {
            strBLP.Append("</marquee>");
        }
        return strBLP.ToString();
    }

 /// <summary>
 /// Returns a grid of picture cards for buildings whose BU_PropertyType equals the literal in the
 /// query, each card holding the picture, a linked name and a price line. tableWidth and
 /// tableHeight size each card, imgWidth and imgHeight size the picture, and brNum sets how many
 /// cards go in each row.
 /// </summary>
 public static string Hope_BieShu(
     int total, int tableHeight, int tableWidth, int imgWidth, int imgHeight, int orderBy, int showZiShu, int brNum) {
        StringBuilder strBLP = new StringBuilder();
        if (!CleanString.IsNumber(System.Convert.ToString(total))) {
            total = 6;
        }
        if (total <= 0) {
            total = 6;
        }
        // orderBy only chooses the sort direction below: 1 sorts ascending by BU_ID, and every
        // other value sorts descending, showing the highest IDs first.
        if (!CleanString.IsNumber(System.Convert.ToString(orderBy))) {
            orderBy = 0;
        }

        string strLP = "SELECT  * FROM YX_Building WHERE BU_PropertyType='别墅'";
        if (total != 0) {
            // The property type filter is a fixed literal, and only the int total is concatenated
            // into the SQL text.
            strLP = "SELECT  top " + total + " * FROM YX_Building where BU_PropertyType='别墅'";
        }
        if (orderBy == 1) {
            strLP += " ORDER BY BU_ID";
        } else {
            strLP += " ORDER BY BU_ID DESC";
        }
        SqlConnection connLP = new SqlConnection(YXSQL.SQLConnString);
        try {
            connLP.Open();

        } catch (Exception) {
            throw new MyException("1001", "数据库连接出错!");
        }
        SqlDataReader drLP;
        SqlCommand strLPCommand = new SqlCommand(strLP, connLP);
        int i = 1;
        string strPrice;

        // The outer table and its first row are opened before reading, so the closing tags
        // appended after the loop balance them even when no card is written.
        drLP = strLPCommand.ExecuteReader();
        strBLP.Append("<table cellpadding=\"0\" cellspacing=\"0\" border=\"1\">");
        strBLP.Append("<tr>");
        try {
            while (drLP.Read()) {
                // An empty BU_FromPrice shows a fixed placeholder text instead of a price;
                // otherwise the encoded price is followed by the per-square-metre unit.
                if (drLP["BU_FromPrice"].ToString() == "") {
                    strPrice = "售价待定";
                } else {
                    strPrice = HtmlText(drLP["BU_FromPrice"].ToString()) + "元/平米";
                }
                // The same showZiShu rule applies: a 10-character name with showZiShu 6 shows six
                // characters followed by "...".
                if (drLP["BU_Name"].ToString().Length > showZiShu) {
                    strBLP.Append("<td><table width='" + tableWidth + "' height='" + tableHeight + "' border=\"1\" cellpadding=\"0\" cellspacing=\"0\">");
                    strBLP.Append("<tr><td width=\"10\" bordercolor=\"#FF9900\"></td>");
                    // BU_Picture is written as the img src after encoding, so a quote in the
                    // stored path cannot end the single-quoted attribute.
                    strBLP.Append("<td width=\"10\"><img src='" + HtmlText(drLP["BU_Picture"].ToString()) + "' width='" + imgWidth + "' height='" + imgHeight + "' /></td><td width=\"10\"></td></tr>");
                    strBLP.Append("<tr><td  align=\"center\" colspan=\"3\"><a href='../showLP.aspx?BU_ID=" + HtmlText(drLP["BU_ID"].ToString()) + "'  target=_blank>" + HtmlText(drLP["BU_Name"].ToString().Substring(0, showZiShu)) + "...<br></a></td></tr><tr><td align=\"center\" colspan=\"3\">" + strPrice + "</td></tr>");
                    strBLP.Append("</table></td>");
                } else {
                    strBLP.Append("<td><table width='" + tableWidth + "' height='" + tableHeight + "' border=\"1\" cellpadding=\"0\" cellspacing=\"0\">");
                    strBLP.Append("<tr><td width=\"10\"></td>");
                    strBLP.Append("<td width=\"10\"><img src='" + HtmlText(drLP["BU_Picture"].ToString()) + "' width='" + imgWidth + "' height='" + imgHeight + "' /></td><td width=\"10\" bordercolor=\"#FF9900\"></td></tr>");
                    strBLP.Append("<tr><td  align=\"center\" colspan=\"3\"><a href='../showLP.aspx?BU_ID=" + HtmlText(drLP["BU_ID"].ToString()) + "'  target=_blank>" + HtmlText(drLP["BU_Name"].ToString()) + "<br></a></td></tr><tr><td align=\"center\" colspan=\"3\">" + strPrice + "</td></tr>");
                    strBLP.Append("</table></td>");

                }
                // A row break is inserted after every brNum-th card, and i starts counting again.
                // Example: brNum 2 with 6 buildings gives three rows of 2 cards. brNum 0 or below
                // never breaks.
                if (i == brNum) {
                    strBLP.Append("</tr><tr>");
                    i = 0;
                }
                i = i + 1;
            }
        } catch {

        }
        finally {
            drLP.Close();
            connLP.Close();
            connLP.Dispose();
        }
        strBLP.Append("</tr></table>");
        return strBLP.ToString();
    }
    /// <summary>
    /// Builds the same card grid as Hope_BieShu, but the query filters on a different
    /// BU_PropertyType literal; paging, ordering, pricing and row breaks behave identically.
    /// </summary>
    public static string Hope_GongYu(
 int total, int tableHeight, int tableWidth, int imgWidth, int imgHeight, int orderBy, int showZiShu, int brNum) {
        StringBuilder strBLP = new StringBuilder();
        if (!CleanString.IsNumber(System.Convert.ToString(total))) {
            total = 6;
        }
        if (total <= 0) {
            total = 6;
        }
        // Any orderBy value other than 1 falls through to descending BU_ID order.
        if (!CleanString.IsNumber(System.Convert.ToString(orderBy))) {
            orderBy = 0;
        }

        string strLP = "SELECT  * FROM YX_Building WHERE BU_PropertyType='公寓'";
        if (total != 0) {
            strLP = "SELECT  top " + total + " * FROM YX_Building where BU_PropertyType='公寓'";
        }
        if (orderBy == 1) {
            strLP += " ORDER BY BU_ID";
        } else {
            strLP += " ORDER BY BU_ID DESC";
        }
        SqlConnection connLP = new SqlConnection(YXSQL.SQLConnString);
        try {
            connLP.Open();

        } catch (Exception) {
            throw new MyException("1001", "数据库连接出错!");
        }
        SqlDataReader drLP;
        SqlCommand strLPCommand = new SqlCommand(strLP, connLP);
        int i = 1;
        string strPrice;

        drLP = strLPCommand.ExecuteReader();
        strBLP.Append("<table cellpadding=\"0\" cellspacing=\"0\" border=\"1\">");
        strBLP.Append("<tr>");
        try {
            while (drLP.Read()) {
                // An empty price string chooses the placeholder text; a null column also reaches
                // this test as an empty string through ToString.
                if (drLP["BU_FromPrice"].ToString() == "") {
                    strPrice = "售价待定";
                } else {
                    strPrice = HtmlText(drLP["BU_FromPrice"].ToString()) + "元/平米";
                }
                if (drLP["BU_Name"].ToString().Length > showZiShu) {
                    strBLP.Append("<td><table width='" + tableWidth + "' height='" + tableHeight + "' border=\"1\" cellpadding=\"0\" cellspacing=\"0\">");
                    strBLP.Append("<tr><td width=\"10\" bordercolor=\"#FF9900\"></td>");
                    strBLP.Append("<td width=\"10\"><img src='" + HtmlText(drLP["BU_Picture"].ToString()) + "' width='" + imgWidth + "' height='" + imgHeight + "' /></td><td width=\"10\"></td></tr>");
                    strBLP.Append("<tr><td  align=\"center\" colspan=\"3\"><a href='../showLP.aspx?BU_ID=" + HtmlText(drLP["BU_ID"].ToString()) + "'  target=_blank>" + HtmlText(drLP["BU_Name"].ToString().Substring(0, showZiShu)) + "...<br></a></td></tr><tr><td align=\"center\" colspan=\"3\">" + strPrice + "</td></tr>");
                    strBLP.Append("</table></td>");
                } else {
                    strBLP.Append("<td><table width='" + tableWidth + "' height='" + tableHeight + "' border=\"1\" cellpadding=\"0\" cellspacing=\"0\">");
                    strBLP.Append("<tr><td width=\"10\"></td>");
                    strBLP.Append("<td width=\"10\"><img src='" + HtmlText(drLP["BU_Picture"].ToString()) + "' width='" + imgWidth + "' height='" + imgHeight + "' /></td><td width=\"10\" bordercolor=\"#FF9900\"></td></tr>");
                    strBLP.Append("<tr><td  align=\"center\" colspan=\"3\"><a href='../showLP.aspx?BU_ID=" + HtmlText(drLP["BU_ID"].ToString()) + "'  target=_blank>" + HtmlText(drLP["BU_Name"].ToString()) + "<br></a></td></tr><tr><td align=\"center\" colspan=\"3\">" + strPrice + "</td></tr>");
                    strBLP.Append("</table></td>");

                }
                // Breaks after every brNum-th card, so each row holds brNum cards.
                if (i == brNum) {
                    strBLP.Append("</tr><tr>");
                    i = 0;
                }
                i = i + 1;
            }
        } catch {

        }
        finally {
            drLP.Close();
            connLP.Close();
            connLP.Dispose();
        }
        strBLP.Append("</tr></table>");
        return strBLP.ToString();
    }
    /// <summary>
    /// Returns a table of five fixed links to showHuXing.aspx, with HuXingID 1 to 5, each in a cell
    /// of the given width. The height argument is not used in the markup. brNum sets how many cells
    /// go in each row and must be nonzero, because the modulo operation throws
    /// DivideByZeroException for 0.
    /// </summary>
    public string Hope_HuXingCx(int width, int height, int brNum) {
        StringBuilder strBLP = new StringBuilder();
        int i = 0;
        strBLP.Append("<table></tr>");
        strBLP.Append("<td width='" + width + "'><a href='showHuXing.aspx?HuXingID=1'>一室</a></td>");
        i = i + 1;
        // A row break follows every cell whose running count is a multiple of brNum. For example,
        // brNum 2 breaks after the second and fourth cells, giving rows of 2, 2 and 1, while brNum
        // 5 breaks after the last cell and leaves an empty row before the closing tags.
        if (i % brNum == 0) {
            strBLP.Append("</tr><tr>");
        }
        strBLP.Append("<td width='" + width + "'><a href='showHuXing.aspx?HuXingID=2'>二室</a></td>");
        i = i + 1;
        if (i % brNum == 0) {
            strBLP.Append("</tr><tr>");
        }
        strBLP.Append("<td width='" + width + "'><a href='showHuXing.aspx?HuXingID=3'>三室</a></td>");
        i = i + 1;
        if (i % brNum == 0) {
            strBLP.Append("</tr><tr>");
        }
        strBLP.Append("<td width='" + width + "'><a href='showHuXing.aspx?HuXingID=4'>四室</a></td>");
        i = i + 1;
        if (i % brNum == 0) {
            strBLP.Append("</tr><tr>");
        }
        strBLP.Append("<td width='" + width + "'><a href='showHuXing.aspx?HuXingID=5'>五室</a></td>");
        i = i + 1;
        if (i % brNum == 0) {
            strBLP.Append("</tr><tr>");
        }
        // The closing tags are added unconditionally, so they also close the empty row left when
        // the cell count is a multiple of brNum.
        strBLP.Append("</tr></table>");
        return strBLP.ToString();
    }

    /// <summary>
    /// Encodes a database value for HTML text and for single-quoted attributes; the calls above
    /// place values inside attributes delimited by single quotes.
    /// </summary>
    private static string HtmlText(string value) {
        string encoded = HttpUtility.HtmlEncode(value);
        // After HtmlEncode, single quotes are also replaced with the numeric entity, so a value
        // such as O'Hara cannot close a single-quoted href or src. A null result is passed back as
        // null rather than becoming an empty string.
        return encoded == null ? null : encoded.Replace("'", "&#39;");
    }
}
