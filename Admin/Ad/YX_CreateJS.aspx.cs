/*
 * Rebuilds one JavaScript include file for each row of the YX_Ad table. Page_Load runs the admin
 * check, then reads every ad row and hands its link, size, picture address, description, name and
 * numeric type to CreateJs. It counts the calls, shows the count in an alert and moves to
 * admin.aspx. CreateJs reads the site address from YX_sysinfo, opens Include\Ad\<name>.JS for
 * overwriting, builds the script for the ad's type and writes only that piece. Generation runs on
 * every load of this page, not on a button press.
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

public partial class Admin_Ad_YX_CreateJS : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //检查是否登录管理员，如果没有，就跳转到首页
        if (!DenyFunction.IsCheckedLogin("YX_Admin"))
        {
            Response.Write("<script language='javascript'>window.parent.location.href='../../admin/index.aspx';</script>");
            Response.End();
        }
        YXSQL h2 = new YXSQL();
        // a1 rises once per row read, so an empty YX_Ad table reports 0 generated files.
        int a1 = 0;       
        h2.Open();
        SqlDataReader dr = h2.Re_dr("select * from YX_Ad");
        while (dr.Read())
        {
            string adurl = dr["YX_AdUrl"].ToString();
            string width = dr["YX_AdWidth"].ToString();
            string height=dr["YX_AdHeight"].ToString();
            string picurl=dr["YX_AdAddr"].ToString();
            string exp=dr["YX_AdExp"].ToString();
            string adname=dr["YX_AdName"].ToString();
            string adtype = dr["YX_AdType"].ToString();
            // Convert.ToInt16 throws on text that is not a whole number; the exception ends the
            // loop at that row, and files written for earlier rows stay on disk.
            CreateJs(adurl, width, height, picurl, exp, adname, Convert.ToInt16(adtype));//生成对应的JS
            a1 += 1;
        }
        // The reader is closed only after the loop has consumed every row, and before its YXSQL
        // connection is closed.
        dr.Close();
        h2.Close();
        Response.Write("<script>alert('生成成功，共生成" + a1.ToString() + "个JS');location.href='admin.aspx';</script>");
    }
    /// <summary>
    /// adtype selects the output: 1 a linked image, 2 a plugin object, 3 a focus-picture player, 4
    /// two columns of images at the page sides, 5 a floating image. jsname becomes the file name,
    /// so ads sharing a name write to the same file and the last row read decides its content.
    /// </summary>
    public void CreateJs(string adurl,string width,string height,string picurl,string exp,string jsname,int adtype)
    { 
        string url = "";
        // Each call opens its own YXSQL instance, so the site address is read once per generated
        // file. Only the first YX_sysinfo row is used, and url stays empty if that table has no
        // rows.
        YXSQL h3 = new YXSQL();  
        h3.Open();
        string strSql = "select * from YX_sysinfo";
        SqlDataReader dr2 = h3.Re_dr(strSql);  //查询用于网址拼合
        if (dr2.Read())
        {
            url = dr2["sys_url"].ToString();
        }
        dr2.Close();
        h3.Close();
        h3.Dispose(); 
        string filename = "";
        filename = Server.MapPath("~") + "\\Include\\Ad\\" + jsname + ".JS";
        // Passing false overwrites any existing file. The file is created before the type is
        // checked, so a type outside 1 to 5 leaves an empty .JS file.
        StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.UTF8);
        string str2 = "";//Flash     
        if (adtype == 3)//焦点图直接读取flash
        {          
            str2 += "<!-- \n";
            str2 = str2 + "var focus_width=" + width + ";  \n ";
            str2 = str2 + "var focus_height=" + height + "; \n";
            str2 += "var text_height=0; \n";
            str2 += "var swf_height = focus_height+text_height; \n";
            // picurl is expected to end with one separator character, which is cut off:
            // "a.jpg|b.jpg|" becomes "a.jpg|b.jpg". pics, links and texts are then passed to
            // /include/playswf.swf as FlashVars in both the object and the embed tag.
            str2 = str2 + "var pics = '" + picurl.Substring(0, picurl.Length - 1) + "';\n";
            str2 = str2 + "var links = '" + adurl + "'; \n";
            str2 = str2 + "var texts = '" + exp + "'; \n";
            str2 += "document.write('<object ID=\"focus_flas\" classid=\"clsid:d27cdb6e-ae6d-11cf-96b8-444553540000\" codebase=\"http://fpdownload.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=6,0,0,0\" width=\"'+ focus_width +'\" height=\"'+ swf_height +'\">'); \n";
            str2 += "document.write('<param name=\"allowScriptAccess\" value=\"sameDomain\"><param name=\"movie\" value=\"/include/playswf.swf\"><param name=\"quality\" value=\"high\"><param name=\"bgcolor\" value=\"#FFFFFF\">'); \n";
            str2 += "document.write('<param name=\"menu\" value=\"false\"><param name=wmode value=\"opaque\">'); \n";
            str2 += "document.write('<param name=\"FlashVars\" value=\"pics='+pics+'&links='+links+'&texts='+texts+'&borderwidth='+focus_width+'&borderheight='+focus_height+'&textheight='+text_height+'\">'); \n";
            str2 += "document.write('<embed ID=\"focus_flash\" src=\"/include/playswf.swf\" wmode=\"opaque\" FlashVars=\"pics='+pics+'&links='+links+'&texts='+texts+'&borderwidth='+focus_width+'&borderheight='+focus_height+'&textheight='+text_height+'\" menu=\"false\" bgcolor=\"#C5C5C5\" quality=\"high\" width=\"'+ focus_width +'\" height=\"'+ swf_height +'\" allowScriptAccess=\"sameDomain\" type=\"application/x-shockwave-flash\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" />');\n";
            str2 += "\t\tdocument.write('</object>'); \n";
            str2 += "//-->";           
        }
        string str4 = "";//Flash
        if (adtype == 2)//Flash    
        {
            // Each "|" gets the site address after it, and the first entry gets it prepended
            // below. With url "U", "a.swf|b.swf" becomes "Ua.swf|Ub.swf". Substring(0, a2.Length)
            // returns the whole string unchanged.
            string a2 = picurl.Replace("|", "|" + url);        
            // This markup uses only single quotes so that it can sit inside the double-quoted
            // document.write call built for type 2.
            str4 = str4 + "<object classid='clsid:D27CDB6E-AE6D-11cf-96B8-444553540000' codebase='http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0' width=" + width + " height=" + height+ ">";
            str4 = str4 + "<param name='movie' value='" + url + a2.Substring(0, a2.Length) + "' />";
            str4 += "<param name='quality' value='high' />";
            str4 = str4 + "<embed src='" + url + a2.Substring(0, a2.Length) + "' quality='high' pluginspage='http://www.macromedia.com/go/getflashplayer' type='application/x-shockwave-flash' width=" + width + " height=" + height+ "></embed>";
            str4 += "</object>";
        }  
        string str5 = "";//飘浮广告
            if (adtype == 5)
            {
                str5 += "document.write(\"<div id='img' style='position:absolute;'>\");";
                // Clicking the picture calls pause_resume, which stops or restarts its motion.
                str5 = str5 + "document.write(\"<a href='" + adurl + "' target='_blank'><img src='" + picurl + "'" + "onClick='pause_resume();' width=" + width + " height=" + height + "></a></div>\");\n";
                str5 += "<!-- Begin \n";
                str5 += "var xPos = 20;\n";//开始位置横坐标
                // The image starts 20 pixels from the left at the bottom of the page's client
                // area, then moves upward because yon starts at 0.
                str5 += "var yPos = document.body.clientHeight;\n";//开始位置纵坐标
                str5 += "var step = 1;\n";//移动快慢
                str5 += "var delay = 30;\n ";//毫秒
                str5 += "var height = 0;\n";
                str5 += "var Hoffset = 0;\n";
                str5 += "var Woffset = 0;\n";
                str5 += "var yon = 0;\n";
                str5 += "var xon = 0;\n";
                str5 += "var pause = true;\n";
                str5 += "var interval;\n";
                str5 += "img.style.top = yPos;\n";
                // Every delay (30 ms) changePos moves the image by step (1 pixel) on each axis.
                // When it passes 0 or reaches the client size minus the image size, it clamps the
                // position and flips yon or xon, so the picture bounces within the visible area
                // and follows the scroll offset.
                str5 += "function changePos() {\n";
                str5 += "width = document.body.clientWidth;\n";
                str5 += "height = document.body.clientHeight;\n";
                str5 += "Hoffset = img.offsetHeight;\n";
                str5 += "Woffset = img.offsetWidth;\n";
                str5 += "img.style.left = xPos + document.body.scrollLeft;\n";
                str5 += "img.style.top = yPos + document.body.scrollTop;\n";
                str5 += "if (yon) {\n";
                str5 += "yPos = yPos + step;\n";
                str5 += "}\n";
                str5 += "else {\n";
                str5 += "yPos = yPos - step;\n";
                str5 += "}\n";
                str5 += "if (yPos < 0) {\n";
                str5 += "yon = 1;\n";
                str5 += "yPos = 0;\n";
                str5 += "}\n";
                str5 += "if (yPos >= (height - Hoffset)) {\n";
                str5 += "yon = 0;\n";
                str5 += "yPos = (height - Hoffset);\n";
                str5 += "}\n";
                str5 += "if (xon) {\n";
                str5 += "xPos = xPos + step;\n";
                str5 += "}\n";
                str5 += "else {\n";
                str5 += "xPos = xPos - step;\n";
                str5 += "}\n";
                str5 += "if (xPos < 0) {\n";
                str5 += "xon = 1;\n";
                str5 += "xPos = 0;\n";
                str5 += "}\n";
                str5 += "if (xPos >= (width - Woffset)) {\n";
                str5 += "xon = 0;\n";
                str5 += "xPos = (width - Woffset);\n";
                str5 += "}\n";
                str5 += "}\n";
                str5 += "function start() {\n";
                str5 += "img.visibility = 'visible';\n";
                str5 += "interval = setInterval('changePos()', delay);\n";
                str5 += "}\n";
                // pause is true while the image moves. The first click clears the interval and the
                // next click starts a new one.
                str5 += "function pause_resume() {\n";
                str5 += "if(pause) {\n";
                str5 += "clearInterval(interval);\n";
                str5 += "pause = false;\n";
                str5 += "}\n";
                str5 += "else {\n";
                str5 += "interval = setInterval('changePos()',delay);\n";
                str5 += "pause = true;\n";
                str5 += "}\n";
                str5 += "}\n";
                str5 += "start();\n";
                str5 += "//  End -->\n";
            }
        string str6 = "";//漂浮对联.  
            if (adtype == 4)//漂浮对联 
            {
                if (null != picurl)
                {
                    // Only the last character is checked, so a single trailing "|" is removed
                    // before the string goes to CleanString.ret_Power. The array that call returns
                    // supplies the picture addresses.
                    string str7 = picurl.Substring(picurl.Length - 1, 1);
                    if (str7 == "|")//去除末尾分隔符
                    {
                        str7 = picurl.Substring(0, picurl.Length - 1);
                    }
                    else
                    {
                        str7 = picurl;
                    }
                    string[] p = null;
                    p = CleanString.ret_Power(str7);
                    int fe = p.Length;
                    int c1 = 0;
                    // c1 is the number of pictures in the left column: half of fe rounded up when
                    // fe is 2 or more, otherwise fe itself. fe 5 gives 3 left and 2 right, fe 4
                    // gives 2 and 2, and fe 1 gives 1 left and an empty right column.
                    if (fe % 2 == 0)
                    {
                        if (fe >= 2)
                        {
                            c1 = fe / 2;
                        }
                        else
                        {
                            c1 = fe;
                        }
                    }
                    else
                    {
                        if (fe >= 2)
                        {
                            c1 = fe / 2 + 1;
                        }
                        else
                        {
                            c1 = fe;
                        }
                    }
                    str6 += "      //常数定义  \n ";
                    str6 += "self.onError=null;  \n";
                    str6 += " currentX   =   currentY   =   0;  \n";//这个变量是为了给动画对象初始化，跟踪其位置 
                    str6 += "whichIt   =   null;  \n";//获取某个图片的信息
                    str6 += " lastScrollX   =   0;   //最后离左边距离的负值  \n";
                    str6 += " lastScrollY   =0;     //最后离顶部的高度的负值  \n";
                    str6 += "//----------------------start   fun秒执行一次 \n";
                    // heartBeat moves both columns by a tenth of the gap between the current
                    // scroll offset and the last recorded one, rounded away from zero, so they
                    // glide after the page scrolls. A 50-pixel vertical scroll gives a first step
                    // of 5.
                    str6 += "function   heartBeat(id1,id2)   {          \n";
                    str6 += "diffY   =   document.body.scrollTop; \n";

                    str6 += " diffX   =   document.body.scrollLeft; \n";

                    str6 += " if(diffY   !=   lastScrollY)   {       \n";
                    str6 += "percent   =   .1   *   (diffY   -   lastScrollY);  \n";

                    str6 += "if(percent   >   0)   percent   =   Math.ceil(percent);   \n";
                    str6 += " else   percent   =   Math.floor(percent);   \n";

                    str6 += " id1.style.pixelTop   +=   percent; \n";
                    str6 += "id2.style.pixelTop   +=   percent; \n";

                    str6 += "lastScrollY   =   lastScrollY   +   percent;  \n";
                    str6 += " }     ";


                    str6 += "if(diffX   !=   lastScrollX)   {     \n";
                    str6 += " percent   =   .1   *   (diffX   -   lastScrollX); \n";
                    str6 += "if(percent   >   0)   percent   =   Math.ceil(percent);  \n";
                    str6 += " else   percent   =   Math.floor(percent); \n";
                    str6 += "id1.style.pixelTop   +=   percent;   \n";
                    str6 += " id2.style.pixelTop   +=   percent; \n";
                    str6 += " lastScrollX   =   lastScrollX   +   percent;    \n";
                    str6 += "  } \n";
                    str6 += " } \n";
                    str6 += "//-----------------------end   fun   \n";
                    str6 += "scr=screen.width \n";
                    // Column positions depend on screen width. The left column sits at 6 px on
                    // screens wider than 800 and at 145 otherwise; the right column sits at 920 on
                    // screens wider than 840 and at 580 otherwise.
                    str6 += "left_1=(scr>800)?6:145   \n";
                    str6 += "right_1=(scr>840)?920:580  \n";
                    str6 += "document.write(\"<DIV   id=f1   style='left:   \"+left_1+\"px;   top:   215px;   POSITION:   absolute;'><table>";
                    // Pictures p[0] to p[c1-1] fill the left div f1, and the loop below places the
                    // rest in f2, each shown at 70 by 70 pixels.
                    for (int n = 0; n < c1; n++)
                    {
                        str6 += "<tr><td><img src='" + p[n] + "' border=0 width='70' height='70'></td></tr>";
                    }
                    str6 += "</table></div>\") \n";
                    str6 += "document.write(\"<DIV   id=f2   style='left:   \"+right_1+\"px;   top:   215px;   POSITION:   absolute;'><table>";
                    for (int n = c1; n < fe; n++)
                    {
                        str6 += "<tr><td><img src='" + p[n] + "' border=0 width='70' height='70'></td></tr>";
                    }
                    str6 += "</table></div>\") \n";
                    // Every 50 ms heartBeat is called with the divs f1 and f2, so both columns
                    // keep following the scroll position.
                    str6 += "action = window.setInterval(\"heartBeat(f1,f2)\", 50);  \n";
                }
            }
        // Type 1 builds its markup inline here. Types 2 to 5 write strings prepared above, and the
        // type-2 markup is wrapped in one document.write call.
        switch (adtype)
        {
            case 1:
                sw.WriteLine("document.write(\"<a href='" + adurl + "' target='_blank'><img border=0 src='" + picurl + "' width='" + width + "' height='" + height + "' alt='" + exp + "'></a>\");");
                break;
            case 2:
                sw.Write("document.write(\"" + str4 + "\");");
                break;
            case 3:
                sw.Write(str2);
                break;
            case 4:
                sw.Write(str6);
                break;
            case 5:
                sw.Write(str5);
                break;            
        }
        // Flush and Close write out the buffered text and release the file before the next ad's
        // file is opened.
        sw.Flush();
        sw.Close();
    }
}
